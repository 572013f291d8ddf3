/*
 * Hosts the app's drawer navigation: the drawer row's position, cast to Tabs, picks which fragment
 * replaces content_frame. OnCreate starts a sync when the network is up, or raises SyncFailedEvent
 * when it is not. It then builds the drawer and restores the selected tab from saved state or from
 * the launching intent. OnStart shows that tab only while the back stack is empty. The drawer
 * toggle is static, so other screens can swap the drawer indicator for an up arrow through
 * showUpNav and hideUpNav.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;

using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using SybeLor.Objects.Enums;

using SybeLor.Droid.Activities;
using SybeLor.Droid.Fragments;
using SybeLor.Droid.Fragments.Measurement;
using SybeLor.Droid.Fragments.Knowledge;
using SybeLor.Droid.Fragments.Settings;
using SybeLor.BusinessLayer;

namespace SybeLor.Droid
{
	[Activity (Label = "Main", ScreenOrientation = ScreenOrientation.Portrait)]
	public class Main : TrackedActivity
	{
		public ListView _menu;
		DrawerLayout _drawer;
		/// <summary>
		/// Static so hideUpNav and showUpNav can reach it without an instance; it holds the toggle
		/// of the most recently created Main.
		/// </summary>
		public static ActionBarDrawerToggle _drawerToggle;

		/// <summary>
		/// Last tab navigated to; it is written to saved state so a recreated activity reopens the
		/// same tab.
		/// </summary>
		Tabs _menuIndex = Tabs.None;

		/// <summary>
		/// One key serves both as the launching intent extra and as the saved-state entry.
		/// </summary>
		public static string EXTRA_MENU = "menu_index";

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            if (NetworkHelper.IsNetworkAvailable())
            {
                // Skips starting a second sync while one is already running.
                if (!LanvadexSyncHandler.isSyncing)
                    LanvadexSyncHandler.Sync(Classes.LocalizationExtensions.CULTURE_ID);
            }
            else
            {
                // The null check avoids invoking the event when nobody has subscribed.
                if (SyncManager.SyncFailedEvent != null)
                    SyncManager.SyncFailedEvent(null);
            }

            // Set our view from the "main" layout resource
            SetContentView (Resource.Layout.Main);

            MainHelper.LoadFonts(this);

			// Must follow SetContentView, because InitNavigation looks up views in the Main
			// layout.
			InitNavigation ();
			// Saved state takes precedence over the launching intent. A missing extra yields
			// Tabs.None, which navigateTo ignores.
			if (bundle != null)
				_menuIndex = (Tabs)bundle.GetInt (EXTRA_MENU);
			else
				_menuIndex = (Tabs)Intent.GetIntExtra (EXTRA_MENU, (int)Tabs.None);
		}

        protected override void OnStart ()
		{
			base.OnStart ();
			// If fragments already sit on the back stack, the fragment manager restores them and
			// no replacement is done. The first tab is not added to the back stack, so Back from
			// it has no fragment entry to pop.
			if (FragmentManager.BackStackEntryCount == 0)
				navigateTo (_menuIndex, false);
		}

        protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			outState.PutInt (EXTRA_MENU, (int)_menuIndex);
		}

		void InitNavigation ()
		{
			ActionBar.SetDisplayShowCustomEnabled (true);
			ActionBar.SetHomeButtonEnabled(true);
			ActionBar.SetDisplayHomeAsUpEnabled(true);

			_drawer = FindViewById<DrawerLayout> (Resource.Id.navigationDrawer);
			_menu = FindViewById<ListView> (Resource.Id.navigationMenu);
			_menu.Adapter = new NavAdapter (this);
			_menu.ItemClick += menuItemClick;

			_drawerToggle = new ActionBarDrawerToggle (this, _drawer,
				Resource.Drawable.ic_drawer,
				Resource.String.drawerOpen,
				Resource.String.drawerClosed);
			_drawer.SetDrawerListener (_drawerToggle);
			// Matches the indicator to the drawer's current open or closed state.
			_drawerToggle.SyncState ();
			
		}

        /// <summary>
        /// Clears the back stack and navigates to the fragment selected in the Navigation Drawer.
        /// </summary>
		public void menuItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			clearBackStack ();
			// The row position is used directly as the Tabs value, so the adapter's row order must
			// match the enum order.
			navigateTo ((Tabs)e.Position);
			_drawer.CloseDrawer (_menu);
		}

        /// <summary>
        /// Navigates to one of the fragments in the Navigation Drawer.
        /// </summary>
		public void navigateTo (Tabs tab, bool shouldAddToBackStack = true)
		{
			if (tab == Tabs.None)
				return;

			// Set before the transaction so OnSaveInstanceState stores the newest choice.
			_menuIndex = tab;
			Android.App.FragmentTransaction ft = FragmentManager.BeginTransaction ();
			switch (tab) {

                case Tabs.Measurements:
                        TabMeasurement measurement = new TabMeasurement(null, false);
                        ft.Replace(Resource.Id.content_frame, measurement);
                        TrackPageView("Measurements");
                        break;
                case Tabs.Knowledge:
                        TabKnowledge tabKnowledge = new TabKnowledge();
                        ft.Replace(Resource.Id.content_frame, tabKnowledge);
                        TrackPageView("Knowledge");
                        break;
                case Tabs.Settings:
                        TabSettings settings = new TabSettings();
                        ft.Replace(Resource.Id.content_frame, settings);
                        TrackPageView("Settings");
                        break;
                case Tabs.About:
                        Fragments.About.TabAbout aboutSelmetra = new Fragments.About.TabAbout();
                        ft.Replace(Resource.Id.content_frame, aboutSelmetra);
                        TrackPageView("AboutSelmetra");
                        break;
			}

			// From the drawer, the stack has just been cleared, so this is its only entry and Back
			// returns to the tab first shown in OnStart.
			if (shouldAddToBackStack)
				ft.AddToBackStack (null);

			ft.Commit ();
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// The toggle takes taps on the home icon to open or close the drawer; other items go
			// to the base handler.
			if (_drawerToggle.OnOptionsItemSelected (item))
				return true;
			return base.OnOptionsItemSelected (item);
		}

        /// <summary>
        /// Pops every entry from the back stack.
        /// </summary>
		public void clearBackStack ()
		{
			// A null name with Inclusive pops every entry at once, so the navigateTo that follows
			// starts on an empty stack.
			FragmentManager.PopBackStackImmediate (null, PopBackStackFlags.Inclusive);
		}
		
		/// <summary>
        /// Hides the UpNav by showing the drawer indicator.
        /// </summary>
        public static void hideUpNav()
		{
			_drawerToggle.DrawerIndicatorEnabled = true;
		}
		
		/// <summary>
        /// Shows the UpNav instead of the drawer indicator.
        /// </summary>
		public static void showUpNav()
		{
			_drawerToggle.DrawerIndicatorEnabled = false;
		}
	}
}
