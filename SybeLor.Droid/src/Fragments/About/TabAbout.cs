/*
 * An about screen that inflates its layout, sets fonts on each heading and entry, and turns the
 * phone, email, website and job-opportunities entries into tappable links. Each tap hands an
 * intent to the system. The phone, website and job handlers first record a tracking event through
 * the hosting activity and then open a URI with ActionView. The email handler builds an ActionSend
 * intent instead. OnStart sets the action bar title each time the fragment starts.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using SybeLor.Droid.Classes;


namespace SybeLor.Droid.Fragments.About
{
	public class TabAbout : Android.App.Fragment
	{
		public TabAbout()
		{
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.mdialog_about, container, false);

			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutHV, MainHelper.FONT_BOTON_MEDIUM);

			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutH1, MainHelper.FONT_BOTON_MEDIUM);

			// ApplyFont hands back the TextView it styled, so the click handler is attached to
			// that same view.
			TextView tvAboutPhone = MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutP1, MainHelper.FONT_BOTON_MEDIUM);
			tvAboutPhone.Click += CallSelmetra;

			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutH2, MainHelper.FONT_BOTON_MEDIUM);

			TextView tvEmail = MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutP2, MainHelper.FONT_BOTON_MEDIUM);
			tvEmail.Click += SendEmail;

			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutH3, MainHelper.FONT_BOTON_MEDIUM);

			TextView tvWebsite = MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutP3, MainHelper.FONT_BOTON_MEDIUM);
			tvWebsite.Click += NavigateURL;

			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutH41, MainHelper.FONT_HELVETICA_NEUE);

			TextView tvJobOpportunities = MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutP4, MainHelper.FONT_BOTON_MEDIUM);
			tvJobOpportunities.Click += NavigateJobOpportunitiesUrl;



			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutH5, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(view, Resource.Id.mdialog_aboutH51, MainHelper.FONT_HELVETICA_NEUE);

			return view;
		}

		public override void OnStart()
		{
			base.OnStart();

			// This runs on every start, so the title is set again when the fragment comes back
			// from the back stack.
			ActionBarHelper.SetActionBarTitle(this.Activity.ActionBar, base.GetString(Resource.String.menu_about));
		}

		private void NavigateURL(object sender, EventArgs e)
		{
			((TrackedActivity)this.Activity).TrackEvent("About", "Website");

            // ActionView with the URI from the string resource lets the system pick an app that
            // can open it.
            var uri = Android.Net.Uri.Parse(GetString(Resource.String.URL_Selmetra));
			Intent intent = new Intent(Intent.ActionView, uri);
			StartActivity(intent);
		}

		private void NavigateJobOpportunitiesUrl(object sender, EventArgs e)
		{
			((TrackedActivity)this.Activity).TrackEvent("About", "Job Opportunities");

			var uri = Android.Net.Uri.Parse(GetString(Resource.String.URL_SelmetraJobOpportunities));
			Intent intent = new Intent(Intent.ActionView, uri);
			StartActivity(intent);
		}

		private void CallSelmetra(object sender, EventArgs e)
		{
			((TrackedActivity)this.Activity).TrackEvent("About", "CallPhone");

			// The "tel:" scheme with ActionView opens the dialer with the number filled in. It
			// does not place the call itself.
			var uri = Android.Net.Uri.Parse("tel:" + GetString(Resource.String.PHONE_Selmetra));
			Intent intent = new Intent(Intent.ActionView, uri);
			StartActivity(intent);
		}

		private void SendEmail(object sender, EventArgs e)
		{
			Intent emailIntent = new Intent(Intent.ActionSend);
			// ExtraEmail expects an array of recipients, which is why a single address is wrapped
			// in an array.
			emailIntent.PutExtra(Intent.ExtraEmail, new[] { "support@company.example" });
			emailIntent.PutExtra(Intent.ExtraSubject, GetString(Resource.String.MAIL_Subject));
			// The message/rfc822 type limits the chooser to apps that handle email messages.
			emailIntent.SetType("message/rfc822");
			StartActivity(emailIntent);
		}
	}
}
