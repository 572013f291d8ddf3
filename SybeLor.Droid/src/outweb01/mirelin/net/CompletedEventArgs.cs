/*
 * Argument classes for the completion of five asynchronous service calls, one per call. Each
 * internal constructor passes the error, cancel flag and user state to AsyncCompletedEventArgs and
 * keeps the result array. Result guards with RaiseExceptionIfNecessary and then casts element 0 to
 * the call's return type. The classes match those of the outacceptweb01 namespace member for
 * member, but they are distinct types and cannot be used in place of each other.
 */
namespace SybeLor.Droid.outweb01.mirelin.net {
    
    /// <summary>
    /// Completion arguments of GetEventsAsync; Result is the call's Events[].
    /// </summary>
    public partial class GetEventsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Set only by the constructor; index 0 is the call's return value.
        /// </summary>
        private object[] results;
        
        internal GetEventsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Events[] Result {
            get {
                // Throws before the cast if the call failed or was cancelled, so a failed call
                // never reaches results.
                this.RaiseExceptionIfNecessary();
                return ((Events[])(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Completion arguments of GetSynchronizationCountAsync; Result is the call's GetSynchronizationCountResponse.
    /// </summary>
    public partial class GetSynchronizationCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSynchronizationCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSynchronizationCountResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null element gives a null response, and any other type throws
                // InvalidCastException.
                return ((GetSynchronizationCountResponse)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Completion arguments of SetNumberOfParticipantsAsync; Result is the call's int.
    /// </summary>
    public partial class SetNumberOfParticipantsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetNumberOfParticipantsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes to int: a null element throws NullReferenceException, and a boxed value
                // that is not an int throws InvalidCastException.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Completion arguments of SendEverythingFormAsync; Result is the call's int.
    /// </summary>
    public partial class SendEverythingFormCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendEverythingFormCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Same unboxing rule as SetNumberOfParticipants, so only a boxed int passes.
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Completion arguments of SendDebugMailAsync; Result is the call's int.
    /// </summary>
    public partial class SendDebugMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendDebugMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
