// Stand-in for Android.Support v4 (NotificationCompat, ActionBarDrawerToggle, DrawerLayout, ViewPager)
// and v13 (FragmentStatePagerAdapter) as SybeLor.Droid calls them.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            public Builder(Context context) { }

            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            /// <summary>
            /// Unlike the real builder, which stores the small icon on the notification it builds,
            /// this stub only checks that the drawable exists and does not record the icon.
            /// </summary>
            public Builder SetSmallIcon(int icon) { AndroidHost.RequireDrawable(icon); return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            /// <summary>
            /// Each call returns the same Notification instance that the setters changed. The real
            /// builder creates a new Notification on every Build.
            /// </summary>
            public Notification Build() { return n; }
        }
    }

    /// <summary>The home button opens and closes the drawer while its indicator shows.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, V4.Widget.DrawerLayout.IDrawerListener
    {
        readonly Activity activity;
        readonly V4.Widget.DrawerLayout drawer;
        bool indicator = true;

        public ActionBarDrawerToggle(Activity activity, V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.activity = activity;
            drawer = drawerLayout;
            AndroidHost.RequireDrawable(drawerImageRes);
            // Both description strings are fetched and then dropped. The real toggle keeps them as
            // the home button's accessibility text for the open and closed states.
            AndroidHost.GetString(openDrawerContentDescRes);
            AndroidHost.GetString(closeDrawerContentDescRes);
        }

        public bool DrawerIndicatorEnabled
        {
            get { return indicator; }
            set { indicator = value; SyncState(); }
        }

        public void SyncState() { activity.ActionBar.HomeIndicator = indicator ? "drawer" : "up"; }

        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home || !indicator) return false;
            if (drawer.IsDrawerOpen(drawer.Drawer)) drawer.CloseDrawer(drawer.Drawer);
            else drawer.OpenDrawer(drawer.Drawer);
            return true;
        }

        /// <summary>
        /// These four callbacks are empty here. In the real toggle they move the drawer indicator
        /// as the drawer slides, opens and closes.
        /// </summary>
        public void OnDrawerOpened(Views.View drawerView) { }
        public void OnDrawerClosed(Views.View drawerView) { }
        public void OnDrawerSlide(Views.View drawerView, float slideOffset) { }
        public void OnDrawerStateChanged(int newState) { }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>Its first child is the content; the second, the drawer, shows only while open.</summary>
    public class DrawerLayout : ViewGroup
    {
        IDrawerListener listener;
        bool open;

        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal Views.View Drawer { get { return ChildCount > 1 ? GetChildAt(1) : null; } }

        public void SetDrawerListener(IDrawerListener l) { listener = l; }
        /// <summary>
        /// The argument is ignored, so this reports the one open flag for any view. The real
        /// DrawerLayout checks the given drawer view.
        /// </summary>
        public bool IsDrawerOpen(Views.View drawerView) { return open; }

        public void OpenDrawer(Views.View drawerView)
        {
            open = true;
            // The drawer is shown or hidden at once through Visibility and the listener hears only
            // opened or closed. The real layout slides the drawer and also reports slide and state
            // changes.
            drawerView.Visibility = ViewStates.Visible;
            if (listener != null) listener.OnDrawerOpened(drawerView);
        }

        public void CloseDrawer(Views.View drawerView)
        {
            open = false;
            drawerView.Visibility = ViewStates.Gone;
            if (listener != null) listener.OnDrawerClosed(drawerView);
        }

        public override void AddView(Views.View child)
        {
            base.AddView(child);
            if (ChildCount == 2) child.Visibility = ViewStates.Gone;
        }

        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerClosed(Views.View drawerView);
            void OnDrawerOpened(Views.View drawerView);
            void OnDrawerSlide(Views.View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue);
    }

    /// <summary>
    /// Shows one page at a time, filled on the main queue once the pager is laid out; CurrentItem
    /// is clamped to the pages there are.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        IOnPageChangeListener listener;
        int current;
        bool populated;
        Java.Lang.Object shown;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set { adapter = value; current = 0; populated = false; AndroidHost.Post(() => { if (!populated) Show(current); }); }
        }

        public int CurrentItem
        {
            get { return current; }
            set { Show(value); }
        }

        public void SetOnPageChangeListener(IOnPageChangeListener l) { listener = l; }

        void Show(int item)
        {
            if (adapter == null || adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (populated && item == current) return;
            bool first = !populated;
            if (shown != null) adapter.DestroyItem(this, current, shown);
            populated = true;
            current = item;
            // Only the current page is instantiated. The real ViewPager also keeps neighbouring
            // pages alive, one on each side by default.
            shown = adapter.InstantiateItem(this, item);
            if (!first && listener != null)
            {
                listener.OnPageScrollStateChanged(2);
                listener.OnPageSelected(item);
                listener.OnPageScrolled(item, 0f, 0);
                listener.OnPageScrollStateChanged(0);
            }
        }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}

namespace Android.Support.V13.App
{
    /// <summary>Adds each page's fragment into the pager through the given FragmentManager.</summary>
    public abstract class FragmentStatePagerAdapter : V4.View.PagerAdapter
    {
        readonly FragmentManager manager;

        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            // Each page is committed at once with CommitNow. The real adapter batches its
            // transactions until the pager finishes an update and saves fragment state when a page
            // is destroyed.
            manager.BeginTransaction().Add(container.Id, fragment).CommitNow();
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            manager.BeginTransaction().Remove((Fragment)objectValue).CommitNow();
        }
    }
}
