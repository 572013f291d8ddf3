/*
 * Base activity that passes page views, events and exceptions on to the static Tracker, so
 * subclasses such as Main can call them directly. OnStart and OnStop only call the base versions.
 * TrackEvent lets callers leave out the label (null) and the value (0).
 */
using System;

using Android.App;
using Android.OS;
using SybeLor.Objects.Interfaces;
using SybeLor.Droid.Activities;
using SybeLor.Droid.Classes.Analytics;

namespace SybeLor.Droid
{
    public class TrackedActivity : SyncActivity
    {

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        public void TrackPageView(string namePage)
        {
            Tracker.TrackPageView(namePage);
        }

        public void TrackEvent(string category, string action, string label = null, int value = 0)
        {
            Tracker.TrackEvent(category, action, label, value);
        }

        public void SendException(Exception x, bool isFatal)
        {
            Tracker.SendException(x, isFatal);
        }
    }
}
