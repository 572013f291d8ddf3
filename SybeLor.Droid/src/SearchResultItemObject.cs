/*
 * Wraps a search result in a Java object so an Android adapter can return it from GetItem.
 */
using System;
using Java.Lang;
using Android.OS;
using Android.Util;
using Android.Content;
using Android.Views;
using Android.Widget;

using SybeLor.Objects.Models;

namespace SybeLor.Droid
{
	class SearchResultItemObject : Java.Lang.Object
	{
		public SearchResultItemObject (SearchResultItem searchResultItem)
		{
			SearchResultItem = searchResultItem;
		}

		public SearchResultItem SearchResultItem { get; private set; }
	}
}
