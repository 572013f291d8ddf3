/*
 * Sends a newsletter registration through SelmetraRequest's Begin/End pair, passing the email, the
 * subscribe flag and the culture as an int. It then reports success or failure through the base
 * class's onResult callback.
 */
using System;
using SybeLor.BusinessLayer;
using SybeLor.BusinessLayer.Helpers;
using SybeLor.Objects.Enums;
using SybeLor.Droid.outweb01.mirelin.net;

namespace SybeLor.Droid
{
	public class EmailHelper : BaseEmailHelper
	{

        SelmetraRequest service;

		public EmailHelper(WebserviceCallResult onResult, CultureEnum c):base(onResult, c)
		{
            service = new SelmetraRequest();
		}

        protected override void RegisterNewsletter(string email, bool isNewsLetter)
        {
            service.BeginSendEmail(email, isNewsLetter, (int)culture, AsyncCallBackCompleted, null);
        }

        /// <summary>
        /// Reports whether the call succeeded, read from its result through EndSendEmail.
        /// </summary>
        private void AsyncCallBackCompleted(IAsyncResult result)
        {
            if (onResult != null)
            {
                bool isSuccess = true;
                // Success means EndSendEmail returned without throwing; any exception goes to
                // ErrorHandler and is reported as false.
                try { service.EndSendEmail(result); }
                catch (Exception x) { ErrorHandler.HandleError(x); isSuccess = false; }
                onResult(isSuccess);
            }
        }

	}
}
