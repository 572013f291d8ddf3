/*
 * A list fragment that shows one of three lists: favourites, the sub-measurements of a parent
 * measurement, or the top-level measurements. The mode comes from the constructor, or from the
 * saved bundle after recreation. OnResume loads the matching list asynchronously and wraps it in a
 * MeasurementAdapter. OnStart sets the action bar title with the same precedence. A tap opens
 * either another TabMeasurement, for favourites or sub-measurements, or a step pager for a leaf
 * measurement. Each new screen replaces the content frame and goes on the back stack.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Application = Android.App.Application;
using SybeLor.Droid;

namespace SybeLor.Droid.Fragments.Measurement
{
	using System;
	using System.Collections.Generic;
    using Selmetra.BusinessLayer;
	using SybeLor.BusinessLayer.Repositories;
	using SybeLor.Droid.Fragments.Search;
	using SybeLor.Objects.Models;
	using Search;
	using SybeLor.Droid.Classes;
	using SybeLor.BusinessLayer.Handlers;

	public class TabMeasurement : SearchListFragment
	{
		/// <summary>
		/// Null means the top-level list; otherwise this is the parent whose sub-measurements are
		/// listed. Only its Id and Title survive recreation.
		/// </summary>
		private SybeLor.Objects.Models.Measurement _measurement;
        private bool loadFavorites;
		private List<SybeLor.Objects.Models.Measurement> _mList;
		private RepositoryMeasurement _rep;
		private BaseAdapter adapter;
		private const string STATE_FAVORITES = "favorites";
		private const string STATE_MEASUREMENT_ID = "measurementId";
		private const string STATE_MEASUREMENT_TITLE = "measurementTitle";

		public TabMeasurement() { }

        public TabMeasurement(bool loadFavorites = false)
        {
            this.loadFavorites = loadFavorites;
        }
		
		public TabMeasurement(SybeLor.Objects.Models.Measurement m = null, bool loadFavorites = false)
		{
			_measurement = m;
            this.loadFavorites = loadFavorites;
		}
		
		protected override BaseAdapter Adapter
		{
			get { return adapter; }
		}
		
		public override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Keeps the chosen measurement and mode across configuration changes; after a
			// recreation they come back from the bundle below.
			base.RetainInstance = true;
			if (savedInstanceState != null)
			{
				loadFavorites = savedInstanceState.GetBoolean(STATE_FAVORITES);
				// The id key is written only when a parent was set, so its absence means the
				// top-level or favourites list.
				if (savedInstanceState.ContainsKey(STATE_MEASUREMENT_ID))
					_measurement = new SybeLor.Objects.Models.Measurement { Id = savedInstanceState.GetInt(STATE_MEASUREMENT_ID), Title = savedInstanceState.GetString(STATE_MEASUREMENT_TITLE) };
			}
			
			// The repository is scoped to the current culture, so the lists load in that language.
			_rep = new RepositoryMeasurement(LocalizationExtensions.CULTURE_ID);
		}
		
		/// <summary>
		/// Because this is async void, OnResume returns before the data arrives, and the adapter is
		/// created only after the await completes.
		/// </summary>
		public override async void OnResume()
		{
			base.OnResume();

            // Favourites take precedence over a parent measurement, and OnStart keeps the same
            // order so the title matches the list.
            if (this.loadFavorites)
            {
                _mList = await Favorites.GetMeasurementsMarkedAsFavorite(LocalizationExtensions.CULTURE_ID);
            }
            else if (_measurement != null)
            {
                _mList = await _rep.GetAllSubMeasurements(_measurement.Id);
            }
			else
			{
				_mList = await _rep.GetAllMainMeasurements();
			}
            
            // The favourites row is allowed only on the top-level list, where no parent is set.
            // The adapter also hides it in favourites mode or when there are no favourites.
            adapter = new MeasurementAdapter(this.Activity, _mList, loadFavorites, this._measurement == null);
            
            // While a search is shown, its results stay; clearing the search shows the new list.
            if (!isSearching)
                this.ListAdapter = adapter;
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			// The mode is always saved, while the parent is saved only when one exists; OnCreate
			// reads them back in the same way.
			outState.PutBoolean(STATE_FAVORITES, loadFavorites);
			if (_measurement != null)
			{
				outState.PutInt(STATE_MEASUREMENT_ID, _measurement.Id);
				outState.PutString(STATE_MEASUREMENT_TITLE, _measurement.Title);
			}
		}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.MeasurementFragment, container, false);
        }

		public override void OnStart()
		{
			base.OnStart();

            if (this.loadFavorites)
            {
                ActionBarHelper.SetActionBarTitle(this.Activity.ActionBar, GetString(Resource.String.MyFavorites));
            }
			else if (_measurement != null)
			{
				ActionBarHelper.SetActionBarTitle(this.Activity.ActionBar, _measurement.Title);
			}
			else
			{
				ActionBarHelper.SetActionBarTitle(this.Activity.ActionBar, base.GetString(Resource.String.menu_test_guide));
			}
			
			// This is paired with Main.showUpNav, which is called after a step pager opens.
			Main.hideUpNav();
		}
		
		protected override void OnAdapterListItemClick(ListView l, View v, int position, long id)
		{
			NavigateToMeasurement(position);
		}
		
		/// <summary>
		/// This is async so that a leaf measurement's properties finish loading before its pager is
		/// created.
		/// </summary>
		async private void NavigateToMeasurement(int position)
		{
            // if the user clicked the My Favorites row, link to a fragment with all fovorites.
            if (((MeasurementAdapter)this.Adapter).ShouldShowFavoritesRow && position == 0)
            {
                // With only loadFavorites named, C# picks the single-parameter constructor,
                // because that overload needs no default filled in for the measurement.
                TabMeasurement favorites = new TabMeasurement(loadFavorites: true);

                ((TrackedActivity)this.Activity).TrackPageView(string.Format("Measurements/{0}", "MyFavorites"));
                FragmentManager.BeginTransaction()
                       .Replace(Resource.Id.content_frame, favorites)
                       .AddToBackStack(null)
                       .Commit();
                return;
            }

			// When the favourites row takes index 0, rows shift down by one. For example, position
			// 3 reads _mList[2]. Without the row, position 3 reads _mList[3].
			var measurement = _mList[((MeasurementAdapter)this.Adapter).ShouldShowFavoritesRow ? position - 1 : position];
			// A measurement with children opens another list level; a leaf measurement opens the
			// step pager.
			if(measurement.HasSubMeasurements)
			{
				TabMeasurement tab = new TabMeasurement(measurement);

				((TrackedActivity)this.Activity).TrackPageView(string.Format("Measurements/{0}", measurement.Title));
				FragmentManager.BeginTransaction()
							.Replace(Resource.Id.content_frame, tab)
							.AddToBackStack(null)
							.Commit();
			}
			else
			{
				// The title is set before the await so it already shows while the properties load.
				ActionBarHelper.SetActionBarTitle(this.Activity.ActionBar, measurement.Title);
				
				var handler = new MeasurementHandler(LocalizationExtensions.CULTURE_ID, measurement.Id);
				// Properties must load before the pager is built and before GetTrackTitle reads
				// them.
				await handler.LoadProperties ();
				MeasurementStepPager stepPager = new MeasurementStepPager(handler);
				
				((TrackedActivity)this.Activity).TrackPageView(handler.GetTrackTitle());
				
				// Adding to the back stack lets Back return to this list, whose OnResume then
				// loads it again.
				FragmentManager.BeginTransaction()
							.Replace(Resource.Id.content_frame, stepPager)
							.AddToBackStack(null)
							.Commit();
				Main.showUpNav();
			}
		}
	}
}
