// Stand-in for WindowsAzure.Messaging's NotificationHub: keeps each registration's tags and prints them.
using System;
using System.Collections.Generic;
using Android.Content;

namespace WindowsAzure.Messaging
{
    public class NotificationHub
    {
        static readonly Dictionary<string, string[]> registrations = new Dictionary<string, string[]>();
        readonly string hubName;

        /// <summary>
        /// The connection string and context are ignored; the library's hub uses them to reach the
        /// Azure service.
        /// </summary>
        public NotificationHub(string notificationHubPath, string connectionString, Context context)
        {
            hubName = notificationHubPath;
        }

        public void Register(string registrationId, params string[] tags)
        {
            registrations[registrationId] = tags;
            Android.Runtime.AndroidHost.Log(string.Format("notification hub {0}: {1} registered with tags [{2}]", hubName, registrationId, string.Join(", ", tags)));
        }

        public void UnregisterAll(string registrationId)
        {
            if (registrations.Remove(registrationId))
                Android.Runtime.AndroidHost.Log(string.Format("notification hub {0}: {1} unregistered", hubName, registrationId));
        }
    }
}
