/*
 * Launcher screen whose tiles open the main activity's tabs, but only after terms are accepted. A
 * tile tap records its tab in _menu and calls NavigateToPage, which starts Main with that tab when
 * acceptance is stored and otherwise lays an Overlay over the scroll view. Pressing the overlay's
 * Continue removes it and retries the recorded tab, while the More Info button shows the overlay
 * without recording one. _menu survives state save and restore, and Back closes an open overlay
 * before it leaves the screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SybeLor.Objects.Enums;
using SybeLor.Droid.Classes.Data;

namespace SybeLor.Droid.Activities.Splash
{
	[Activity (Label = "TestGuide", MainLauncher = true, Theme="@android:style/Theme.Holo.NoActionBar", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class Splash : TrackedActivity
	{
		ScrollView _sv;
		Overlay _overlay;
		RelativeLayout _container;
		private const string STATE_MENU = "menu";
		private Tabs _menu = Tabs.None;
		public static Splash Instance { get; private set;}
	
		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Exposed statically; each new Splash replaces the previous reference.
			Instance = this;
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.Splash);
			MainHelper.LoadFonts(this);
			_sv = FindViewById<ScrollView>(Resource.Id.splashScroll);

			MainHelper.ApplyFont(_sv, Resource.Id.btnMeasureTxt, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(_sv, Resource.Id.btnMeasureTitulo, MainHelper.FONT_BOTON_BOLD);

			MainHelper.ApplyFont(_sv, Resource.Id.btnKnowldgeTxt, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(_sv, Resource.Id.btnKnowldgeTitulo, MainHelper.FONT_BOTON_BOLD);

			MainHelper.ApplyFont(_sv, Resource.Id.btnNewsLetterTxt, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(_sv, Resource.Id.btnNewsLetterTitulo, MainHelper.FONT_BOTON_BOLD);

			MainHelper.ApplyFont(_sv, Resource.Id.txtMoreInfoSplash, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(_sv, Resource.Id.txtMoreInfoSplashSub, MainHelper.FONT_BOTON_BOLD);

			MainHelper.ApplyFont(_sv, Resource.Id.btnSystemTxt, MainHelper.FONT_BOTON_MEDIUM);
			MainHelper.ApplyFont(_sv, Resource.Id.btnSystemTitulo, MainHelper.FONT_BOTON_BOLD);

			MainHelper.ApplyFont(_sv, Resource.Id.btnAboutTxt, MainHelper.FONT_BOTON_MEDIUM);

			LinearLayout measure = _sv.FindViewById<LinearLayout> (Resource.Id.btnMeasure);
			measure.Click += HandleMeasureClicked;

			LinearLayout knowledge = _sv.FindViewById<LinearLayout> (Resource.Id.btnKnowledge);
			knowledge.Click += HandleKnowledgeClicked;

			LinearLayout newsletter = _sv.FindViewById<LinearLayout> (Resource.Id.btnNewsLetter);
			// The newsletter tile opens the Settings tab.
			newsletter.Click += HandleSettingsClicked;

			LinearLayout about = _sv.FindViewById<LinearLayout> (Resource.Id.btnAbout);
			about.Click += HandleAboutClicked;

			//FAQ/MoreInfo: button bellow registration
			Button moreInfo = _sv.FindViewById<Button>(Resource.Id.txtMoreInfoSplash);
			moreInfo.Click += HandleMoreInfoClicked;

			//To place the overlay over the Activity - on top of the ScrollView
			_container = FindViewById<RelativeLayout> (Resource.Id.container);

			// Registra gcm

			// Check to ensure everything's setup right
			Gcm.Client.GcmClient.CheckDevice (this);
			Gcm.Client.GcmClient.CheckManifest (this);

			// Register for push notifications
			Gcm.Client.GcmClient.Register (this, "YOUR_GCM_SENDER_ID");
		}

		void HandleMeasureClicked (object sender, EventArgs e)
		{
			// Remembered so that, if the overlay appears instead, Continue can still open this
			// tab.
			_menu = Tabs.Measurements;
			NavigateToPage(Tabs.Measurements);
		}

		void HandleKnowledgeClicked (object sender, EventArgs e)
		{
			_menu = Tabs.Knowledge;
			NavigateToPage(Tabs.Knowledge);
		}

		void HandleSettingsClicked (object sender, EventArgs e)
		{
			_menu = Tabs.Settings;
			NavigateToPage(Tabs.Settings);
		}

		void HandleAboutClicked (object sender, EventArgs e)
		{
			_menu = Tabs.About;
			NavigateToPage(Tabs.About);
		}

		void NavigateToPage(Tabs tab)
		{
			if(LocalStorage.HasAcceptedTermsAndConditions) 
			{
				Intent intent = new Intent(this, typeof(Main));
				// Main receives the tab as its int value under EXTRA_MENU.
				intent.PutExtra(Main.EXTRA_MENU,(int)tab);
				StartActivity(intent);
			} else {
				ShowOverlay();
			}
		}

		void HandleMoreInfoClicked (object sender, EventArgs e)
		{
			ShowOverlay();
		}

		void ShowOverlay()
		{
			// A new Overlay is built on each call. It reads the stored acceptance in its
			// constructor, so once terms are accepted it opens checked and locked.
			_overlay = new Overlay(this);
			_container.AddView(_overlay);

			LinearLayout parent = FindViewById<LinearLayout>(Resource.Id.container_parent);
			// Tapping outside closes the overlay as Back does, so the next Back press leaves.
			parent.Click += (object sender,EventArgs e) => {HideOverlay();};

			// The Overlay added its own handler, which stores acceptance, in its constructor; this
			// one is added after it.
			Button continueClick = _overlay.FindViewById<Button>(Resource.Id.continueClicked);
			continueClick.Click += HandleContinueClick;
		}

		void HandleContinueClick (object sender, EventArgs e)
		{
			HideOverlay();
			// Tabs.None means the overlay came from More Info, so Continue only closes it.
			// Otherwise NavigateToPage checks acceptance again and starts Main. For example,
			// tapping Knowledge and then accepting opens Main on Tabs.Knowledge.
			if (_menu != Tabs.None) 
			{
				NavigateToPage(_menu);
			}
		}

		void HideOverlay()
		{
			// Guards repeated calls, such as an outside tap after Continue has already removed the
			// overlay. Clearing _overlay also lets OnBackPressed fall through to the default.
			if (_overlay != null && _container != null) 
			{
				_container.RemoveView(_overlay);
				_overlay = null;
			}
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			outState.PutInt(STATE_MENU, (int)_menu);
			base.OnSaveInstanceState (outState);
		}

		protected override void OnRestoreInstanceState (Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState (savedInstanceState);
			// Restores the last tapped tab so that Continue still knows where to go after the
			// activity is recreated.
			_menu = (Tabs)savedInstanceState.GetInt(STATE_MENU);
		}

		public override void OnBackPressed ()
		{
			if (_overlay != null) 
			{
				HideOverlay();
			} else {
				base.OnBackPressed ();
			}
		}
	}
}
