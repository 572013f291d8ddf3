/*
 * Draws the page circles and keeps them in step with a ViewPager. SetViewPager must come first: it
 * makes the indicator the pager's page listener and reads the current page, and OnDraw draws
 * nothing until then. Scroll and select events update the shared current page and call Invalidate,
 * which makes OnDraw redraw. Any other listener goes through SetOnPageChangeListener and gets
 * every event forwarded.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace SybeLor.Droid.Fragments.Measurement.ViewPageIndicator
{
    /// <summary>
    /// Row of circles under a ViewPager, one per page, the current page filled. It listens to the
    /// pager itself and passes every page event on to the listener it was given.
    /// </summary>
    public class CirclePageIndicator : View, ViewPager.IOnPageChangeListener
    {
        float _radius = 9f;
        Paint _paintPage;
        Paint _paintFill;
        ViewPager _viewPager;
        ViewPager.IOnPageChangeListener _listener;
        int _currentPage;
        bool _snap;

        public CirclePageIndicator(Context context) : this(context, null)
        {
        }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _paintPage = new Paint(PaintFlags.AntiAlias);
            _paintPage.SetStyle(Paint.Style.Stroke);
            _paintFill = new Paint(PaintFlags.AntiAlias);
            _paintFill.SetStyle(Paint.Style.Fill);
        }

        public void SetViewPager(ViewPager view)
        {
            _viewPager = view;
            // The pager keeps one listener set this way, so this takes the place of any earlier
            // one; that is why outside listeners are passed in through SetOnPageChangeListener.
            _viewPager.SetOnPageChangeListener(this);
            _currentPage = _viewPager.CurrentItem;
            Invalidate();
        }

        /// <summary>
        /// With snap the filled circle jumps to a page once it is selected instead of following the
        /// scroll.
        /// </summary>
        public void SetSnap(bool snap)
        {
            _snap = snap;
            Invalidate();
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener)
        {
            _listener = listener;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (_viewPager == null || _viewPager.Adapter == null) return;

            int count = _viewPager.Adapter.Count;
            // Each circle spans 2r with a gap of r, a pitch of 3r, so the row is (3·count − 1)·r
            // wide and is centred. For example, 3 pages, r 9 and width 200: row 72, left 64,
            // centres 73, 100 and 127.
            float left = (canvas.Width - (count * 3 - 1) * _radius) / 2;
            for (int i = 0; i < count; i++)
            {
                // The centre y is the radius, so the circles touch the top edge of the view.
                canvas.DrawCircle(left + i * 3 * _radius + _radius, _radius, _radius, i == _currentPage ? _paintFill : _paintPage);
            }
        }

        public void OnPageScrollStateChanged(int state)
        {
            if (_listener != null) _listener.OnPageScrollStateChanged(state);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            if (!_snap)
            {
                // Without snap the fill follows the scroll position, so it moves before the pager
                // settles on a page.
                _currentPage = position;
                Invalidate();
            }
            if (_listener != null) _listener.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        }

        public void OnPageSelected(int position)
        {
            _currentPage = position;
            Invalidate();
            if (_listener != null) _listener.OnPageSelected(position);
        }
    }
}
