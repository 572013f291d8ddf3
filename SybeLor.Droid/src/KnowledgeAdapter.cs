/*
 * Binds knowledge articles to list rows and shows only each article's title in the medium font.
 * Rows are inflated from the item layout once and then reused through convertView. The context
 * passed in must be an Activity, since the constructor casts it to take its inflater.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using SybeLor.Objects.Models;
using SybeLor.Droid.Classes;

namespace SybeLor.Droid
{
	public class KnowledgeAdapter : ArrayAdapter
	{
		LayoutInflater inflater;
		List<SybeLor.Objects.Models.Knowledge> knowledgeArticles;

		public KnowledgeAdapter (Context c, List<SybeLor.Objects.Models.Knowledge> lc) 
            : base (c,
			        Android.Resource.Layout.SimpleListItem1,
			        lc)
		{
			inflater = ((Activity)c).LayoutInflater;
			knowledgeArticles = lc;	
		}
		
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// Re-use converView if possible
			View view = convertView;
			if (view == null) {
				// Inflate list item
				view = inflater.Inflate(Resource.Layout.activity_knowledgelist_item, parent, false);
			}

			// The article is read from the same list handed to the base adapter, so the position
			// lines up with the base count.
			SybeLor.Objects.Models.Knowledge k = knowledgeArticles[position];
			TextView tv_title = view.FindViewById<TextView>(Resource.Id.kb_measurelist_title);
			tv_title.Text = k.Title;
            tv_title.Typeface = MainHelper.FONT_BOTON_MEDIUM;
			return view;
		}

	}
}
