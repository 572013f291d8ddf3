/*
 * Declares the same completion callback names as the other reference namespace, but bound to this
 * namespace's own event argument types, so the delegates of the two are distinct types.
 */
namespace SybeLor.Droid.outweb01.mirelin.net {
    
    public delegate void GetEventsCompletedEventHandler(object sender, GetEventsCompletedEventArgs args);

    public delegate void GetSynchronizationCountCompletedEventHandler(object sender, GetSynchronizationCountCompletedEventArgs args);

    public delegate void SetNumberOfParticipantsCompletedEventHandler(object sender, SetNumberOfParticipantsCompletedEventArgs args);

    public delegate void SendEverythingFormCompletedEventHandler(object sender, SendEverythingFormCompletedEventArgs args);

    public delegate void SendDebugMailCompletedEventHandler(object sender, SendDebugMailCompletedEventArgs args);

    /// <summary>
    /// These two carry only AsyncCompletedEventArgs, giving error and cancellation status without a
    /// typed result.
    /// </summary>
    public delegate void SendEmailCompletedEventHandler(object sender, global::System.ComponentModel.AsyncCompletedEventArgs args);

    public delegate void SendPdfCompletedEventHandler(object sender, global::System.ComponentModel.AsyncCompletedEventArgs args);
}
