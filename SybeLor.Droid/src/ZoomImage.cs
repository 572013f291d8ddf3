/*
 * Activity that shows one step's image, decoded at full size, in a zoomable view. The step id and
 * knowledge flag come from the intent extras on first creation and from the saved bundle when
 * recreated, and they choose the knowledge or the measurement repository for the lookup. Rotation
 * does not recreate the activity: the action bar is hidden in landscape and shown in portrait. The
 * bitmap is recycled when the activity is destroyed.
 */
using System;
using System.Linq;
using Android.Runtime;
using Android.Content;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.IO;
using SybeLor.Objects.Interfaces;
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Droid.Classes;
using System.Diagnostics;
using Android.Graphics;
using SybeLor.Objects.Models;

namespace SybeLor.Droid
{
    [Activity(Label ="", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ZoomImage : Activity
    {
        ImageViewWithZoom _imgVw;
        /// <summary>
        /// Extra keys, also reused as the bundle keys for saved state.
        /// </summary>
        public const string EXTRA_STEP_ID = "s_id";
        public const string EXTRA_STEP_ISKNOW = "is_know";

        int _sid;
        bool _isKnowledge;

        /// <summary>
        /// As an async void override, this returns to the framework at the first await; the bitmap
        /// and the action bar settings are applied only when the lookup completes.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_zoom_image);
           
            // restore state from bundle
            if (savedInstanceState == null)
            {
                 // A missing extra gives id 0 and a measurement lookup.
                 _sid = Intent.GetIntExtra(EXTRA_STEP_ID, 0);
                 _isKnowledge = Intent.GetBooleanExtra(EXTRA_STEP_ISKNOW, false);
            }
            else
            {
                 _sid = savedInstanceState.GetInt(EXTRA_STEP_ID);
                 _isKnowledge = savedInstanceState.GetBoolean(EXTRA_STEP_ISKNOW);
            }

            MeasurementStep ms;
            if (_isKnowledge == true)
            {
                var rk = new RepositoryKnowledge(LocalizationExtensions.CULTURE_ID);
                ms = await rk.GetKnowledgeStep(_sid);
            }
            else
            {
               
                var r = new RepositoryMeasurement(LocalizationExtensions.CULTURE_ID);
              ms =  await r.GetMeasurementStep(_sid);
            }

           
            // load bitmap
            if (ms != null)
            {
                // No target width is passed, so the image is decoded without subsampling.
                var bmp = BlockImage.convertMemoryStreamToBitmap(new MemoryStream(ms.Image));
                // If the step or the bitmap is missing, no image is set and _imgVw stays null,
                // which the recycle in OnDestroy tolerates.
                if (bmp != null)
                {
                    _imgVw = FindViewById<ImageViewWithZoom>(Resource.Id.imgViewZoom);
                    _imgVw.SetImageBitmap(bmp);
                }
            }
            ActionBar.SetHomeButtonEnabled(false);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt(EXTRA_STEP_ID, _sid);
            outState.PutBoolean(EXTRA_STEP_ISKNOW, _isKnowledge);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            BlockImage.recycleBitmapFromImageView(_imgVw);
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                ActionBar.Hide();

            }

            else if (newConfig.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                ActionBar.Show();
            }
        }

    }
}
