/*
 * Wraps a subclass's PDF send request so that any exception it throws is reported through
 * ErrorHandler and becomes a false result callback. On success, the subclass implementing SendPdf
 * decides whether the callback runs.
 */
using System;
using SybeLor.Objects.Models;

namespace SybeLor.BusinessLayer.Helpers
{
    public abstract class BasePdfHelper
    {
        protected WebserviceCallResult onResult;
        protected Objects.Enums.CultureEnum culture;

        protected abstract void SendPdf(string email, string articleId);

        public BasePdfHelper(WebserviceCallResult onResult, Objects.Enums.CultureEnum c)
        {
            this.onResult = onResult;
            this.culture = c;
        }

        public void SendPdfRequest(string email, string articleId)
        {
            try
            {
                SendPdf(email, articleId);
            }
            catch (Exception x)
            {
                ErrorHandler.HandleError(x);

                // The callback is optional; when it is null, a failure is only reported.
                if (onResult != null)
                {
                    onResult(false);
                }
            }
        }
    }
}
