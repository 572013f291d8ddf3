/*
 * Terms-acceptance panel that inflates its layout into itself and sits over the splash screen. The
 * checkbox, or a tap on its row, enables the Continue button. Pressing Continue stores acceptance
 * in LocalStorage, which the splash screen checks before it lets the user move on. Once acceptance
 * is stored, later overlays show the box checked and locked, with Continue hidden. The terms and
 * privacy buttons open their PDFs through the hosting Activity, or show the offline dialog when no
 * network is up.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using SybeLor.Droid.Classes.Data;


namespace SybeLor.Droid.Activities.Splash
{
	public class Overlay : LinearLayout
	{
		CheckBox _chk;
		LinearLayout _overlay;
		Button _continue;
		Context _context;
		LinearLayout _continueContainer;

		const string urlTermsPdf="http://docs.example/Terms_of_Use.pdf";
		const string urlPrivacyPdf="http://docs.example/Privacy_Statement.pdf";


		public Overlay (Context context) : base (context)
		{
			LayoutInflater inflater = (LayoutInflater)context.GetSystemService (Context.LayoutInflaterService);
			// Attaching to this view means the FindViewById calls below search the inflated
			// layout.
			inflater.Inflate(Resource.Layout.Overlay, this, true);

			_overlay = FindViewById<LinearLayout> (Resource.Id.overlay);
			MainHelper.ApplyFont (_overlay, Resource.Id.overlayTitle, MainHelper.FONT_BOTON_BOLD);
			MainHelper.ApplyFont (_overlay, Resource.Id.tvPointClick1, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont (_overlay, Resource.Id.tvPointClick2, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont (_overlay, Resource.Id.btnAcceptTAC, MainHelper.FONT_HELVETICA_NEUE);
			MainHelper.ApplyFont (_overlay, Resource.Id.btnAcceptTAC2, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(_overlay, Resource.Id.continueClicked, MainHelper.FONT_BOTON_MEDIUM);

			////para marcar no me aceptas los terminos
			_chk = FindViewById<CheckBox> (Resource.Id.btnAcceptTAC);
			_chk.Click += HandleCheckboxClick;
			_chk.Text = String.Empty;

			_continue = _overlay.FindViewById<Button> (Resource.Id.continueClicked);
			_continue.Click += HandleClick;

			// Once terms are accepted, the box can't be unchecked and Continue is not shown, so
			// the overlay only offers the PDF links.
			if (LocalStorage.HasAcceptedTermsAndConditions) 
			{
				_chk.Enabled = false;
				_chk.Checked = true;
				_continue.Visibility = ViewStates.Gone;
			}

			_continueContainer = FindViewById<LinearLayout> (Resource.Id.continueClickedContainter);
			_continueContainer.Click += HandleClickAcceptContainer;

			Button privacy = FindViewById<Button> (Resource.Id.btnPrivacy);
			privacy.Click += HandleClickPrivacy;

			Button terms = FindViewById<Button> (Resource.Id.btnTerms);
			terms.Click += handleClickTerms;

			// The click handlers cast this to Activity, so the context passed in must be an
			// Activity, as Splash's this is.
			_context = context;
		}

		void handleClickTerms(object sender, EventArgs e)
		{
			// Open Terms of use PDF
			if (NetworkHelper.IsNetworkAvailable())
			{
				BlockPDF.viewPdfNow((Activity) _context, urlTermsPdf);
			}
			else
			{
				MainHelper.ShowOfflineDialog((Activity) _context);
			}
		}

		void HandleClickPrivacy (object sender, EventArgs e)
		{
			// Open Privacy statement PDF
			if (NetworkHelper.IsNetworkAvailable())
			{
				BlockPDF.viewPdfNow((Activity) _context, urlPrivacyPdf);
			}
			else
			{
				MainHelper.ShowOfflineDialog((Activity) _context);
			}
		}

		void HandleClick (object sender, EventArgs e)
		{
			// Sets the flag whether or not the box is checked. Splash adds its own
			// HandleContinueClick to this same button after this constructor has run, and that
			// path reads the flag in NavigateToPage.
			LocalStorage.HasAcceptedTermsAndConditions = true;
		}

		void HandleClickAcceptContainer (object sender, EventArgs e)
		{
			// A locked box ignores taps on its row. Otherwise the row toggles the box and keeps
			// Continue enabled only while it is checked.
			if (_chk.Enabled) {
				_chk.Checked = !_chk.Checked;
				_continue.Enabled = _chk.Checked;
			}
		}

		void HandleCheckboxClick (object sender, EventArgs e)
		{
			_continue.Enabled = _chk.Checked;
		}
	}
}
