/*
 * Shows a step's image in a container, decoded no wider than the screen needs, and opens the
 * ZoomImage activity for that step when tapped. ZoomImage and ImageViewWithZoom reuse the static
 * helpers for decoding, screen size and bitmap recycling. Remove recycles the bitmap, so it must
 * run only once the view is no longer drawn, as MeasurementDetail does when its view is destroyed.
 */
using System;
using System.IO;
using Android.App;
using SybeLor.Objects.Models;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using SybeLor.Objects.Interfaces;
using Android.Widget;
using SybeLor.BusinessLayer;
using SybeLor.BusinessLayer.Repositories;

namespace SybeLor.Droid
{
    class BlockImage : IRemovable
    {
        Context _context;
        int _stepId;
        ImageView _imageView;
        bool _isKnowledge;
        public BlockImage(Context context, MemoryStream sImg, int stepId,  ViewGroup container,bool isKnowledge=false)
        {
            LayoutInflater inflator = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService) ;
            var v = inflator.Inflate(Resource.Layout.measurement_block_image, null, true);
             _imageView = v.FindViewById<ImageView>(Resource.Id.contentImage);

            // The display width in pixels caps the decoded width, so large images are subsampled
            // rather than loaded in full.
            var size = getHardwareScreenSize();
            _imageView.SetImageBitmap(convertMemoryStreamToBitmap(sImg, size.X));
            _imageView.Click += HandleClick;
            _context = context;
            _stepId = stepId;
            _isKnowledge = isKnowledge;
            container.AddView(v); 
        }

        /// <summary>
        /// The context must be an Activity or the cast below fails; the step id and knowledge flag
        /// let ZoomImage reload the same image from its repository.
        /// </summary>
        void HandleClick(object sender,EventArgs e)
        {
            var newActivity = new Intent(_context, typeof(ZoomImage));
            newActivity.PutExtra(ZoomImage.EXTRA_STEP_ID, _stepId);
            newActivity.PutExtra(ZoomImage.EXTRA_STEP_ISKNOW, _isKnowledge);
            ((Activity)_context).StartActivityForResult(newActivity, 0);
        }

        /// <summary>
        /// returns the scaled bitmap (by the width specified)
        /// </summary>
        /// <param name="sImg"></param>
        /// <param name="width">-1 keeps original size</param>
        /// <returns></returns>
        public static Bitmap convertMemoryStreamToBitmap(MemoryStream sImg, int width = -1)
        {
            try
             {
                BitmapFactory.Options options = new BitmapFactory.Options();
                // The first pass reads only the dimensions into options and allocates no pixels.
                options.InJustDecodeBounds = true;
                BitmapFactory.DecodeStream(sImg, null, options);

                var imageWidth = options.OutWidth;

                int scale = 1;
                if (width != -1)
                {
                    // Integer division, never below 1: a 2000-pixel image for a 720-pixel target
                    // gives 2, so the decoder keeps about every second pixel each way; a 600-pixel
                    // image gives 0, raised to 1.
                    scale = imageWidth / width;
                    scale = Math.Max(scale, 1);
                }
                    // The bounds pass consumed the stream, so it is rewound before the real
                    // decode, and again afterwards so the caller can read it from the start.
                    sImg.Seek(0, SeekOrigin.Begin);
                    options.InSampleSize = scale;
                    options.InJustDecodeBounds = false;
                    var bitmap = BitmapFactory.DecodeStream(sImg, null, options);
                    sImg.Seek(0, SeekOrigin.Begin);
                    return bitmap;
                
                
            }
            catch (Exception ex)
            {
                // Any decode failure is reported to both error handlers and the method returns
                // null, so callers must check the result.
                ServiceLocator.Instance.Resolve<Objects.Interfaces.IGoogleAnalyticsErrorHandler>().HandleError(ex);
                ServiceLocator.Instance.Resolve<Objects.Interfaces.IXamarinInsightsErrorHandler>().HandleError(ex);
            }
            return null;
        }

        public static Point getHardwareScreenSize()
        {
           Point dispSize = new Point();

           var windowManager = Android.Runtime.Extensions.JavaCast<Android.Views.IWindowManager>(Android.App.Application.Context.GetSystemService(Android.App.Application.WindowService));

           windowManager.DefaultDisplay.GetSize(dispSize);

           return dispSize;
        }

        public void Remove()
        {
            recycleBitmapFromImageView(_imageView);
        }

        /// <summary>
        /// Recycles only when the drawable is exactly a BitmapDrawable, not a subclass; a null
        /// view, drawable or bitmap does nothing.
        /// </summary>
        public static void recycleBitmapFromImageView(ImageView vw)
        {
            if (vw != null)
            {
                Drawable d = vw.Drawable;

                if (d != null && d.GetType() == typeof(BitmapDrawable))
                {
                    BitmapDrawable bd = (BitmapDrawable)d;
                    if (bd.Bitmap != null)
                    {
                        bd.Bitmap.Recycle();
                    }
                }
            }
        }
    }
}
