using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Content.PM;
using Android.Widget;
using SybeLor.BusinessLayer.Handlers;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects.Models;
using SybeLor.Droid.Classes;
using SybeLor.Droid.Fragments.Knowledge;

namespace SybeLor.Droid
{
    /// <summary>
    /// Inflates a button into a content block that opens the knowledge article with the given id in
    /// a new KnowledgeActivity.
    /// </summary>
    internal class ReadMoreButton
    {
        View _vw;
        Button _btn;
        Context _context;
        int _knowledgeId;

        public ReadMoreButton(Context context, ViewGroup vg, int knowledgeId)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // Attaching to the root adds the button directly to vg, so callers need not add it
            // themselves.
            _vw = inflater.Inflate(Resource.Layout.blocktext_content_button, vg, true);
            _btn = _vw.FindViewById<Button>(Resource.Id.blockcontent_btn);
            _btn.Click += HandleClick;
            _btn.Tag = knowledgeId;
            _knowledgeId = knowledgeId;
            _context = context;
        }

        void HandleClick(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // Compares the boxed tags by reference; the sender is only ever this button, so the
            // check holds when the click comes from it.
            if (b.Tag == _btn.Tag)
            {
                Intent intent = new Intent(_context, typeof(KnowledgeActivity));
                intent.PutExtra(KnowledgeActivity.EXTRA_KNOWLEDGE_ID, _knowledgeId);
                ((Activity)_context).StartActivityForResult(intent, 0);
            }
        }
    }

    /// <summary>
    /// Displays a single knowledge article
    /// </summary>
    [Activity (Label = "KnowledgeActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class KnowledgeActivity : TrackedActivity
	{
        /// <summary>
        /// Extra to pass knowledge id to KnowledgeActivity
        /// </summary>
        public const string EXTRA_KNOWLEDGE_ID = "kid";

        /// <summary>
        /// Knowledge article id, read from Intent extra
        /// </summary>
        private int _knowledgeId;

        /// <summary>
        /// Knowledge article, loaded from the repository
        /// </summary>
        private Knowledge _knowledge;

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.fragment_generic_container);
            // After recreation the id comes from the saved bundle rather than the launching
            // intent; a missing extra yields 0.
            if (savedInstanceState == null)
                _knowledgeId = Intent.GetIntExtra(EXTRA_KNOWLEDGE_ID, 0);
            else
                _knowledgeId = savedInstanceState.GetInt(EXTRA_KNOWLEDGE_ID);

            RepositoryKnowledge repository = new RepositoryKnowledge(LocalizationExtensions.CULTURE_ID);
            // The await returns control before the article is loaded, so OnStart can run while
            // _knowledge is still null; the article is then shown here once it has loaded.
            _knowledge = await repository.GetKnowledge(_knowledgeId);
            KnowledgeListFragment.ShowKnowledgeFragment(_knowledge, this);

            // The home button itself stays disabled while the up arrow shows; any menu item closes
            // the screen.
            ActionBar.SetHomeButtonEnabled(false);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetDisplayShowCustomEnabled(true);
        }

        /// <summary>
        /// If we press back, close the activity
        /// </summary>
        public override void OnBackPressed ()
        {
            // Finishes instead of popping the fragment back stack, so the whole article screen
            // closes at once.
            Finish ();
        }
        

        /// <summary>
        /// Every menu item, including the up arrow, closes the activity.
        /// </summary>
        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            Finish ();
            return true;
        }

        /// <summary>
        /// Saved the state of the page
        /// </summary>
        /// <param name="outState"></param>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Keeps the id across recreation so OnCreate can reload the same article.
            outState.PutInt(EXTRA_KNOWLEDGE_ID, _knowledgeId);
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// When starting, replace to knowledge article fragment
        /// </summary>
        protected override void OnStart()
        {
            // The article fragment is shown on every start, not only the first.
            base.OnStart();

            // Replace with our fragment, once the article has loaded.
            if (_knowledge != null)
                KnowledgeListFragment.ShowKnowledgeFragment(_knowledge, this);
        }
	}
}
