/*
 * Keeps four typefaces from the APK assets in static fields and applies them to views and dialogs.
 * LoadFonts must run before any dialog or action-bar title reads those fields. ShowOfflineDialog
 * and ShowDialog both end in ShowDialogOnUIThread on the main thread.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace SybeLor.Droid
{
	public class MainHelper
	{
		public static Typeface FONT_BOTON_REGULAR;
		public static Typeface FONT_BOTON_MEDIUM;
		public static Typeface FONT_BOTON_BOLD;
		public static Typeface FONT_HELVETICA_NEUE;

		public static void LoadFonts (Activity a)
		{
			FONT_BOTON_REGULAR = Typeface.CreateFromAsset (a.Assets, "fonts/boton-regular.ttf");
			FONT_BOTON_MEDIUM = Typeface.CreateFromAsset (a.Assets, "fonts/Boton-Medium.ttf");
			FONT_BOTON_BOLD = Typeface.CreateFromAsset (a.Assets, "fonts/Boton-Bold.ttf");
			FONT_HELVETICA_NEUE = Typeface.CreateFromAsset (a.Assets, "fonts/HelveticaNeue.ttf");
		}

		public static TextView ApplyFont (View view, int resourceid, Typeface tf)
		{
			TextView v = view.FindViewById<TextView> (resourceid);
			v.Typeface = tf;
			return v;
		}

		public static void ShowOfflineDialog (Activity a)
		{
			ShowDialog (a, a.GetString (Resource.String.network_offline_text));
		}

		public static void ShowDialog (Activity a, string msg)
		{
			// Matching the current thread's looper against the main looper shows whether this
			// already runs on the UI thread. Otherwise the dialog is posted there through a
			// Handler.
			if (Looper.MyLooper () == Looper.MainLooper) { 
				ShowDialogOnUIThread (a, msg);
			} else {
				Handler h = new Handler (Looper.MainLooper);
				h.Post (() => ShowDialogOnUIThread (a, msg));
			}
		}

		private static void ShowDialogOnUIThread (Activity a, string msg)
		{
			AlertDialog dlg = new AlertDialog.Builder (a, Resource.Style.SelmetraDialog).Create ();
			dlg.SetMessage (msg);
			dlg.SetButton ((int)DialogButtonType.Positive,
				a.GetString (Resource.String.alert_button_ok),
				(s, ev) => {
				dlg.Dismiss ();
			});
			// The message view and the positive button exist only after Show, so their fonts are
			// set afterwards.
			dlg.Show ();
			TextView v = (TextView)dlg.FindViewById (global::Android.Resource.Id.Message);
			v.SetTypeface (FONT_HELVETICA_NEUE, Android.Graphics.TypefaceStyle.Normal);
			dlg.GetButton ((int)DialogButtonType.Positive).SetTypeface (FONT_HELVETICA_NEUE, Android.Graphics.TypefaceStyle.Normal);

		}
	}
}
