/*
 * Sends page views, events and exceptions to whichever IGoogleTracker the service locator resolves
 * on each call. Page names and event categories get a culture prefix, so "Settings" becomes
 * "/{CULTURE_ID}/Settings". Exceptions are passed through with no prefix.
 */
using System;
using SybeLor.BusinessLayer;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid.Classes.Analytics
{
    public static class Tracker
    {
        public static void TrackPageView(string namePage)
        {
            // The tracker is resolved on every call rather than cached, so each call uses whatever
            // is registered at that moment.
            var googleTracker = ServiceLocator.Instance.Resolve<IGoogleTracker>();
            googleTracker.TrackPageView(string.Format("/{0}/{1}", Classes.LocalizationExtensions.CULTURE_ID, namePage));
        }

        public static void TrackEvent(string category, string action, string label, int value)
        {
            IGoogleTracker googleTracker = ServiceLocator.Instance.Resolve<IGoogleTracker>();
            googleTracker.TrackEvent(string.Format("/{0}/{1}", Classes.LocalizationExtensions.CULTURE_ID, category), action, label, value);
        }

        public static void SendException(Exception x, bool isFatal)
        {
            var googleTracker = ServiceLocator.Instance.Resolve<IGoogleTracker>();
            googleTracker.SendException(x, isFatal);
        }
    }
}
