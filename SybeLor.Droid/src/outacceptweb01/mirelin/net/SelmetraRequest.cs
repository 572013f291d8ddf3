using System;
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace SybeLor.Droid.outacceptweb01.mirelin.net {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SelmetraRequestSoap", Namespace="http://Selmetra/SelmetraRequest/")]
    public class SelmetraRequest : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SendPdfOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNumberOfParticipantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendEverythingFormOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDebugMailOperationCompleted;

        private System.Threading.SendOrPostCallback GetSynchronizationCountOperationCompleted;

        public SelmetraRequest() {
            this.Url = "http://webservice.example/Service/Request.asmx";
        }

        public SelmetraRequest(string url) {
            this.Url = url;
        }
        
        public event SendPdfCompletedEventHandler SendPdfCompleted;
        
        public event SendEmailCompletedEventHandler SendEmailCompleted;
        
        public event SetNumberOfParticipantsCompletedEventHandler SetNumberOfParticipantsCompleted;
        
        public event SendEverythingFormCompletedEventHandler SendEverythingFormCompleted;
        
        public event GetEventsCompletedEventHandler GetEventsCompleted;
        
        public event SendDebugMailCompletedEventHandler SendDebugMailCompleted;

        public event GetSynchronizationCountCompletedEventHandler GetSynchronizationCountCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/SendPdf", RequestNamespace="http://www.outsystems.com", ResponseNamespace="http://www.outsystems.com", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void SendPdf(string Email, string AerticleNr, int CultureId) {
            this.Invoke("SendPdf", new object[] {
                        Email,
                        AerticleNr,
                        CultureId});
        }
        
        public System.IAsyncResult BeginSendPdf(string Email, string AerticleNr, int CultureId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendPdf", new object[] {
                        Email,
                        AerticleNr,
                        CultureId}, callback, asyncState);
        }
        
        public void EndSendPdf(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SendPdfAsync(string Email, string AerticleNr, int CultureId) {
            this.SendPdfAsync(Email, AerticleNr, CultureId, null);
        }
        
        public void SendPdfAsync(string Email, string AerticleNr, int CultureId, object userState) {
            if ((this.SendPdfOperationCompleted == null)) {
                this.SendPdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendPdfCompleted);
            }
            this.InvokeAsync("SendPdf", new object[] {
                        Email,
                        AerticleNr,
                        CultureId}, this.SendPdfOperationCompleted, userState);
        }
        
        private void OnSendPdfCompleted(object arg) {
            if ((this.SendPdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendPdfCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/SendEmail", RequestNamespace="http://www.outsystems.com", ResponseNamespace="http://www.outsystems.com", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void SendEmail(string Email, bool Newsletter, int CultureId) {
            this.Invoke("SendEmail", new object[] {
                        Email,
                        Newsletter,
                        CultureId});
        }
        
        public System.IAsyncResult BeginSendEmail(string Email, bool Newsletter, int CultureId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendEmail", new object[] {
                        Email,
                        Newsletter,
                        CultureId}, callback, asyncState);
        }
        
        public void EndSendEmail(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SendEmailAsync(string Email, bool Newsletter, int CultureId) {
            this.SendEmailAsync(Email, Newsletter, CultureId, null);
        }
        
        public void SendEmailAsync(string Email, bool Newsletter, int CultureId, object userState) {
            if ((this.SendEmailOperationCompleted == null)) {
                this.SendEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendEmailCompleted);
            }
            this.InvokeAsync("SendEmail", new object[] {
                        Email,
                        Newsletter,
                        CultureId}, this.SendEmailOperationCompleted, userState);
        }
        
        private void OnSendEmailCompleted(object arg) {
            if ((this.SendEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/SetNumberOfParticipants", RequestNamespace="http://www.outsystems.com", ResponseNamespace="http://www.outsystems.com", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResultCode")]
        public int SetNumberOfParticipants(string CampaignGuid, string CampaignCode, string CampaignTitle, [System.Xml.Serialization.XmlElementAttribute(DataType="date")] System.DateTime CampaignDate, int NumberOfParticipants) {
            object[] results = this.Invoke("SetNumberOfParticipants", new object[] {
                        CampaignGuid,
                        CampaignCode,
                        CampaignTitle,
                        CampaignDate,
                        NumberOfParticipants});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetNumberOfParticipants(string CampaignGuid, string CampaignCode, string CampaignTitle, System.DateTime CampaignDate, int NumberOfParticipants, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetNumberOfParticipants", new object[] {
                        CampaignGuid,
                        CampaignCode,
                        CampaignTitle,
                        CampaignDate,
                        NumberOfParticipants}, callback, asyncState);
        }
        
        public int EndSetNumberOfParticipants(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SetNumberOfParticipantsAsync(string CampaignGuid, string CampaignCode, string CampaignTitle, System.DateTime CampaignDate, int NumberOfParticipants) {
            this.SetNumberOfParticipantsAsync(CampaignGuid, CampaignCode, CampaignTitle, CampaignDate, NumberOfParticipants, null);
        }
        
        public void SetNumberOfParticipantsAsync(string CampaignGuid, string CampaignCode, string CampaignTitle, System.DateTime CampaignDate, int NumberOfParticipants, object userState) {
            if ((this.SetNumberOfParticipantsOperationCompleted == null)) {
                this.SetNumberOfParticipantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNumberOfParticipantsCompleted);
            }
            this.InvokeAsync("SetNumberOfParticipants", new object[] {
                        CampaignGuid,
                        CampaignCode,
                        CampaignTitle,
                        CampaignDate,
                        NumberOfParticipants}, this.SetNumberOfParticipantsOperationCompleted, userState);
        }
        
        private void OnSetNumberOfParticipantsCompleted(object arg) {
            if ((this.SetNumberOfParticipantsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetNumberOfParticipantsCompleted(this, new SetNumberOfParticipantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/SendEverythingForm", RequestNamespace="http://www.outsystems.com", ResponseNamespace="http://www.outsystems.com", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResultCode")]
        public int SendEverythingForm(string FirstName, string LastName, string Company, string Email, string PhoneNumber, string ZipCode, string Language, string Country, string ProductLineType, int SeminarScore, bool EmailOptIn, string CampaignGuid, string ProductGuid, string ProductFamiliyGuid, string Comments, bool ReceiveCertificate, string TrainerEmailAddress, string Distributor) {
            object[] results = this.Invoke("SendEverythingForm", new object[] {
                        FirstName,
                        LastName,
                        Company,
                        Email,
                        PhoneNumber,
                        ZipCode,
                        Language,
                        Country,
                        ProductLineType,
                        SeminarScore,
                        EmailOptIn,
                        CampaignGuid,
                        ProductGuid,
                        ProductFamiliyGuid,
                        Comments,
                        ReceiveCertificate,
                        TrainerEmailAddress,
                        Distributor});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSendEverythingForm(string FirstName, string LastName, string Company, string Email, string PhoneNumber, string ZipCode, string Language, string Country, string ProductLineType, int SeminarScore, bool EmailOptIn, string CampaignGuid, string ProductGuid, string ProductFamiliyGuid, string Comments, bool ReceiveCertificate, string TrainerEmailAddress, string Distributor, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendEverythingForm", new object[] {
                        FirstName,
                        LastName,
                        Company,
                        Email,
                        PhoneNumber,
                        ZipCode,
                        Language,
                        Country,
                        ProductLineType,
                        SeminarScore,
                        EmailOptIn,
                        CampaignGuid,
                        ProductGuid,
                        ProductFamiliyGuid,
                        Comments,
                        ReceiveCertificate,
                        TrainerEmailAddress,
                        Distributor}, callback, asyncState);
        }
        
        public int EndSendEverythingForm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SendEverythingFormAsync(string FirstName, string LastName, string Company, string Email, string PhoneNumber, string ZipCode, string Language, string Country, string ProductLineType, int SeminarScore, bool EmailOptIn, string CampaignGuid, string ProductGuid, string ProductFamiliyGuid, string Comments, bool ReceiveCertificate, string TrainerEmailAddress, string Distributor) {
            this.SendEverythingFormAsync(FirstName, LastName, Company, Email, PhoneNumber, ZipCode, Language, Country, ProductLineType, SeminarScore, EmailOptIn, CampaignGuid, ProductGuid, ProductFamiliyGuid, Comments, ReceiveCertificate, TrainerEmailAddress, Distributor, null);
        }
        
        public void SendEverythingFormAsync(string FirstName, string LastName, string Company, string Email, string PhoneNumber, string ZipCode, string Language, string Country, string ProductLineType, int SeminarScore, bool EmailOptIn, string CampaignGuid, string ProductGuid, string ProductFamiliyGuid, string Comments, bool ReceiveCertificate, string TrainerEmailAddress, string Distributor, object userState) {
            if ((this.SendEverythingFormOperationCompleted == null)) {
                this.SendEverythingFormOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendEverythingFormCompleted);
            }
            this.InvokeAsync("SendEverythingForm", new object[] {
                        FirstName,
                        LastName,
                        Company,
                        Email,
                        PhoneNumber,
                        ZipCode,
                        Language,
                        Country,
                        ProductLineType,
                        SeminarScore,
                        EmailOptIn,
                        CampaignGuid,
                        ProductGuid,
                        ProductFamiliyGuid,
                        Comments,
                        ReceiveCertificate,
                        TrainerEmailAddress,
                        Distributor}, this.SendEverythingFormOperationCompleted, userState);
        }
        
        private void OnSendEverythingFormCompleted(object arg) {
            if ((this.SendEverythingFormCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendEverythingFormCompleted(this, new SendEverythingFormCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/GetEvents", RequestNamespace="http://www.outsystems.com", ResponseNamespace="http://www.outsystems.com", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute(ElementName="Events")]
        public Events[] GetEvents() {
            object[] results = this.Invoke("GetEvents", new object[0]);
            return ((Events[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetEvents(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEvents", new object[0], callback, asyncState);
        }
        
        public Events[] EndGetEvents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Events[])(results[0]));
        }
        
        public void GetEventsAsync() {
            this.GetEventsAsync(null);
        }
        
        public void GetEventsAsync(object userState) {
            if ((this.GetEventsOperationCompleted == null)) {
                this.GetEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventsCompleted);
            }
            this.InvokeAsync("GetEvents", new object[0], this.GetEventsOperationCompleted, userState);
        }
        
        private void OnGetEventsCompleted(object arg) {
            if ((this.GetEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventsCompleted(this, new GetEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/SendDebugMail", RequestNamespace="http://www.outsystems.com", ResponseNamespace="http://www.outsystems.com", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResultCode")]
        public int SendDebugMail(string Participants) {
            object[] results = this.Invoke("SendDebugMail", new object[] {
                        Participants});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSendDebugMail(string Participants, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendDebugMail", new object[] {
                        Participants}, callback, asyncState);
        }
        
        public int EndSendDebugMail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void SendDebugMailAsync(string Participants) {
            this.SendDebugMailAsync(Participants, null);
        }
        
        public void SendDebugMailAsync(string Participants, object userState) {
            if ((this.SendDebugMailOperationCompleted == null)) {
                this.SendDebugMailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDebugMailCompleted);
            }
            this.InvokeAsync("SendDebugMail", new object[] {
                        Participants}, this.SendDebugMailOperationCompleted, userState);
        }
        
        private void OnSendDebugMailCompleted(object arg) {
            if ((this.SendDebugMailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDebugMailCompleted(this, new SendDebugMailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Selmetra/SelmetraRequest/GetSynchronizationCount", RequestNamespace = "http://www.outsystems.com", ResponseNamespace = "http://www.outsystems.com", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSynchronizationCountResponse")]
        public GetSynchronizationCountResponse GetSynchronizationCount(string EventGuid) {
            object[] results = this.Invoke("GetSynchronizationCount", new object[] {
                        EventGuid});
            return ((GetSynchronizationCountResponse)(results[0]));
        }

        public System.IAsyncResult BeginGetSynchronizationCount(string EventGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSynchronizationCount", new object[] {
                        EventGuid}, callback, asyncState);
        }

        public GetSynchronizationCountResponse EndGetSynchronizationCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetSynchronizationCountResponse)(results[0]));
        }

        public void GetSynchronizationCountAsync(string EventGuid) {
            this.GetSynchronizationCountAsync(EventGuid, null);
        }

        public void GetSynchronizationCountAsync(string EventGuid, object userState) {
            if ((this.GetSynchronizationCountOperationCompleted == null)) {
                this.GetSynchronizationCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSynchronizationCountCompleted);
            }
            this.InvokeAsync("GetSynchronizationCount", new object[] {
                        EventGuid}, this.GetSynchronizationCountOperationCompleted, userState);
        }

        private void OnGetSynchronizationCountCompleted(object arg) {
            if ((this.GetSynchronizationCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSynchronizationCountCompleted(this, new GetSynchronizationCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.outsystems.com")]
    public class Events {
        
        public int Id;
        
        public string CampaignCode;
        
        public string CampaignGuid;
        
        public string Name;
        
        public string Country;
        
        public string Date;
        
        public string Description;
        
        public string Distributor;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.outsystems.com")]
    public class GetSynchronizationCountResponse {
        
        public bool IsSuccess;
        
        public int SynchronizationCount;
    }
}
