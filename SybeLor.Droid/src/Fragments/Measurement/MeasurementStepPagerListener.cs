/*
 * Tracks whether the last page is selected, keeps the overview menu item enabled only before it,
 * and reports each selected page as an analytics page view. The constructor calls
 * OnPageSelected(0) so the flag is set and the first page is logged before any swipe.
 */
using System;
using Android.Support.V4.View;
using Android.Views;
using Java.Lang;
namespace SybeLor.Droid.Fragments.Measurement
{
	public class MeasurementStepPagerListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
	{
		public bool isLastPage;
		private int _maxPages;
		private string _trackTitle;
		private TrackedActivity _activity;
		public IMenuItem menuItem;

		public MeasurementStepPagerListener(int maxPages, string tracktitle, TrackedActivity a)
		{
			_maxPages = maxPages;
			_trackTitle = tracktitle;
			_activity = a;
			OnPageSelected (0);
		}

		public void OnPageScrollStateChanged (int state)
		{

		}

		public void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels)
		{
			
		}

		public void OnPageSelected (int position)
		{
			isLastPage = position == _maxPages - 1;
			if (menuItem != null) 
			{
				menuItem.SetEnabled (!isLastPage);
			}

			// track analytics
			string title = _trackTitle;
			// With 3 pages, positions 0 and 1 log "title/1" and "title/2", and position 2 logs
			// "title/last".
			if (position + 1 >= _maxPages) 
			{
				title += "/last";
			} 
			else 
			{
				title = title + "/" + (position + 1);
			}
			_activity.TrackPageView (title);

		}
	}
}
