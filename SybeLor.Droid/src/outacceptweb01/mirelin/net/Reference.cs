/*
 * Declares the callback signatures raised when asynchronous web service calls finish, with one
 * delegate per operation, each receiving the sender and that call's event arguments.
 */
namespace SybeLor.Droid.outacceptweb01.mirelin.net {
    
    public delegate void GetEventsCompletedEventHandler(object sender, GetEventsCompletedEventArgs args);

    public delegate void GetSynchronizationCountCompletedEventHandler(object sender, GetSynchronizationCountCompletedEventArgs args);

    public delegate void SetNumberOfParticipantsCompletedEventHandler(object sender, SetNumberOfParticipantsCompletedEventArgs args);

    public delegate void SendEverythingFormCompletedEventHandler(object sender, SendEverythingFormCompletedEventArgs args);

    public delegate void SendDebugMailCompletedEventHandler(object sender, SendDebugMailCompletedEventArgs args);

    /// <summary>
    /// SendEmail and SendPdf use the plain AsyncCompletedEventArgs, so their handlers get error and
    /// cancellation status but no typed result, unlike the delegates above.
    /// </summary>
    public delegate void SendEmailCompletedEventHandler(object sender, global::System.ComponentModel.AsyncCompletedEventArgs args);

    public delegate void SendPdfCompletedEventHandler(object sender, global::System.ComponentModel.AsyncCompletedEventArgs args);
}
