/*
 * Forwards each exception it receives to Xamarin Insights, reported at warning severity rather
 * than as an error.
 */
using System;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid.Classes.Analytics
{
	public class XamarinInsightsErrorHandler : IXamarinInsightsErrorHandler
	{
		public XamarinInsightsErrorHandler ()
		{}

		public void HandleError (Exception exception)
		{
			Xamarin.Insights.Report (exception, Xamarin.Insights.Severity.Warning);
		}
	}
}
