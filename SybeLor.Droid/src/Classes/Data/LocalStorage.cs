/*
 * Keeps app settings in one private SharedPreferences file. Terms acceptance is static and needs
 * no instance. The email and newsletter setters also send the change to the newsletter web service
 * through EmailHelper and log a tracker event. A failed update shows the offline dialog on the
 * Activity passed to the constructor.
 */
using Android.App;
using Android.Content;
using SybeLor.BusinessLayer;
using SybeLor.Droid.Classes.Data;
using SybeLor.Objects.Enums;
using SybeLor.Droid.Classes;

namespace SybeLor.Droid.Classes.Data
{
	public class LocalStorage
	{
		private Activity _activity;
		private const string PREF_FILE = "FLUK_PREF_FILE";
		private const string PREF_ACCEPT = "FLUK_ACCEPT";
		private const string PREF_EMAIL = "FLUK_EMAIL";
		private const string PREF_NEWSLETTER = "FLUK_NEWSLETTER";

		public LocalStorage (Activity a)
		{
			_activity = a;
		}

		public static bool HasAcceptedTermsAndConditions
		{
			get
			{
				ISharedPreferences pref = Application.Context.GetSharedPreferences(PREF_FILE, FileCreationMode.Private);
				// Defaults to false when the key was never written, so a fresh install starts with
				// terms not accepted.
				return pref.GetBoolean(PREF_ACCEPT, false);
			}
			set
			{
				ISharedPreferences pref = Application.Context.GetSharedPreferences(PREF_FILE, FileCreationMode.Private);
				ISharedPreferencesEditor editor = pref.Edit();
				editor.PutBoolean(PREF_ACCEPT, value);
				// Commit writes synchronously, so a read right after the setter sees the new
				// value.
				editor.Commit();
			}
		}

		public string Email
		{
			get
			{
				ISharedPreferences pref = Application.Context.GetSharedPreferences(PREF_FILE, FileCreationMode.Private);
				return pref.GetString(PREF_EMAIL, string.Empty);
			}
			set
			{
				ISharedPreferences pref = Application.Context.GetSharedPreferences(PREF_FILE, FileCreationMode.Private);
				ISharedPreferencesEditor editor = pref.Edit();
				editor.PutString(PREF_EMAIL, value);
				editor.Commit();

				// Reads back the stored value. Setting an empty email stores it but sends nothing.
				// A non-empty one is registered with the newsletter flag false and logged with the
				// label "False".
				if (this.Email != string.Empty)
				{ 
					// Lo registramos como mail
					var emailHelper = new EmailHelper (EmailAndSubscribeUpdateResult, LocalizationExtensions.CULTURE_ID);
					emailHelper.RegisterEmailNewsletter(value, false);

					var tracker = ServiceLocator.Instance.Resolve<SybeLor.Objects.Interfaces.IGoogleTracker> ();
					tracker.TrackEvent ("Settings", "EmailNewsletter", false.ToString (), 0);
				}
			}
		}

		public bool IsSubscribedToNewsletter
		{
			get
			{
				ISharedPreferences pref = Application.Context.GetSharedPreferences(PREF_FILE, FileCreationMode.Private);
				return pref.GetBoolean(PREF_NEWSLETTER, false);
			}
			set
			{
				ISharedPreferences pref = Application.Context.GetSharedPreferences(PREF_FILE, FileCreationMode.Private);
				ISharedPreferencesEditor editor = pref.Edit();
				editor.PutBoolean(PREF_NEWSLETTER, value);
				editor.Commit();

                // Actualizamos si quiere newsletter o no
                var emailHelper = new EmailHelper (EmailAndSubscribeUpdateResult, LocalizationExtensions.CULTURE_ID);
                // Sent even when no email is stored, using whatever Email returns; the event label
                // is "True" or "False".
                emailHelper.RegisterEmailNewsletter(this.Email, value);

				var tracker = ServiceLocator.Instance.Resolve<SybeLor.Objects.Interfaces.IGoogleTracker> ();
				tracker.TrackEvent ("Settings", "EmailNewsletter", value.ToString (), 0);
			}
		}

		private void EmailAndSubscribeUpdateResult(bool isSuccess)
		{
            // Success needs no action. A failure shows the offline dialog on the constructor's
            // Activity and logs an "error" event.
            if (!isSuccess)
			{
				MainHelper.ShowOfflineDialog(_activity);

				var tracker = ServiceLocator.Instance.Resolve<SybeLor.Objects.Interfaces.IGoogleTracker> ();
				tracker.TrackEvent ("Settings", "EmailNewsletter","error", 0);

			}
		}
			
	}
}
