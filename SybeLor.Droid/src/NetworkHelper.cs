/*
 * Reports whether the device has a connected active network.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Widget;
using Android.Webkit;



namespace SybeLor.Droid
{
    public static class NetworkHelper
    {
        public static bool IsNetworkAvailable()
        {
            var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;
            // With no active network the info is null and the result is false; a network that
            // exists but isn't connected also gives false.
            return (activeConnection != null) && activeConnection.IsConnected;
        }
    }
}
