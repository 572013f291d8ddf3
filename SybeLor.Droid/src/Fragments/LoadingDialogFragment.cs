/*
 * Full-screen loading dialog with a spinning icon that the user can't dismiss; SyncActivity shows
 * it and closes it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;

namespace SybeLor.Droid.Fragments
{
	public class LoadingDialogFragment : DialogFragment
	{
		private View _view;
		private ImageView _imgVw;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			_view = inflater.Inflate (Resource.Layout.Loading_Dialog, container, true);
			MainHelper.ApplyFont (_view, Resource.Id.tv_load, MainHelper.FONT_BOTON_BOLD);
			TextView tv_load = _view.FindViewById<TextView>(Resource.Id.tv_load);
			tv_load.TextSize = 18f;
			// Back presses and outside taps don't close it; only a Dismiss call does.
			Cancelable = false;
			RotateIcon ();
			return _view;
		}
			
		private void RotateIcon()
		{
			_imgVw = _view.FindViewById<ImageView>(Resource.Id.imageView1);
			// The pivot sits at half the icon's own width and height, so it spins around its
			// center.
			RotateAnimation animRotate = new RotateAnimation (0.0f, 360.0f,
				Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f);
			animRotate.Interpolator = new LinearInterpolator ();
			animRotate.RepeatCount = Animation.Infinite;
			// Linear and endless at 1680 ms per turn, so the icon turns a steady 360 degrees every
			// 1.68 seconds.
			animRotate.Duration = 1680;
			_imgVw.StartAnimation (animRotate);
		}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			// The style must be set before the base builds the dialog, or the translucent,
			// titleless theme won't apply.
			this.SetStyle (DialogFragmentStyle.Normal, Android.Resource.Style.ThemeTranslucentNoTitleBar);
			return base.OnCreateDialog (savedInstanceState);
		}
	}
}
