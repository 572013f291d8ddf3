/*
 * Appends a key/value row for a measurement step: the key label shows ValueText and the value
 * label shows Value, both in the shared font from MainHelper. A label whose string is null or
 * empty is set to Gone so it takes no space; when both are empty the row is still added but shows
 * nothing.
 */
using System;
using Android.Content;
using Android.Views;
using SybeLor.Objects.Models;
using Android.Widget;

namespace SybeLor.Droid
{
    internal class BlockResult
    {
        public BlockResult(Context context, MeasurementStep ms, ViewGroup container)
        {
            LayoutInflater inflator = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
           var v =inflator.Inflate(Resource.Layout.measurement_block_keyvalue, null, true);
            
            var keyLabel = v.FindViewById<TextView>(Resource.Id.keyLabel);

            if (ms.ValueText == null || ms.ValueText == String.Empty)
            {
                keyLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                keyLabel.Typeface = MainHelper.FONT_HELVETICA_NEUE;
                keyLabel.Text = ms.ValueText;
            }

            var valueLabel = v.FindViewById<TextView>(Resource.Id.valueLabel);

            if (ms.Value == null || ms.Value == String.Empty)
            {
                valueLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                valueLabel.Typeface = MainHelper.FONT_HELVETICA_NEUE;
                valueLabel.Text = ms.Value;
            }

            container.AddView(v);
        }
    }
}
