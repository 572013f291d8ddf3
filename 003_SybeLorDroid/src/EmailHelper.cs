using System;
using SybeLor.BusinessLayer.Helpers;
using SybeLor.Objects.Enums;
using SybeLor.Droid.outweb01.mirelin.net;

namespace SybeLor.Droid
{
	/// <summary>
	/// Sends e-mail and newsletter choice with the culture as an int.
	/// </summary>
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
        /// Reports true whenever the call completes; EndSendEmail is never called, so service
        /// errors are not seen here.
        /// </summary>
        private void AsyncCallBackCompleted(IAsyncResult result)
        {
            if (onResult != null)
            {
                onResult(true);
            }
        }

	}
}
