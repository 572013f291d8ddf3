using System;

using SybeLor.Objects.Enums;
using SybeLor.BusinessLayer;
using SybeLor.BusinessLayer.Helpers;
using SybeLor.Droid.outweb01.mirelin.net;

namespace SybeLor.Droid
{
	public class PdfHelper : BasePdfHelper
	{
		private SelmetraRequest _service;

		public PdfHelper(WebserviceCallResult onResult, CultureEnum c) : base(onResult, c)
		{
			_service = new SelmetraRequest();
		}

		protected override void SendPdf(string email, string articleId)
		{
			// The culture is sent as its integer value. Completion is handled in
			// AsyncCallBackPdfCompleted.
			_service.BeginSendPdf(email, articleId, (int)culture, new AsyncCallback(AsyncCallBackPdfCompleted), null);	

		}

		/// <summary>
		/// Passes whether the call succeeded, read from its result, and does nothing when onResult
		/// is null.
		/// </summary>
		void AsyncCallBackPdfCompleted(IAsyncResult result)
		{
			if (onResult != null) {
				bool isSuccess = true;
				try { _service.EndSendPdf(result); }
				catch (Exception x) { ErrorHandler.HandleError(x); isSuccess = false; }
				onResult(isSuccess);
			}
		}
	}
}
