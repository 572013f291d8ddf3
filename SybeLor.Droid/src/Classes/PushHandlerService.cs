/*
 * Receives GCM push registrations and messages for the Android app. When GCM reports a
 * registration, the id is stored in the static RegistrationID, earlier hub registrations for that
 * id are removed, and the id is registered again with one tag derived from the current culture. A
 * CultureChanged handler repeats the same unregister-then-register sequence later, so the tag
 * follows the culture. A failure at either step goes to both error handlers and does not stop the
 * next step. An incoming message that carries a "message" extra becomes a notification that opens
 * the splash activity when tapped.
 */
using Android.App;
using Android.Content;
using System.Collections.Generic;

using Gcm.Client;
using Selmetra.BusinessLayer;
using SybeLor.BusinessLayer;
using Android.Support.V4.App;

namespace SybeLor.Droid.Classes
{
    [Service]
    public class PushHandlerService : GcmServiceBase
    {
        #region Locals
        private const string SENDER_ID = "<gcm-sender-id>";
        private const string HubName = "<notification-hub-name>";
        private const string SharedAccessString = "<notification-hub-connection-string>";
        /// <summary>
        /// Every notification is posted with this same id, so a newer message replaces one still on
        /// screen rather than adding another.
        /// </summary>
        private const int NOTIFICATION_ID = 1;

        /// <summary>
        /// Assigned only in OnRegistered, so it stays null until the first registration arrives.
        /// </summary>
        public static string RegistrationID { get; private set; }
        private WindowsAzure.Messaging.NotificationHub Hub { get; set; }
        /// <summary>
        /// Static so that a later OnRegistered call, even on another service instance, can
        /// unsubscribe the handler stored here.
        /// </summary>
        private static CultureChangedEventHandler cultureChangedHandler;
        #endregion

        /// <summary>
        /// GcmServiceBase receives the sender id through its constructor.
        /// </summary>
        public PushHandlerService() : base(SENDER_ID) { }


        #region implemented abstract members of GcmServiceBase

        protected override void OnRegistered(Context context, string registrationId)
        {
            PushHandlerService.RegistrationID = registrationId;
            this.Hub = new WindowsAzure.Messaging.NotificationHub(HubName, SharedAccessString, context);

            try
            {
                // Clearing registrations for this id before registering means a repeated call does
                // not leave older tag sets in place next to the new one.
                Hub.UnregisterAll(registrationId);
            }
            catch (System.Exception ex)
            {
                ServiceLocator.Instance.Resolve<Objects.Interfaces.IGoogleAnalyticsErrorHandler>().HandleError(ex);
                ServiceLocator.Instance.Resolve<Objects.Interfaces.IXamarinInsightsErrorHandler>().HandleError(ex);
            }

            var tags = new List<string> {
                PushHelper.GetTagForCulture(LocalizationExtensions.CULTURE_ID)
			};

            try
            {
                Hub.Register(registrationId, tags.ToArray());
            }
            catch (System.Exception ex)
            {
                ServiceLocator.Instance.Resolve<Objects.Interfaces.IGoogleAnalyticsErrorHandler>().HandleError(ex);
                ServiceLocator.Instance.Resolve<Objects.Interfaces.IXamarinInsightsErrorHandler>().HandleError(ex);
            }

            // Each OnRegistered call replaces the handler of the one before, so a culture change
            // re-registers once.
            LocalizationExtensions.CultureChanged -= cultureChangedHandler;
            // The lambda captures registrationId and this instance's Hub, so later culture changes
            // re-register with the values from this call.
            cultureChangedHandler = () =>
            {
                try
                {
                    Hub.UnregisterAll(registrationId);
                }
                catch (System.Exception ex)
                {
                    ServiceLocator.Instance.Resolve<Objects.Interfaces.IGoogleAnalyticsErrorHandler>().HandleError(ex);
                    ServiceLocator.Instance.Resolve<Objects.Interfaces.IXamarinInsightsErrorHandler>().HandleError(ex);
                }

                // CULTURE_ID is read when the event fires, so the tag reflects the new culture,
                // not the one at registration time.
                var tags2 = new List<string> { PushHelper.GetTagForCulture(LocalizationExtensions.CULTURE_ID) };

                try
                {
                    Hub.Register(registrationId, tags2.ToArray());
                }
                catch (System.Exception ex)
                {
                    ServiceLocator.Instance.Resolve<Objects.Interfaces.IGoogleAnalyticsErrorHandler>().HandleError(ex);
                    ServiceLocator.Instance.Resolve<Objects.Interfaces.IXamarinInsightsErrorHandler>().HandleError(ex);
                }
            };
            LocalizationExtensions.CultureChanged += cultureChangedHandler;
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            string message = string.Empty;

            // An intent without a "message" extra is ignored and no notification is shown.
            if (intent.Extras.ContainsKey("message"))
            {
                message = intent.Extras.Get("message").ToString();

                NotificationManager notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

                Intent splashIntent = new Intent(this, typeof(Activities.Splash.Splash));
                PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, splashIntent, 0);

                NotificationCompat.Builder builder = new NotificationCompat.Builder(context);
                // Auto-cancel removes the notification once the user taps it and the splash
                // activity opens.
                builder.SetAutoCancel(true);
                builder.SetContentTitle("TestGuide");
                builder.SetContentText(message);
                builder.SetSmallIcon(Resource.Drawable.push_icon);
                builder.SetContentIntent(pendingIntent);

                Notification notification = builder.Build();



                notificationManager.Notify(NOTIFICATION_ID, notification);
            }
        }

        protected override void OnError(Context context, string errorId)
        {

        }

        protected override void OnUnRegistered(Context context, string registrationId)
        {

        }

        #endregion
    }
}
