/*
 * Shows search results as rows with a type icon and a title. Setting ItemsSource replaces the
 * result list, rebuilds a parallel list of Java wrappers for GetItem, and refreshes the list view.
 * Row views and GetSearchResultItem read the plain result list by position.
 */
using System;
using System.Collections.Generic;
using SybeLor.Objects.Enums;
using SybeLor.Objects.Models;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Java.Lang;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace SybeLor.Droid
{
	public class SearchResultsAdapter : BaseAdapter
	{
		private List<SearchResultItem> results = new List<SearchResultItem>();
		private List<Java.Lang.Object> items = new List<Java.Lang.Object> ();

		public SearchResultsAdapter()
		{

		}

		public List<SearchResultItem> ItemsSource {
			get {
				return results;
			}
			// The wrapper list is rebuilt before the results are replaced, so both lists have the
			// same length when NotifyDataSetChanged asks for rows. The value must not be null, or
			// the loop throws.
			set {
				items.Clear ();
				foreach(var result in value)
				{
					items.Add(new SearchResultItemObject(result));
				}
				results = value;
				NotifyDataSetChanged();
			}
		}

		#region implemented abstract members of BaseAdapter

		public override Java.Lang.Object GetItem (int position)
		{
			return items[position];
		}

		public override long GetItemId (int position)
		{
			// Every row reports id 0.
			return 0;
		}

		public override int Count {
			get {
				return items.Count;
			}
		}

		public SearchResultItem GetSearchResultItem(int position)
		{
			return results [position];
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			LayoutInflater inflater = ((Activity)parent.Context).LayoutInflater;

			View rowRoot = convertView;
			if (rowRoot == null)
				rowRoot = inflater.Inflate (Resource.Layout.search_result_item, parent, false);

			SearchResultItem item = results [position];

			ImageView iv = rowRoot.FindViewById<ImageView>(Resource.Id.Icon);

			// Knowledge rows get the light bulb icon with a 17 pixel top margin; all other types
			// get the measurement icon with a 10 pixel top margin.
			if (item.Type == SearchResultItemType.Knowledge) {
				iv.SetImageResource (Resource.Drawable.icon_lightbulb);
				((ViewGroup.MarginLayoutParams)iv.LayoutParameters).SetMargins (0, 17, 10, 0);
			} else {
				iv.SetImageResource (Resource.Drawable.icon_measurement);
				((ViewGroup.MarginLayoutParams)iv.LayoutParameters).SetMargins (0, 10, 10, 0);
			}

			TextView tv = rowRoot.FindViewById<TextView> (Resource.Id.Title);
			tv.Text = item.Title;
			tv.Typeface = MainHelper.FONT_BOTON_MEDIUM;

			return rowRoot;
		}
		#endregion
	}
}
