/*
 * Appends a heading for a content block: inflates the title layout, gives its TextView the shared
 * title font from MainHelper and the given text, and adds that TextView itself, rather than the
 * inflated root, to the container.
 */
using SybeLor.Objects.Models;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using SybeLor.Objects.Interfaces;
using Android.Widget;
using Android.Text.Style;
using Android.Text;
using Android.Runtime;
using Android.App;

namespace SybeLor.Droid
{
    public class BlockTitle
    {
        public BlockTitle(Context context,  ViewGroup container, string title)
        {
            LayoutInflater inflator = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            var v = inflator.Inflate(Resource.Layout.measurement_block_title, null, true);
            var tw = v.FindViewById<TextView>(Resource.Id.blockTitle);
            tw.Typeface = MainHelper.FONT_BOTON_MEDIUM;
            tw.Text = title;
            container.AddView(tw);
        }
    }
}
