/*
 * Builds a list of PDF rows inside a parent view and lets the user either open a PDF or request it
 * by email. The constructor inflates one row per PDF, tags the row with its list index and routes
 * taps to HandleClick. HandleClick needs a network connection before it opens a three-button
 * dialog. All of the dialog's buttons go through handleButtonDialogClicked. Viewing hands an
 * encoded URL to the ViewPdf activity, while emailing sends a request through PdfHelper, whose
 * outcome comes back in pdfCallback. The context and the PDF list are kept in fields for these
 * later taps.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Util;

using SybeLor.BusinessLayer.Helpers;
using SybeLor.Objects.Models;
using SybeLor.Objects.Enums;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Classes.Data;
using Java.Net;


namespace SybeLor.Droid
{
	class BlockPDF
	{
		/// <summary>
		/// Button codes that each dialog button passes to handleButtonDialogClicked to pick its
		/// action.
		/// </summary>
		private const int BUTTON_VIEW = 0;
		private const int BUTTON_EMAIL = 1;
		private const int BUTTON_CANCEL = 2;

		private List<PDF> _pdfs;
		private TrackedActivity _context;

		public BlockPDF(TrackedActivity context, List<PDF> pdfs, ViewGroup parent)
		{
			_context = context;
			LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

			View rowRoot = inflater.Inflate(Resource.Layout.block_pdfs, null, true);
			LinearLayout layoutContainer = rowRoot.FindViewById<LinearLayout>(Resource.Id.Pdfs);

			// With a null list no rows are added and _pdfs stays null, so there is no row to tap.
			if (pdfs != null) {

				foreach (PDF p in pdfs) {

					View rowContainer = inflater.Inflate(Resource.Layout.block_pdf, null, false);
					// HandleClick reads this index from the tag to find the row's PDF in _pdfs.
					rowContainer.Tag = pdfs.IndexOf(p);
					rowContainer.Click += HandleClick;
					
					TextView textName = rowContainer.FindViewById<TextView>(Resource.Id.Name);
					textName.Text = p.Name;
					textName.Typeface = MainHelper.FONT_BOTON_MEDIUM;

					layoutContainer.AddView(rowContainer);
				}

				this._pdfs = pdfs;
			}

			parent.AddView(rowRoot);
		}

		private void HandleClick(object sender, EventArgs e)
		{
			// When offline, no dialog opens and the offline notice is shown instead.
			if (NetworkHelper.IsNetworkAvailable()) {
				LinearLayout linearLayout = (LinearLayout)sender;
				PDF p = _pdfs[(int)linearLayout.Tag];

				showPdfDialog(p);
			} else {
				MainHelper.ShowOfflineDialog(_context);	
			}
		}

		public static void viewPdfNow(Activity a, String url)
		{
			// The PDF URL is URL-encoded and passed as a query parameter to the Google Docs
			// viewer, so ViewPdf shows the viewer page rather than the raw file.
			String googleDocsUrl = "https://docs.google.com/viewer?embedded=true&url=" + URLEncoder.Encode (url);
			Intent i = new Intent(a, typeof(ViewPdf));
			i.PutExtra(ViewPdf.EXTRA_PDF, googleDocsUrl);
			a.StartActivityForResult(i, 0);
		}

		private void emailPdf(PDF p)
		{
			LocalStorage storage = new LocalStorage(_context);

			// Without a stored email address no request is sent, and the user is told to add one.
			if (storage.Email == string.Empty) {
				showEmailMissingDialog();
			} else {
				PdfHelper helper = new PdfHelper(new WebserviceCallResult(pdfCallback), LocalizationExtensions.CULTURE_ID);
				helper.SendPdfRequest(storage.Email, p.ArticleId);	
			}
		}

		/// <summary>
		/// Receives the web service outcome; a failed request is reported with the same offline
		/// dialog as a missing connection.
		/// </summary>
		private void pdfCallback(bool isSuccess)
		{
			if (!isSuccess) {
				MainHelper.ShowOfflineDialog(_context);	
			} else {
				showPdfRequestSent ();
			}
		}

		private void showPdfDialog(PDF p)
		{
			Dialog dialog = new Dialog(_context, Resource.Style.dialog_share);
			dialog.SetContentView(Resource.Layout.dialog_share);
			dialog.Show();

			TextView textName = dialog.FindViewById<TextView>(Resource.Id.DisplayName);
			textName.SetTypeface(MainHelper.FONT_HELVETICA_NEUE, TypefaceStyle.Normal);

			Button buttonView = dialog.FindViewById<Button>(Resource.Id.View);
			buttonView.Click += (object sender, EventArgs e) => { handleButtonDialogClicked(dialog, p, BUTTON_VIEW); };
			buttonView.SetTypeface(MainHelper.FONT_HELVETICA_NEUE, TypefaceStyle.Normal);

			Button buttonShare = dialog.FindViewById<Button>(Resource.Id.Share);
			buttonShare.Click += (object sender, EventArgs e) => { handleButtonDialogClicked(dialog, p, BUTTON_EMAIL); };
			buttonShare.SetTypeface(MainHelper.FONT_HELVETICA_NEUE, TypefaceStyle.Normal);

			Button buttonCancel = dialog.FindViewById<Button>(Resource.Id.Cancel);
			buttonCancel.Click += (object sender, EventArgs e) => { handleButtonDialogClicked(dialog, p, BUTTON_CANCEL); };
			buttonCancel.SetTypeface(MainHelper.FONT_HELVETICA_NEUE, TypefaceStyle.Normal);
		}

		private void handleButtonDialogClicked(Dialog d, PDF p, int which)
		{
			// Every branch reaches the Dismiss below, so the dialog closes after any button, and
			// Cancel does nothing else.
			switch (which) {
				case (BUTTON_VIEW):
					_context.TrackPageView("Pdf/" + p.Name);

					viewPdfNow (_context, p.Url);	
					break;

				case (BUTTON_EMAIL):
					_context.TrackEvent("Pdf", "Send", p.Name, 0);

					emailPdf (p);
					break;
				case (BUTTON_CANCEL):
					break;
			} 

			d.Dismiss();
		}

		private void showEmailMissingDialog()
		{
			MainHelper.ShowDialog(_context, _context.GetString(Resource.String.you_need_to_add_your_email));
		}

		private void showPdfRequestSent()
		{
			MainHelper.ShowDialog(_context, _context.GetString(Resource.String.the_pdf_has_been_requested));
		}
	}
}
