/*
 * Wraps a subclass's newsletter registration so that any exception it throws is reported through
 * ErrorHandler and turned into a false result callback. The subclass does the actual work and
 * decides how the callback is used on success.
 */
using System;

namespace SybeLor.BusinessLayer.Helpers
{
    public abstract class BaseEmailHelper
    {
        protected WebserviceCallResult onResult;
        protected Objects.Enums.CultureEnum culture;

        protected abstract void RegisterNewsletter(string email, bool isNewsLetter);

        protected BaseEmailHelper(WebserviceCallResult onResult, Objects.Enums.CultureEnum c)
        {
            this.onResult = onResult;
            this.culture = c;
        }

        public void RegisterEmailNewsletter(string email, bool isNewsLetter)
        {
            try
            {
                RegisterNewsletter(email, isNewsLetter);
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
