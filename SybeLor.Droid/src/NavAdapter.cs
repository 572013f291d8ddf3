/*
 * Supplies the four fixed entries of the navigation menu, each a localized title with an icon.
 * Titles and icons sit in parallel arrays indexed by row position. AddAll gives the base adapter
 * the same four items so its count matches those arrays.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SybeLor.Droid
{
	sealed class NavAdapter : ArrayAdapter<String> {
		
		private readonly LayoutInflater _inflater;
		private readonly string[] _items;
		/// <summary>
		/// Kept in the same order as _items; position 2, for example, pairs the manual title with
		/// the manual icon.
		/// </summary>
		private readonly int[] _icons;

		public NavAdapter(Context c) : base(c, global::Android.Resource.Layout.SimpleListItem1) {
			_inflater = ((Activity)c).LayoutInflater;
			_items = new[] { c.GetString(Resource.String.products_nav), c.GetString(Resource.String.measurements_nav), c.GetString(Resource.String.manual_nav), c.GetString(Resource.String.tips_nav) };

			_icons = new[] {
				Resource.Drawable.icon_products,
				Resource.Drawable.icon_measurements,
				Resource.Drawable.icon_manual,
				Resource.Drawable.icon_tips
			};
			AddAll(_items);
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			View rootView = convertView;
			// A recycled row is reused, and only its text and icon are reset.
			if (rootView == null)
				rootView = _inflater.Inflate (Resource.Layout.sliding_menu_row, parent, false);

			TextView textTitle = rootView.FindViewById<TextView>(Resource.Id.NavText);
			textTitle.Text = _items [position];
			textTitle.Typeface = MainHelper.FONT_BOTON_BOLD;
			textTitle.SetAllCaps (true);

			ImageView icon = rootView.FindViewById<ImageView> (Resource.Id.NavIcon);
			icon.SetImageResource (_icons [position]);

			return rootView;
		}
	}
}
