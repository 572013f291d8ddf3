/*
 * Sends an exception to two error handlers taken from the service locator and swallows any
 * failure. If the first handler throws, the second is skipped.
 */
using System;
using SybeLor.Objects.Interfaces;

namespace SybeLor.BusinessLayer
{
    public class ErrorHandler
    {
        public static void HandleError(Exception x)
        {
            try
            {
                ServiceLocator.Instance.Resolve<IGoogleAnalyticsErrorHandler>().HandleError(x);
                ServiceLocator.Instance.Resolve<IXamarinInsightsErrorHandler>().HandleError(x);
            }
            catch (Exception)
            {
            }
        }
    }
}
