// Stand-in for Xamarin.Insights: prints each report.
using System;
using Android.Content;

namespace Xamarin
{
    public static class Insights
    {
        public enum Severity { Warning, Error, Critical }

        /// <summary>
        /// Empty here; the library starts reporting with this key.
        /// </summary>
        public static void Initialize(string apiKey, Context appContext, bool blockOnStartup) { }

        public static void Report(Exception exception, Severity warningLevel)
        {
            Android.Runtime.AndroidHost.Log(string.Format("insights {0}: {1}", warningLevel, exception == null ? "(none)" : exception.GetType().Name + ": " + exception.Message));
        }
    }
}
