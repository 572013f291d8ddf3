/*
 * Lets a list screen switch between its own content and search results. Subclasses supply the
 * normal adapter and click handling. Typing in the action bar search view calls QueryTextChange,
 * which swaps ListAdapter to a shared results adapter and starts a search; the results arrive
 * through the SearchCompleted event. The isSearching flag decides both which adapter is shown and
 * which click handler runs. A tapped result is resolved by its type and opens a detail fragment in
 * content_frame on the back stack. The last query text is kept so the search view can be restored
 * when the options menu is created again.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using SybeLor.BusinessLayer.Handlers;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Fragments.Measurement;
using SybeLor.Objects.Models;
using SybeLor.BusinessLayer.BusinessLayer;

namespace SybeLor.Droid.Fragments.Search
{
	public abstract class SearchListFragment : ListFragment
	{
		private RepositoryMeasurement repositoryMeasurement;
		private SearchResultsAdapter searchResultsAdapter;
		private SearchViewModel searchViewModel;
		/// <summary>
		/// True while a non-empty query is active; it must match the adapter in ListAdapter,
		/// because the search click path casts ListAdapter to SearchResultsAdapter.
		/// </summary>
		protected bool isSearching;
		private string query;

		protected SearchListFragment()
		{
			repositoryMeasurement = new RepositoryMeasurement(LocalizationExtensions.CULTURE_ID);
		}

		abstract protected BaseAdapter Adapter { get; }

		abstract protected void OnAdapterListItemClick(ListView l, View v, int position, long id);

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			this.SetHasOptionsMenu(true);

			// OnCreate must run before QueryTextChange, which uses the view model and results
			// adapter created here.
			isSearching = false;

			searchViewModel = new SearchViewModel(LocalizationExtensions.CULTURE_ID);
			searchViewModel.SearchCompleted += HandleSearchCompleted;

			searchResultsAdapter = new SearchResultsAdapter();
		}

		void HandleSearchCompleted(object sender, SearchCompletedEventArgs e)
		{
			searchResultsAdapter.ItemsSource = e.Results;
		}

		public void QueryTextChange(string query)
		{
			// Clearing the query brings back the subclass adapter; the old results stay in
			// searchResultsAdapter until the next search.
			if (string.IsNullOrEmpty(query))
			{
				ListAdapter = Adapter;
				isSearching = false;
			}
			else 
			{
				isSearching = true;
				// The adapter is attached before the search starts, so results filled in by
				// HandleSearchCompleted appear without another swap.
				ListAdapter = searchResultsAdapter;
				searchViewModel.Search(query);
			}
		}

		public sealed override void OnListItemClick(ListView l, View v, int position, long id)
		{
			if (isSearching)
			{
				OnSearchListItemClick(l, v, position, id);
			}
			else 
			{
				OnAdapterListItemClick(l, v, position, id);
			}
		}

		protected void OnSearchListItemClick(ListView l, View v, int position, long id) {
			var searchResultItem = ((SearchResultsAdapter)ListAdapter).GetSearchResultItem(position);

			// Null items and items of any other type are ignored.
			if (searchResultItem != null) {

				if (searchResultItem.Type == SybeLor.Objects.Enums.SearchResultItemType.Knowledge) {
					OnKnowledgeListItemClick(searchResultItem);
				} else if (searchResultItem.Type == SybeLor.Objects.Enums.SearchResultItemType.Measurement) {
					OnMeasurementListItemClick(searchResultItem);
				}
			}
		}

		private async void OnKnowledgeListItemClick(SearchResultItem searchResultItem)
		{
			KnowledgeHandler knowledgeHandler = new KnowledgeHandler (LocalizationExtensions.CULTURE_ID, searchResultItem.Id, Activity.GetString (Resource.String.splash_loading));
			await knowledgeHandler.LoadKnowledge ();

			MeasurementDetail df = new MeasurementDetail (searchResultItem.Id, 1, knowledgeHandler.GetTrackTitle(), true);

			ActionBarHelper.SetActionBarTitle (Activity.ActionBar, searchResultItem.Title);
			Classes.Analytics.Tracker.TrackPageView (knowledgeHandler.GetTrackTitle());

			// Replacing content_frame and adding the transaction to the back stack lets Back
			// return to the list.
			Activity.FragmentManager.BeginTransaction()
				.Replace(Resource.Id.content_frame, df)
				.AddToBackStack(null)
				.Commit ();

			Main.showUpNav ();
		}

		private async void OnMeasurementListItemClick(SearchResultItem searchResultItem)
		{
			SybeLor.Objects.Models.Measurement m = await repositoryMeasurement.GetMeasurementAsync(searchResultItem.Id);

			// Only the branch without sub-measurements sets the action bar title and calls
			// Main.showUpNav.
			if (m.HasSubMeasurements) {

				TabMeasurement tmDetail = new TabMeasurement(m, false);

				((TrackedActivity)Activity).TrackPageView("Measurements/" + m.Title);

				FragmentManager.BeginTransaction()
					.Replace(Resource.Id.content_frame, tmDetail)
					.AddToBackStack(null)
					.Commit();

			} else {

				ActionBarHelper.SetActionBarTitle (Activity.ActionBar, m.Title);

				MeasurementHandler mHandler = new MeasurementHandler(LocalizationExtensions.CULTURE_ID, m.Id);
				await mHandler.LoadProperties();

				MeasurementStepPager msPager = new MeasurementStepPager(mHandler);

				((TrackedActivity)Activity).TrackPageView(mHandler.GetTrackTitle());
				FragmentManager.BeginTransaction()
					.Replace(Resource.Id.content_frame, msPager)
					.AddToBackStack(null)
					.Commit();

				Main.showUpNav();
			}
		}


		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);

			inflater.Inflate(Resource.Menu.main, menu);

			SearchManager searchManager = (SearchManager)Activity.GetSystemService (Context.SearchService);
			SearchView searchView = (SearchView)menu.FindItem (Resource.Id.search).ActionView;
			global::Android.App.SearchableInfo searchInfo = searchManager.GetSearchableInfo (Activity.ComponentName);
			searchView.SetSearchableInfo (searchInfo);
			searchView.SubmitButtonEnabled = false;

			var itemSearch = menu.FindItem (Resource.Id.search);

			// When the menu is rebuilt during a search, the search view is expanded and refilled
			// with the saved query. The change listener is attached only after this, so the refill
			// does not reach that lambda.
			if (isSearching) {
				itemSearch.ExpandActionView ();
				((SearchView)itemSearch.ActionView).SetQuery (query, true);
			}

			searchView.QueryTextChange += (object sender, global::Android.Widget.SearchView.QueryTextChangeEventArgs e) =>  {
				// Saving the text here is what lets a rebuilt menu restore it.
				query = e.NewText;
				this.QueryTextChange(e.NewText);
			};
		}
	}
}
