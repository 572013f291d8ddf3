/*
 * Builds a collapsible section and appends it to the given parent: a header with a title and icon
 * sits above a content container, which starts hidden. Callers fill the section through the
 * container property. Tapping the title or the icon runs one handler. It flips the container
 * between gone and visible and swaps the icon. On opening, it scrolls the given ScrollView to the
 * section's top.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.OS;

namespace SybeLor.Droid
{
    internal class BlockToggleSection
    {
        LinearLayout _container;
        ImageButton _button;
        TextView _title;
        ScrollView _scroll;
        View _toggleView;
        /// <summary>
        /// These are the default icons and header background; the constructor swaps all three for
        /// the dropdown set when dropdown is true.
        /// </summary>
        int img_down = Resource.Drawable.btn_drill_d;
        int img_up = Resource.Drawable.btn_drill;
        int bottomborder = Resource.Drawable.ab_wifi_callout_bottomline; 

        public BlockToggleSection(Context context, string title, ViewGroup cont, ScrollView scroll, bool dropdown=false)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // With a null root nothing is attached here; the view joins the parent only through
            // cont.AddView at the end.
            _toggleView = inflater.Inflate(Resource.Layout.blocktext_toggle_section, null, true);

            if (dropdown)
            {
                img_down = Resource.Drawable.dropdown_close;
                img_up = Resource.Drawable.dropdown_open;
                bottomborder = Resource.Drawable.ab_dots;
            }

            _scroll = scroll;
            _title = _toggleView.FindViewById<TextView>(Resource.Id.toggle_title);
            _title.Typeface = MainHelper.FONT_BOTON_MEDIUM;
            _title.Text = title;
            _title.Click += HandleClick;
            _button = _toggleView.FindViewById<ImageButton>(Resource.Id.toggle_button);
            _button.SetImageResource(img_up);
            _toggleView.FindViewById<RelativeLayout>(Resource.Id.toggle_header).SetBackgroundResource(bottomborder);
            _button.Click += HandleClick;
            _container = _toggleView.FindViewById<LinearLayout>(Resource.Id.toggle_container);
            // The section starts collapsed, to match the img_up icon set above, and HandleClick
            // treats Gone as the collapsed state.
            _container.Visibility = ViewStates.Gone;
            cont.AddView(_toggleView);
        }

        public LinearLayout container
        {
            get { return _container; }
        }

        
        void HandleClick(object sender, EventArgs e)
        {
            if (_container.Visibility == ViewStates.Gone)
            {
                _container.Visibility = ViewStates.Visible;
                _button.SetImageResource(img_down);
                // The scroll is posted rather than run at once, so it happens later on the UI
                // thread, after the newly visible container has been laid out.
                _scroll.Post(new Java.Lang.Runnable(() => { _scroll.ScrollTo(0, _toggleView.Top); }));
            }
            else
            {
                _container.Visibility = ViewStates.Gone;
                _button.SetImageResource(img_up);
            }
        }
    }
}
