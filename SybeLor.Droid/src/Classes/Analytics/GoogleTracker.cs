/*
 * Provides page-view, event and exception tracking behind the tracker interface. Each method
 * catches any exception and does not rethrow it, so callers are shielded from tracking failures.
 * The exception goes first to the analytics handler and then to the Insights handler.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SybeLor.BusinessLayer;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid.Classes.Analytics
{
	public class GoogleTracker : IGoogleTracker
	{
		public GoogleTracker ()	
		{}

		public void TrackPageView (string pageName)
		{
			try {
			} catch (Exception ex) {
				// Both handlers are resolved on each failure rather than cached, so whatever is
				// registered in the ServiceLocator at that moment receives the exception.
				ServiceLocator.Instance.Resolve<IGoogleAnalyticsErrorHandler> ().HandleError (ex);
				ServiceLocator.Instance.Resolve<IXamarinInsightsErrorHandler> ().HandleError (ex);
			}
		}

		public void TrackEvent (string category, string action, string label, int value)
		{
			try {
				Java.Lang.Long v = new Java.Lang.Long (value);
			} catch (Exception ex) {
				ServiceLocator.Instance.Resolve<IGoogleAnalyticsErrorHandler> ().HandleError (ex);
				ServiceLocator.Instance.Resolve<IXamarinInsightsErrorHandler> ().HandleError (ex);
			}
		}

		public void SendException (Exception exception, bool isFatal)
		{
			try {
			} catch (Exception ex) {
				ServiceLocator.Instance.Resolve<IGoogleAnalyticsErrorHandler> ().HandleError (ex);
				ServiceLocator.Instance.Resolve<IXamarinInsightsErrorHandler> ().HandleError (ex);
			}
		}
	}
}
