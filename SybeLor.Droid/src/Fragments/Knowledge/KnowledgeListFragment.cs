using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using SybeLor.Objects.Models;
using SybeLor.BusinessLayer.Repositories;
using Android.App;
using SybeLor.Droid.Fragments.Measurement;
using SybeLor.BusinessLayer.Handlers;
using Android.Graphics;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Fragments.Search;

namespace SybeLor.Droid.Fragments.Knowledge
{
    /// <summary>
    /// Lists the articles of one category and opens a chosen article as a detail fragment.
    /// </summary>
    public class KnowledgeListFragment : SearchListFragment
    {
        KnowledgeCategory category;
        List<SybeLor.Objects.Models.Knowledge> knowledgeArticles;
        RepositoryKnowledge repositoryKnowledge;
        BaseAdapter adapter;

        const string STATE_CATEGORY_ID = "categoryId";
        const string STATE_CATEGORY_NAME = "categoryName";

        public KnowledgeListFragment() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="k"></param>
        public KnowledgeListFragment(KnowledgeCategory k)
        {
            // The category is held in a field; OnSaveInstanceState carries it across recreation,
            // since the parameterless constructor is the one Android calls.
            category = k;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt(STATE_CATEGORY_ID, category.id);
            outState.PutString(STATE_CATEGORY_NAME, category.Name);
        }

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="savedInstanceState"></param>
        public async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (savedInstanceState != null)
                category = new KnowledgeCategory { id = savedInstanceState.GetInt(STATE_CATEGORY_ID), Name = savedInstanceState.GetString(STATE_CATEGORY_NAME) };
            repositoryKnowledge = new RepositoryKnowledge(LocalizationExtensions.CULTURE_ID);

            // The adapter is set only after the load finishes; until then the list has no adapter
            // and Adapter returns null.
            knowledgeArticles = await repositoryKnowledge.GetAllKnowledgeForCategory(category.id);

            adapter = new KnowledgeAdapter(Activity, knowledgeArticles);
            ListAdapter = adapter;
        }

        protected override BaseAdapter Adapter
        {
            get { return adapter; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate the layout for this fragment
            return inflater.Inflate(Resource.Layout.activity_knowledgelist, container, false);
        }

        public override void OnStart()
        {
            base.OnStart();
            // The title is reset on each start so returning from an article shows the category
            // name again.
            ActionBarHelper.SetActionBarTitle(Activity.ActionBar, category.Name);
            // The list is the top level of this flow, so the up arrow is hidden here and shown
            // again when an article opens.
            Main.hideUpNav();
        }

        /// <summary>
        /// When one of the knowledge articles is selected, display this knowledge article
        /// </summary>
        /// <param name="v"></param>
		protected override void OnAdapterListItemClick(ListView l, View v, int position, long id)
		{
            // Position indexes the same list the adapter was built from, so both stay aligned.
            Objects.Models.Knowledge k = knowledgeArticles[position];
            TrackedActivity act = (TrackedActivity)Activity;
            ShowKnowledgeFragment(k, act);
        }

        /// <summary>
        /// Function show a knowledge article
        /// </summary>
        /// <param name="knowledge"></param>
        /// <param name="trackedActivity"></param>
        public async static void ShowKnowledgeFragment(SybeLor.Objects.Models.Knowledge knowledge, TrackedActivity trackedActivity)
        {
            // The handler loads the article in the current interface language before any step can
            // be read.
            KnowledgeHandler handler = new KnowledgeHandler(LocalizationExtensions.CULTURE_ID, knowledge.id, trackedActivity.GetString(Resource.String.screenname_classsession));
            await handler.LoadKnowledge();

            // Articles are shown from step 1; the detail fragment is built for that step with
            // dropdown sections.
            MeasurementDetail detail = new MeasurementDetail(knowledge.id, step: 1, title: handler.GetTrackTitle(),isKnowledge: true);
            ActionBarHelper.SetActionBarTitle(trackedActivity.ActionBar, knowledge.Title);

            //track the measurement this is the kb part of the fragment
            // Records one page view per opening, under the handler's track title.
            trackedActivity.TrackPageView(handler.GetTrackTitle());
           
            // Added to the back stack so the replaced list can come back.
            trackedActivity.FragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, detail).AddToBackStack(null).Commit();
            Main.showUpNav();                   
        }
    }
}
