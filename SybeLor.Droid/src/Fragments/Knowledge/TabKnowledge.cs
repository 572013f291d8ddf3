/*
 * Lists the knowledge categories, each row with its article count, and opens a category on a
 * click. OnCreate makes the repository once for the culture id. Every OnResume awaits the
 * categories, wraps them in a KnowledgeCategoryAdapter kept in the field that Adapter returns, and
 * puts it on the list only when isSearching is false. A click reads _categories at the row's
 * position, logs a page view named after the category and swaps a KnowledgeListFragment into
 * content_frame on the back stack.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Fragments.Search;
using SybeLor.Objects.Models;

namespace SybeLor.Droid.Fragments.Knowledge
{
    /// <summary>
    /// The Knowledge tab: lists the knowledge categories of the current culture with their article
    /// counts and opens the articles of a chosen category.
    /// </summary>
    public class TabKnowledge : SearchListFragment
    {
        private List<KnowledgeCategory> _categories;
        private RepositoryKnowledge _rep;
        private BaseAdapter adapter;

        protected override BaseAdapter Adapter
        {
            get { return adapter; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _rep = new RepositoryKnowledge(LocalizationExtensions.CULTURE_ID);
        }

        /// <summary>
        /// Reloaded on every resume, like TabMeasurement; until the first load finishes, Adapter is
        /// null.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();

            _categories = await _rep.GetAllKnowledgeCategories();
            adapter = new KnowledgeCategoryAdapter(Activity, _categories);
            // During a search the list keeps its current adapter, and the new one waits in the
            // adapter field.
            if (!isSearching)
                ListAdapter = adapter;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Knowledge, container, false);
        }

        public override void OnStart()
        {
            base.OnStart();
            ActionBarHelper.SetActionBarTitle(Activity.ActionBar, GetString(Resource.String.knowledge_tab));
            Main.hideUpNav();
        }

        protected override void OnAdapterListItemClick(ListView l, View v, int position, long id)
        {
            // The position is used directly as an index into _categories, which matches a row only
            // while the list shows the adapter built over this same list.
            KnowledgeCategory category = _categories[position];
            ((TrackedActivity)Activity).TrackPageView(string.Format("Knowledge/{0}", category.Name));
            // AddToBackStack lets Back bring this tab back, and it then resumes and reloads the
            // categories.
            FragmentManager.BeginTransaction()
                .Replace(Resource.Id.content_frame, new KnowledgeListFragment(category))
                .AddToBackStack(null)
                .Commit();
        }

        /// <summary>
        /// One row a category: its name and the number of its articles.
        /// </summary>
        class KnowledgeCategoryAdapter : ArrayAdapter<KnowledgeCategory>
        {
            private Activity activity;
            private List<KnowledgeCategory> categories;

            /// <summary>
            /// SimpleListItem1 only satisfies the base constructor, because GetView inflates
            /// CustomRowLayout itself.
            /// </summary>
            public KnowledgeCategoryAdapter(Activity a, List<KnowledgeCategory> lc) : base(a, Android.Resource.Layout.SimpleListItem1, lc)
            {
                activity = a;
                categories = lc;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A recycled row still holds the previous category's text and count, so both
                // fields are always overwritten below.
                View view = convertView ?? activity.LayoutInflater.Inflate(Resource.Layout.CustomRowLayout, parent, false);

                TextView title = view.FindViewById<TextView>(Resource.Id.rowTitle);
                title.Text = categories[position].Name;
                title.Typeface = MainHelper.FONT_BOTON_MEDIUM;

                TextView count = view.FindViewById<TextView>(Resource.Id.rowCount);
                count.Text = categories[position].CountItems.ToString();
                count.Typeface = MainHelper.FONT_BOTON_MEDIUM;

                return view;
            }
        }
    }
}
