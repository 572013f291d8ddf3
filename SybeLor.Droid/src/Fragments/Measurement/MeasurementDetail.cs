/*
 * Fragment that shows the content blocks of one measurement step, or of a knowledge item, in a
 * scrolling list. The target comes from the constructor or from the saved bundle; OnCreate loads
 * the blocks once, OnCreateView renders each by its category, and OnDestroyView recycles the image
 * bitmaps gathered in the disposables list. Because the instance is retained, the loaded blocks
 * survive configuration changes and only the views are rebuilt.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using SybeLor.BusinessLayer.Handlers;
using SybeLor.Objects.Interfaces;
using SybeLor.Objects.Models;

namespace SybeLor.Droid.Fragments.Measurement
{
    public class MeasurementDetail : Fragment, IRemovable
    {
        ScrollView _scrollView;

        List<SybeLor.Objects.Models.MeasurementStep> _blocks;
        string _title;
		int _id;
        int _step;
        bool _isKnowledge;
		
        /// <summary>
        /// Bundle keys for the four values that pick what to show; they must match between
        /// OnSaveInstanceState and RestoreState.
        /// </summary>
        string STATE_TITLE = "title";
		string STATE_ID = "id";
        string STATE_STEP = "step";
        string STATE_KNOWLEDGE = "knowledge";

        /// <summary>
        /// Holds only image blocks, since BlockGeneric returns nothing else; text, titles, buttons
        /// and PDF blocks are not tracked.
        /// </summary>
        public List<IRemovable> disposables = new List<IRemovable>(); // used for removable blocks

        public MeasurementDetail() : base() { }

        public MeasurementDetail(int measurementId, int step, string title, bool isKnowledge)
        {
            _title = title;
            _isKnowledge = isKnowledge;
            _step = step;
            _id = measurementId;
        }
        /// <summary>
        /// Blocks the calling thread until the handler has loaded its data, then takes the blocks
        /// of the requested step.
        /// </summary>
        private void loadBlocks()
        {
            
            if (_isKnowledge == true)
            {
                var kh = new KnowledgeHandler(Classes.LocalizationExtensions.CULTURE_ID, _id, GetString(Resource.String.knowledge_default_step_name));
                System.Threading.Tasks.Task.Run(async () => { await kh.LoadKnowledge(); }).Wait();
                _blocks = kh.GetAllContentBlocksForStep(1);  //knowledge always has only 1 step
            }
            else
            {
                var mh = new MeasurementHandler(Classes.LocalizationExtensions.CULTURE_ID, _id);
                System.Threading.Tasks.Task.Run(async () => { await mh.LoadProperties(); }).Wait();
                _blocks = mh.GetAllContentBlocksForStep(_step);
            }
           
        }
        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString(STATE_TITLE, _title);
            outState.PutInt(STATE_ID, _id);
            outState.PutInt(STATE_STEP, _step);
            outState.PutBoolean(STATE_KNOWLEDGE, _isKnowledge);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Retaining keeps the loaded blocks across rotation, so the blocking load is not
            // repeated; RestoreState must run before loadBlocks so a recreated fragment loads the
            // right item.
            RetainInstance = true;
            RestoreState(savedInstanceState);
            loadBlocks();

            if (_isKnowledge == true)
            {
                // Only knowledge views get options-menu callbacks, which OnOptionsItemSelected
                // turns into a back navigation.
                SetHasOptionsMenu(true);
            }
        }
        public void RestoreState(Bundle savedInstanceState)
        {
            // A null bundle, as on first creation, leaves the constructor's values in place.
            if (savedInstanceState != null)
            {
                _title = savedInstanceState.GetString(STATE_TITLE);
                _id = savedInstanceState.GetInt(STATE_ID);
                _step = savedInstanceState.GetInt(STATE_STEP);
                _isKnowledge = savedInstanceState.GetBoolean(STATE_KNOWLEDGE);
            }

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.measurement_detail, null, true);
            // Restored again because the view can be rebuilt with a new bundle; this does not
            // reload the blocks.
            RestoreState(savedInstanceState);

            LinearLayout blockContainer = v.FindViewById<LinearLayout>(Resource.Id.blockContainer);
            _scrollView= v.FindViewById<ScrollView>(Resource.Id.blockScrollView);

            // load up blocks
            if (_blocks != null)
            {
                foreach (var b in _blocks)
                {
                    DisplayBlock(blockContainer, b);
                }
            }

            return v;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            Remove();
        }

       

        /// <summary>
        /// Chooses the layout by category: Norms gets a title, a key/value row and the generic
        /// content; the hideable categories put the generic content inside a toggle section headed
        /// by the block title; Summary and Introduction get a plain title and the content; PDF puts
        /// a PDF block into a toggle section. Any other category adds nothing.
        /// </summary>
        public void DisplayBlock(ViewGroup container, MeasurementStep block)
        {
            switch (block.TextCategory)
            {
                case Objects.Enums.StepCategory.Norms: //2
                    {
                        new BlockTitle(Activity, container, block.Title);
                        new BlockResult(Activity, block, container);
                        disposables.AddRange(BlockGeneric.AddGenericBlockToContainer(Activity, container, block));
                        break;
                    }
                case Objects.Enums.StepCategory.RecommendedInstruments: //1      
                case Objects.Enums.StepCategory.InDetail: //4
                case Objects.Enums.StepCategory.Caution: //6
                case Objects.Enums.StepCategory.Warning: //7
                case Objects.Enums.StepCategory.Note: //8
                    //All hideable sections
                    var hideableSection = new BlockToggleSection(Activity, block.Title, container, _scrollView);
                    disposables.AddRange(BlockGeneric.AddGenericBlockToContainer(Activity, hideableSection.container, block));
                    break;
                case Objects.Enums.StepCategory.Summary: //3  
                case Objects.Enums.StepCategory.Introduction: //5
                    new BlockTitle(Activity, container, block.Title);
                    disposables.AddRange(BlockGeneric.AddGenericBlockToContainer(Activity, container, block));
                    break;
                case Objects.Enums.StepCategory.PDF:
                    var hidePdf = new BlockToggleSection(Activity, block.Title, container, _scrollView, true);
                    // The hosting activity must be a TrackedActivity for this cast to succeed.
                    new BlockPDF((TrackedActivity)Activity, block.PdfItems, hidePdf.container);
                    break;
            }
        }

        /// <summary>
        /// Clearing the list after recycling makes a second call do nothing and lets the next
        /// OnCreateView start with an empty list.
        /// </summary>
        public void Remove()
        {
            foreach (var d in disposables)
            {
                d.Remove();
            }
            disposables.Clear();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any menu item, including the home button, pops this fragment off the back stack.
            FragmentManager.PopBackStack();
            return true;
        }
    }

   

}
