/*
 * Shows a measurement's steps as swipeable pages with a dot indicator, a favorite toggle and a
 * menu item that jumps to the last step. OnCreate rebuilds a MeasurementHandler from the stored
 * id, loads its properties and builds the adapter. OnCreateView wires the pager, indicator and
 * page listener to that adapter. OnCreateOptionsMenu then gives the menu item to the listener, so
 * later page changes enable or disable it. Only the measurement id and track title are saved in
 * the bundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Support.V4.View;
using Android.Content.Res;
using Android.OS;
using SybeLor.Droid.Fragments.Measurement.ViewPageIndicator;
using Selmetra.BusinessLayer;
using Selmetra.Objects;
using Android.Content;
using Android.Views;
using Android.Runtime;
using Android.Widget;
using Android.Util;
using SybeLor.BusinessLayer.Handlers;
using SybeLor.Droid.Classes;

namespace SybeLor.Droid.Fragments.Measurement
{
	public class MeasurementStepPager : Android.App.Fragment, Android.Views.IMenuItemOnMenuItemClickListener
	{
		private const string KEY_MID = "mid";
		private const string KEY_TITLE = "title";
		private int _measurementId;
		private string _trackTitle;
		private MeasurementHandler _handler;
		private IMenuItem _item;
		private ViewPager _pager;
		private MeasurementStepPagerAdapter _pagerAdapter;
		private CirclePageIndicator _indicator;
		private MeasurementStepPagerListener _listener;
		private ImageButton markAsFavoriteButton;

		public MeasurementStepPager() 
		{
		}

		/// <summary>
		/// Used for a fresh instance; OnCreate replaces the handler given here with one rebuilt
		/// from the id.
		/// </summary>
		public MeasurementStepPager(MeasurementHandler m)
		{
			_measurementId = m.measurement.Id;
			_trackTitle = m.GetTrackTitle ();
			_handler = m;

			SetHasOptionsMenu (true);
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// Keeps the fragment across configuration changes; when it is recreated anyway, the
			// bundle supplies the id and title.
			RetainInstance = true;

			if (savedInstanceState != null) 
			{
				_measurementId = savedInstanceState.GetInt (KEY_MID);
				_trackTitle = savedInstanceState.GetString(KEY_TITLE);
			}
			_handler = new MeasurementHandler (LocalizationExtensions.CULTURE_ID, _measurementId);
			// Blocks until the properties are loaded, because the adapter's Count reads the step
			// count from the handler.
			Task.Run (async () => {
				await _handler.LoadProperties ();
			}).Wait ();
			_pagerAdapter = new MeasurementStepPagerAdapter (FragmentManager, _handler);
			SetHasOptionsMenu(true);
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			outState.PutInt (KEY_MID, _measurementId);
			outState.PutString (KEY_TITLE, _trackTitle);
			base.OnSaveInstanceState (outState);
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
		{
			View v = inflater.Inflate (Resource.Layout.MeasurementStepPager, container, false);

			_pager = v.FindViewById<ViewPager> (Resource.Id.vpPager);
			_pager.Adapter = _pagerAdapter;
			_indicator = v.FindViewById<CirclePageIndicator> (Resource.Id.indicator);
			_indicator.SetViewPager (_pager);
			_indicator.SetSnap (true);
			// With a single step there is nothing to page between, so the dots are hidden but
			// still take their space.
			if (_pagerAdapter.Count == 1) 
			{
				_indicator.Visibility = ViewStates.Invisible;
			}

			// The hosting activity must be a TrackedActivity, otherwise this cast throws.
			_listener = new MeasurementStepPagerListener (_pagerAdapter.Count, _trackTitle, (TrackedActivity)Activity);
			_indicator.SetOnPageChangeListener (_listener);

			markAsFavoriteButton = v.FindViewById<ImageButton> (Resource.Id.ButtonMarkAsFavorite);

			markAsFavoriteButton.SetBackgroundResource (Selmetra.BusinessLayer.Favorites.IsMeasurementMarkedAsFavorite (_handler.measurement) ? Resource.Drawable.appbar_favorite_mark : Resource.Drawable.appbar_favorite);
			markAsFavoriteButton.Click += (sender, e) => {
				// Toggles the stored state, then reads it again so the icon shows what is actually
				// stored.
				if (Selmetra.BusinessLayer.Favorites.IsMeasurementMarkedAsFavorite (_handler.measurement)) {
					Selmetra.BusinessLayer.Favorites.UnmarkMeasurementAsFavorite (_handler.measurement);
				} else {
					Selmetra.BusinessLayer.Favorites.MarkMeasurementAsFavorite (_handler.measurement);
				}
				markAsFavoriteButton.SetBackgroundResource (Selmetra.BusinessLayer.Favorites.IsMeasurementMarkedAsFavorite (_handler.measurement) ? Resource.Drawable.appbar_favorite_mark : Resource.Drawable.appbar_favorite);
			};
			return v;
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			if (_pagerAdapter != null) {
				// Lets the adapter release every step fragment it created.
				_pagerAdapter.Remove ();
			}
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);
			inflater.Inflate (Resource.Menu.ContentAction, menu);
			_item = menu.FindItem (Resource.Id.ShowOverview);
			// define the action that's executed if the menu is pressed
			_item.SetOnMenuItemClickListener (this);
			// Starts in step with the listener's current page; after this the listener updates the
			// item through the reference set below.
			_item.SetEnabled (!_listener.isLastPage);

			_listener.menuItem = _item;
		}
			

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Any options item that reaches here pops the back stack; items are not told apart.
			FragmentManager.PopBackStack ();
			return true;
		}

		public bool OnMenuItemClick (IMenuItem item)
		{
			// Count is one past the last index; ViewPager clamps it, so this shows the last step.
			_pager.CurrentItem = _pagerAdapter.Count;
			return true;
		}
	}
}
