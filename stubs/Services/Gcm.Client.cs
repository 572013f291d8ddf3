// Stand-in for Gcm.Client (Google Cloud Messaging client): registration hands the app a
// registration id through its receiver; pushed messages arrive the same way.
using System;
using System.Linq;
using Android.App;
using Android.Content;

namespace Gcm.Client
{
    public static class Constants
    {
        public const string IntentFromGcmRegistrationCallback = "com.google.android.c2dm.intent.REGISTRATION";
        public const string IntentFromGcmMessage = "com.google.android.c2dm.intent.RECEIVE";
        public const string ExtraRegistrationId = "registration_id";
    }

    public static class GcmClient
    {
        /// <summary>
        /// This is empty in the stub; the library's CheckDevice throws when the device lacks what
        /// GCM needs.
        /// </summary>
        public static void CheckDevice(Context context) { }

        /// <summary>Fails unless the app has a receiver for GCM's registration callback.</summary>
        public static void CheckManifest(Context context)
        {
            if (!Android.Runtime.AndroidHost.Receivers.Any(r => r.Key == Constants.IntentFromGcmRegistrationCallback))
                throw new InvalidOperationException("No receiver for " + Constants.IntentFromGcmRegistrationCallback + " in the manifest");
        }

        /// <summary>The push service answers with a registration id for this app, through its receiver.</summary>
        public static void Register(Context context, params string[] senderIds)
        {
            var intent = new Intent(Constants.IntentFromGcmRegistrationCallback);
            // The id is made up locally from the package name and a hash of the sender ids, with
            // no call to Google's servers as the library makes.
            intent.PutExtra(Constants.ExtraRegistrationId, "gcm-" + Android.Runtime.AndroidHost.PackageName + "-" + string.Join("-", senderIds).GetHashCode().ToString("x8"));
            context.SendBroadcast(intent);
        }
    }

    public static class Resource
    {
        public static class String
        {
            public static int library_name;
        }
    }

    /// <summary>Hands each GCM intent to the service T.</summary>
    public abstract class GcmBroadcastReceiverBase<T> : BroadcastReceiver where T : Service
    {
        public override void OnReceive(Context context, Intent intent)
        {
            intent.SetClass(context, typeof(T));
            context.StartService(intent);
        }
    }

    public abstract class GcmServiceBase : Service
    {
        protected GcmServiceBase(params string[] senderIds) { }

        public override Android.OS.IBinder OnBind(Intent intent) { return null; }

        /// <summary>
        /// This stub never calls OnUnRegistered.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent.Action == Constants.IntentFromGcmRegistrationCallback)
            {
                var id = intent.GetStringExtra(Constants.ExtraRegistrationId);
                if (id != null) OnRegistered(this, id);
                else OnError(this, intent.GetStringExtra("error"));
            }
            else if (intent.Action == Constants.IntentFromGcmMessage)
                OnMessage(this, intent);
            return StartCommandResult.NotSticky;
        }

        protected abstract void OnRegistered(Context context, string registrationId);
        protected abstract void OnMessage(Context context, Intent intent);
        protected abstract void OnError(Context context, string errorId);
        protected abstract void OnUnRegistered(Context context, string registrationId);
    }
}
