/*
 * Gives a duplex WCF client two archive queries that return arrays of watched device state
 * archives: one keyed by device and named for a base station leaving, and one keyed by device and
 * date. Each query offers an explicit Begin/End pair that passes straight to the service channel,
 * and an event-style Async entry point built on ClientBase.InvokeAsync. For the event style, the
 * Async method packs the arguments into an object array, the private OnBegin method unpacks them
 * and calls Begin, OnEnd wraps the End result in an array, and the Completed handler raises the
 * public event.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ConnectionTestReceived;
    
        /// <summary>
        /// Explicit interface member, so callers reach it only through a WebUIServices reference;
        /// it sends the request over base.Channel without adding any logic.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.Guid extDeviceID, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(extDeviceID, extRequestID, extRequestIDsForCancel, callback, asyncState);
        }
        
        /// <summary>
        /// Returns whatever the channel's End call yields, and any service or communication fault
        /// surfaces here as an exception.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] WebUIServices.EndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync as its begin step; VerifyCallbackEvents runs before the request
        /// starts, and the array is read by position in the order the Async method packed it.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceID2 = ((global::System.Guid)(inValues[0]));
            System.Guid extRequestID4 = ((global::System.Guid)(inValues[1]));
            System.Guid[] extRequestIDsForCancel6 = ((System.Guid[])(inValues[2]));
            // The cast to the interface routes the call through the explicit implementation above,
            // since that member cannot be called on the class directly.
            return ((WebUIServices)(this)).BeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(extDeviceID2, extRequestID4, extRequestIDsForCancel6, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the operation finishes; InvokeAsync takes the returned array as the Results of
        /// the completion arguments, so the archive array sits at index 0.
        /// </summary>
        private object[] OnEndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] retVal = ((WebUIServices)(this)).EndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this through the synchronization context captured when the call began,
        /// so handlers run there; if no handler is attached the result is dropped.
        /// </summary>
        private void OnGetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted(object state) {
            if ((this.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted != null)) {
                // InvokeAsync always passes its InvokeAsyncCompletedEventArgs as the state, which
                // carries the results, any error, the cancelled flag and the caller's userState.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted(this, new GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(System.Guid extDeviceID, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel) {
            // Passes a null userState, so the completion event cannot tell overlapping calls apart
            // by that token.
            this.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(extDeviceID, extRequestID, extRequestIDsForCancel, null);
        }
        
        /// <remarks/>
        public void GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(System.Guid extDeviceID, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse the same instances.
            if ((this.onBeginGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate == null)) {
                this.onBeginGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving);
            }
            if ((this.onEndGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate == null)) {
                this.onEndGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving);
            }
            if ((this.onGetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedDelegate == null)) {
                this.onGetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted);
            }
            // Argument order matters: index 0 is the device ID, index 1 the request ID and index 2
            // the cancel list, matching the reads in OnBegin.
            base.InvokeAsync(this.onBeginGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate, new object[] {
                        extDeviceID,
                        extRequestID,
                        extRequestIDsForCancel}, this.onEndGetDeviceStatesArchiveAndOnLineByBaseStationLeavingDelegate, this.onGetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same forwarding as the first operation, with the date added as the second argument.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetDeviceStatesArchiveByBaseStationForDate(System.Guid extDeviceID, System.DateTime extDate, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceStatesArchiveByBaseStationForDate(extDeviceID, extDate, extRequestID, extRequestIDsForCancel, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] WebUIServices.EndGetDeviceStatesArchiveByBaseStationForDate(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceStatesArchiveByBaseStationForDate(result);
        }
        
        /// <summary>
        /// Unpacks four values by position: for an array packed as device ID, date, request ID,
        /// cancel IDs, indices 0 to 3 map to those parameters, and a different packing order would
        /// fail with an InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceStatesArchiveByBaseStationForDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceID7 = ((global::System.Guid)(inValues[0]));
            System.DateTime extDate9 = ((global::System.DateTime)(inValues[1]));
            System.Guid extRequestID11 = ((global::System.Guid)(inValues[2]));
            System.Guid[] extRequestIDsForCancel13 = ((System.Guid[])(inValues[3]));
            return ((WebUIServices)(this)).BeginGetDeviceStatesArchiveByBaseStationForDate(extDeviceID7, extDate9, extRequestID11, extRequestIDsForCancel13, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result in a one-element array, which becomes the Results handed to the
        /// completion callback.
        /// </summary>
        private object[] OnEndGetDeviceStatesArchiveByBaseStationForDate(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] retVal = ((WebUIServices)(this)).EndGetDeviceStatesArchiveByBaseStationForDate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context; with no subscriber the completed result
        /// is discarded.
        /// </summary>
        private void OnGetDeviceStatesArchiveByBaseStationForDateCompleted(object state) {
            if ((this.GetDeviceStatesArchiveByBaseStationForDateCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceStatesArchiveByBaseStationForDateCompleted(this, new GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDeviceStatesArchiveByBaseStationForDateAsync(System.Guid extDeviceID, System.DateTime extDate, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel) {
            // Forwards with a null userState to the overload that also takes a user state token.
            this.GetDeviceStatesArchiveByBaseStationForDateAsync(extDeviceID, extDate, extRequestID, extRequestIDsForCancel, null);
        }
    }
}
