using System.Runtime.CompilerServices;

using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Android.Runtime;
using Android.Util;
using Android.Preferences;
using Selmetra.BusinessLayer;
using SybeLor.Objects.Models;
using Android.App;

namespace SybeLor.Droid.Classes
{
    /// <summary>
    /// Raised with no arguments; handlers read the current culture themselves.
    /// </summary>
    public delegate void CultureChangedEventHandler();
}
