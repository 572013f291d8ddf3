/*
 * ImageView that lets the user drag the image with one finger and pinch to zoom it. Each touch
 * event goes first to a ScaleGestureDetector whose listener updates the zoom factor. OnTouchEvent
 * then adds to a pan offset, following the tracked pointer when no pinch is in progress and the
 * pinch's focus point while one is. OnDraw clamps that offset to the zoomed image's overflow and
 * applies translation and scale about the view's centre, and SetImageBitmap sets the zoom ceiling
 * from the bitmap's size against the screen.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Graphics;

namespace SybeLor.Droid
{
    public class ImageViewWithZoom : ImageView
    {
        /// <summary>
        /// Marks that no pointer is being tracked.
        /// </summary>
        static int INVALID_POINTER_ID = -1;
        /// <summary>
        /// Static, so the nested listener can write it without a reference to the view; one value
        /// is shared by every instance and outlives each one.
        /// </summary>
        static float mScaleFactor = 1.0f;
        /// <summary>
        /// Pan offset in pixels, applied by OnDraw as a translation and clamped there.
        /// </summary>
        private float mPosX;
        private float mPosY;

        private float mLastTouchX;
        private float mLastTouchY;
        private float mLastGestureX;
        private float mLastGestureY;

        private ScaleGestureDetector mScaleDetector;
        int mActivePointerId = INVALID_POINTER_ID;
        ScaleListener _listener;

        public ImageViewWithZoom(Context context) : base(context)
        {
            initDetector(context);
        }

        public ImageViewWithZoom(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            initDetector(context);
        }

        public ImageViewWithZoom(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            initDetector(context);
        }

        private void initDetector(Context c)
        {
             _listener = new ScaleListener();
            mScaleDetector = new ScaleGestureDetector(c, _listener);
        }

        public override void SetImageBitmap(Bitmap bm)
        {
            base.SetImageBitmap(bm);

            var size = BlockImage.getHardwareScreenSize();
            // The ceiling is the bitmap's longer side over the screen's shorter side, truncated to
            // one decimal: a 3000x2000 bitmap on a 1080x1920 screen gives 30000 / 1080 = 27.7,
            // truncated to 27, so 2.7; a bitmap no larger than the screen gives 1, which allows no
            // zoom.
            var s = (float)Math.Truncate((Math.Max(bm.Width, bm.Height) *10d) / (Math.Min(size.X, size.Y)))/10;
            s = Math.Max(1f, s);
            _listener.maxScale = s;
        }

        int _margin = 10;
        public override bool OnTouchEvent(MotionEvent e)
        {
            // Find the deltax and deltay of the pinch

            mScaleDetector.OnTouchEvent(e);
            
            // The detector has already seen this event, so IsInProgress in each case reflects it.
            switch (e.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    {
                        if (!mScaleDetector.IsInProgress)
                        {
                            mLastTouchX = e.GetX();
                            mLastTouchY = e.GetY();
                            mActivePointerId = e.GetPointerId(0);
                        }
                        break;
                    }
                case MotionEventActions.PointerDown:
                    {
                        // Taken whether or not scaling has begun yet, so the first scaling move
                        // pans from here and not from an older gesture.
                        mLastGestureX = mScaleDetector.FocusX;
                        mLastGestureY = mScaleDetector.FocusY;
                        break;
                    }
                case MotionEventActions.Move:
                    {

                        if (!mScaleDetector.IsInProgress)
                        {
                            // Looks up the tracked pointer's index, which can differ from its id
                            // once fingers have been added or lifted.
                            var pointerIndex = e.FindPointerIndex(mActivePointerId);
                            var x = e.GetX(pointerIndex);
                            var y = e.GetY(pointerIndex);
                            var dx = x - mLastTouchX;
                            float dy = y - mLastTouchY;

                            mPosX += dx;
                            mPosY += dy;

                            Invalidate();

                            mLastTouchX = x;
                            mLastTouchY = y;
                        }
                        else
                        {
                            var gx = mScaleDetector.FocusX;
                            var gy = mScaleDetector.FocusY;
                            var dx = gx - mLastGestureX;
                            var dy = gy - mLastGestureY;

                            mPosX += dx;
                            mPosY += dy;

                            Invalidate();

                            mLastGestureX = gx;
                            mLastGestureY = gy;
                        }
                        break;
                    }
                case MotionEventActions.Up:
                    {
                        mActivePointerId = INVALID_POINTER_ID;
                        break;
                    }

                // ========================
                // HANDLE MULTIPLE-FINGERS:
                // ========================
                case MotionEventActions.Cancel:
                    {
                        mActivePointerId = INVALID_POINTER_ID;
                        break;
                    }
                case MotionEventActions.PointerUp:
                    {
                        // Takes the lifted pointer's index from the action bits: for an action of
                        // 0x0106 the masked 0x0100 shifted right by 8 gives index 1.
                        var index = (int)(e.Action & MotionEventActions.PointerIndexMask) >> (int)MotionEventActions.PointerIndexShift;
                        var ptid = e.GetPointerId(index);

                        if (ptid == mActivePointerId)
                        {
                            // When the tracked finger lifts, tracking moves to another finger and
                            // the last position resets to it, so the next move does not make the
                            // image jump.
                            var newIndex = (index == 0) ? 1 : 0;
                            mLastTouchX = e.GetX(newIndex);
                            mLastTouchY = e.GetY(newIndex);
                            mActivePointerId = e.GetPointerId(newIndex);
                        }
                        else
                        {
                            var tempActivePointerIndex = e.FindPointerIndex(mActivePointerId);
                            mLastTouchX = e.GetX(tempActivePointerIndex);
                            mLastTouchY = e.GetY(tempActivePointerIndex);
                        }

                        break;
                    }
            }

            // Consumes every event, so the view keeps receiving the rest of a gesture after Down.
            return true;
        }

        protected override void OnDraw(Canvas canvas)
        {
            canvas.Save();

             // Allowed pan is half the extra size the zoom creates plus _margin: a 1000-pixel-wide
             // canvas at zoom 2 allows (2000 - 1000) / 2 + 10 = 510 pixels either way, and at zoom
             // 1 only 10.
             int xMargin = (int)(canvas.Width * mScaleFactor - canvas.Width) / 2 + _margin;
            int yMargin = (int)(canvas.Height * mScaleFactor - canvas.Height) / 2 + _margin;

            // The clamped value is written back, so dragging past the edge is dropped rather than
            // stored.
            if (mPosX > xMargin) mPosX = xMargin;
            if (mPosX < -xMargin) mPosX = -xMargin;
            if (mPosY > yMargin) mPosY = yMargin;
            if (mPosY < -yMargin) mPosY = -yMargin;

            // Translating before scaling keeps the offset in screen pixels while the zoom is about
            // the view's centre.
            canvas.Translate(mPosX, mPosY);
            if (mScaleDetector.IsInProgress)
            {
                canvas.Scale(mScaleFactor, mScaleFactor, canvas.Width / 2, canvas.Height / 2);
            }
            else
            {
                canvas.Scale(mScaleFactor, mScaleFactor, canvas.Width / 2, canvas.Height / 2);
            }

            base.OnDraw(canvas);
            canvas.Restore();
        }

        private class ScaleListener : ScaleGestureDetector.SimpleOnScaleGestureListener
        {
            /// <summary>
            /// Set per bitmap by SetImageBitmap; until then it is 1, which allows no zoom.
            /// </summary>
            public float maxScale = 1f;
            public override bool OnScale(ScaleGestureDetector detector)
            {
                // Multiplies in the detector's ratio for this event, then clamps between 1 and
                // maxScale, so the image never shrinks below its unzoomed size.
                ImageViewWithZoom.mScaleFactor *= detector.ScaleFactor;
                ImageViewWithZoom.mScaleFactor = Math.Max(1f, Math.Min(ImageViewWithZoom.mScaleFactor,maxScale ));
                return true;
            }
        }
    }
}
