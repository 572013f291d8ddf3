/*
 * Shows a web page full screen in a WebView with JavaScript enabled. The URL comes from the
 * launching intent or, after re-creation, from saved state.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Android.Util;
using Android.Views;

namespace SybeLor.Droid
{
	[Activity (Label = "ViewPdf")]
	public class ViewPdf : Activity
	{
		/// <summary>
		/// Key for the URL in both the intent extra and the saved instance state.
		/// </summary>
		public const string EXTRA_PDF = "image";
		private String _url;

		public ViewPdf()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// These window settings come before SetContentView, as Android requires for
			// RequestWindowFeature.
			RequestWindowFeature(WindowFeatures.NoTitle);
			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

			// A null bundle means a first start, so the URL is read from the intent.
			if (bundle == null) {
				_url = Intent.GetStringExtra(ViewPdf.EXTRA_PDF);
			} else {
				_url = bundle.GetString(ViewPdf.EXTRA_PDF);
			}

			WebView webView = new WebView(this);
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.LoadsImagesAutomatically = true;
			webView.Settings.PluginsEnabled = true;
			webView.LoadUrl(_url);

			SetContentView(webView);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutString(ViewPdf.EXTRA_PDF, _url);
		}
	}
}
