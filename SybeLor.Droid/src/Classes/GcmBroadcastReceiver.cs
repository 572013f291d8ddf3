using Android.App;
using Android.Content;
using Gcm.Client;

namespace SybeLor.Droid.Classes
{
    /// <summary>
    /// Receives GCM's registration callbacks and pushed messages and hands them to
    /// PushHandlerService.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new string[] { Constants.IntentFromGcmMessage }, Categories = new string[] { "com.selmetra.testguide" })]
    [IntentFilter(new string[] { Constants.IntentFromGcmRegistrationCallback }, Categories = new string[] { "com.selmetra.testguide" })]
    public class GcmBroadcastReceiver : GcmBroadcastReceiverBase<PushHandlerService>
    {
    }
}
