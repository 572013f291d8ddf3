/*
 * Declares the callback signature that reports a clicked measurement by passing that measurement
 * model.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SybeLor.Objects.Models;

namespace SybeLor.Droid.Fragments.Measurement
{
    public delegate void MeasurementClickedDelegate(Objects.Models.Measurement m);

    
}
