using System;
using System.Resources;
using Android.Content;
using Android.Content.Res;
using Java.Util;
using Android.App;
using SybeLor.Objects.Interfaces;
using SybeLor.BusinessLayer;
using SybeLor.Objects.Enums;

namespace SybeLor.Droid.Classes
{
    /// <summary>
    /// Delegate for <see cref="LocalizationExtensions.CultureChanged"/> event handler.
    /// </summary>
    public delegate void CultureChangedEventHandler();

    /// <summary>
    /// Implements Xamarin.Android specific localization tasks.
    /// </summary>
    static class LocalizationExtensions
    {
        /// <summary>
        /// This event is fired each time the culture is changed in SwitchCulture method.
        /// </summary>
        public static event CultureChangedEventHandler CultureChanged;

        /// <summary>
        /// Starts as no culture, so SetCulture applies the stored culture at startup, whichever it
        /// is and whatever the device locale.
        /// </summary>
        public static CultureEnum CULTURE_ID = default(CultureEnum);
        private const string _prefsFile = "selmetra_prefs";
        private const string _culture = "Culture";

        /// <summary>
        /// Does nothing for the current culture. Otherwise it saves the choice, updates the app
        /// resources, then raises CultureChanged so listeners reload text.
        /// </summary>
        public static void SwitchCulture(CultureEnum culture)
        {
            if(culture != CULTURE_ID)
            {
                IGoogleTracker gt = ServiceLocator.Instance.Resolve<IGoogleTracker>();
                gt.TrackEvent("Settings", "Language", culture.ToString(), 1);
                SaveLocale (culture);
                // Built from the enum name, for example en_GB: language en, country GB.
                var name = culture.ToString().Split('_');
                var locale = new Java.Util.Locale(name[0], name[1]);
                var resources = Application.Context.Resources;
                var config = resources.Configuration;
                config.Locale = locale;
                Android.App.Application.Context.Resources.UpdateConfiguration(config, Android.App.Application.Context.Resources.DisplayMetrics); 
                CULTURE_ID = culture;
                if (CultureChanged != null) CultureChanged(); 
            }
        }

        /// <summary>
        /// Commit writes synchronously, so the choice is on disk before the resources change.
        /// </summary>
        public static void SaveLocale (CultureEnum culture)
        {
            var prefs = Application.Context.GetSharedPreferences (_prefsFile, FileCreationMode.Private);

            var tx = prefs.Edit ();
            tx.PutString (_culture, culture.ToString ());
            tx.Commit ();
        }

        /// <summary>
        /// Call at startup to apply the stored culture.
        /// </summary>
        public static void SetCulture()
        {
            var cult = GetLocale ();
            if (cult != CULTURE_ID)
            {
                SwitchCulture(cult);
            }
        }
        public static CultureEnum GetLocale ()
        {
            var prefs = Application.Context.GetSharedPreferences (_prefsFile, FileCreationMode.Private);

			// With nothing stored, the device locale string is used, for example "en_US". If it
			// names no enum member, en_GB is returned.
			string cult = prefs.GetString (_culture, Java.Util.Locale.Default.ToString ());
			CultureEnum ret;
			if(Enum.TryParse(cult, out ret))
			{
				return ret;
			}
			else
			{
				return CultureEnum.en_GB;
			}
        }
    }
}
