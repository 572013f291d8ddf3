/*
 * HandleError catches any exception raised inside its try block, so no failure from it reaches
 * callers.
 */
using System;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid.Classes.Analytics
{
	public class GoogleAnalyticsErrorHandler : IGoogleAnalyticsErrorHandler
	{
		public GoogleAnalyticsErrorHandler ()
		{}

		public void HandleError (Exception exception)
		{
			try {
			} catch (Exception) {}
		}
	}
}
