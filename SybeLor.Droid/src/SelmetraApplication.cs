/*
 * Android application class that, when the process starts, initializes Xamarin Insights, registers
 * interface-to-implementation pairs with the shared ServiceLocator, sets the culture and raises
 * the sync flag, then raises that flag again whenever the app's UI is hidden.
 */
using System;
using Android.App;
using SybeLor.BusinessLayer;
using SybeLor.Objects.Interfaces;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Classes.Analytics;
using Xamarin;
using SybeLor.Droid.Classes.Data;

namespace SybeLor.Droid
{
    [Application(Debuggable = false)]
    public class SelmetraApplication : Application
    {
        /// <summary>
        /// Constructor that Android calls to build the managed wrapper around an existing Java
        /// object from its JNI handle.
        /// </summary>
        public SelmetraApplication(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {}

        public override void OnCreate()
        {
            base.OnCreate();

            //Xamarin Analytics
            Insights.Initialize("YOUR_XAMARIN_INSIGHTS_API_KEY", this, false);
                        
			//Add dependencies.
            ServiceLocator.Instance.Add<IGoogleTracker, GoogleTracker>();
            ServiceLocator.Instance.Add<IGoogleAnalyticsErrorHandler, GoogleAnalyticsErrorHandler>();
			ServiceLocator.Instance.Add<IXamarinInsightsErrorHandler, XamarinInsightsErrorHandler> ();
            ServiceLocator.Instance.Add<IDatabaseHelper, DatabaseHelper>();
            ServiceLocator.Instance.Add<ILanvadexSync, LanvadexSync>();

            //Setup the culture globally
            LocalizationExtensions.SetCulture();

            // Raises the flag on every process start, so a sync is requested at each launch.
            SyncHelper.SHOULD_SYNC = true;
        }

        public override void OnTrimMemory(Android.Content.TrimMemory level)
        {
            base.OnTrimMemory(level);

            // UiHidden means all of the app's UI has moved out of view, so the flag is set again
            // for the next return.
            if (level == Android.Content.TrimMemory.UiHidden)
            {
                SyncHelper.SHOULD_SYNC = true;
            }
        }
    }
}
