/*
 * Inflates a fresh title layout on each call and installs it as the action bar's custom view. It
 * then sets the title in capitals with the bold typeface from MainHelper, which stays null until
 * MainHelper.LoadFonts has run.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SybeLor.Droid
{
	public static class ActionBarHelper
	{
		public static void SetActionBarTitle (ActionBar ab, string title)
		{
			LayoutInflater inflator = LayoutInflater.FromContext (Application.Context);
			View fragmentView = inflator.Inflate (Resource.Layout.SelmetraActionBar, null);
			ab.CustomView = fragmentView;
			TextView tv = fragmentView.FindViewById<TextView> (Resource.Id.actionBarTitle);	
			tv.SetAllCaps (true);
			tv.Typeface = MainHelper.FONT_BOTON_BOLD;
			tv.Text = title;
		}
	}
}
