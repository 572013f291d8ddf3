/*
 * Renders measurement titles in custom rows and can put one favourites row at index 0. Whether
 * that row shows is worked out on every access from the constructor flags and the favourites
 * store. Count, GetView and the fragment's click mapping all apply the same one-row offset.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SybeLor.Objects.Models;
using SybeLor.BusinessLayer;
using Android.Graphics.Drawables;
using Android.Content.Res;
using SybeLor.Droid.Classes;

namespace SybeLor.Droid
{
    public class MeasurementAdapter : ArrayAdapter<Objects.Models.Measurement>
    {
        private Activity activity;
        private List<SybeLor.Objects.Models.Measurement> measurements;
        private bool loadFavorites;
		private bool showFavoritesRow;

        public MeasurementAdapter(Context c, List<SybeLor.Objects.Models.Measurement> lm, bool loadFavorites, bool showFavoritesRow): base (c, Android.Resource.Layout.SimpleListItem1, lm)
        {
            this.activity = (Activity)c;
            measurements = lm;
            this.loadFavorites = loadFavorites;
			this.showFavoritesRow = showFavoritesRow;
        }

		public bool ShouldShowFavoritesRow
		{
			get
			{
				// Three conditions must hold: this is not the favourites list, the caller allowed
				// the row, and at least one favourite exists. For example, a top-level list with
				// no favourites gives false, and positions map directly to measurements.
				return !loadFavorites && this.showFavoritesRow && Selmetra.BusinessLayer.Favorites.HasMeasurementsMarkedAsFavorite();
			}
		}

        /// <summary>
        /// One row more than there are measurements while the favourites row shows.
        /// </summary>
        public override int Count
        {
            // For example, 5 measurements with the favourites row showing give a Count of 6.
            get { return measurements.Count + (ShouldShowFavoritesRow ? 1 : 0); }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
			if (ShouldShowFavoritesRow && position == 0)
			{
				View viewFavorites = activity.LayoutInflater.Inflate(Resource.Layout.FavoritesRow, parent, false);

				TextView tvText = viewFavorites.FindViewById<TextView>(Resource.Id.measurementRow_title);
				// The favourites row's text comes from its layout; only its typeface is set here.
				tvText.Typeface = MainHelper.FONT_BOTON_MEDIUM;

				return viewFavorites;
			}
			else
			{
				View v = activity.LayoutInflater.Inflate(Resource.Layout.MeasurementRow, parent, false);

				// The index is shifted down by one when the favourites row takes position 0. This
				// matches the mapping the fragment uses for clicks.
				Objects.Models.Measurement item = measurements[ShouldShowFavoritesRow ? position - 1 : position];
				TextView text = v.FindViewById<TextView>(Resource.Id.measurementRow_title);
				text.Text = item.Title;
				text.Typeface = MainHelper.FONT_BOTON_MEDIUM;

				

				return v;
			}
        }
    }
}
