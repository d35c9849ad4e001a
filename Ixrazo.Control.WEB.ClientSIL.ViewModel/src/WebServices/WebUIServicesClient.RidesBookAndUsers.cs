/*
 * Client-side proxy operations for rides-book, device-state archive and user-management calls to
 * the WebUIServices duplex service contract. Each operation is exposed in three layers: an
 * explicit interface Begin/End pair that forwards straight to the channel, private
 * OnBegin/OnEnd/OnCompleted adapters, and public event-based *Async methods that feed those
 * adapters to ClientBase.InvokeAsync. InvokeAsync passes an object[] of arguments to OnBegin,
 * calls OnEnd when the channel finishes, and posts the packed results to OnCompleted, which raises
 * the matching *Completed event. Delegate fields are created on first use and reused, so every
 * call to the same operation shares one set of adapter delegates.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System.Diagnostics;
    using System.ServiceModel;
    using System;
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {
        
        /// <summary>
        /// Explicit interface member, reachable only through a WebUIServices reference; this is why
        /// the private adapters below cast this to the interface before calling it. The attribute
        /// hides it from default IntelliSense listings.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetRidesWithLazyData(System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            // Forwards unchanged to the channel; callback and asyncState come from InvokeAsync
            // when reached through OnBeginGetRidesWithLazyData.
            return base.Channel.BeginGetRidesWithLazyData(extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started above; any fault raised by the channel surfaces here as an
        /// exception, which InvokeAsync captures into the completed event's Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetRidesWithLazyData(System.IAsyncResult result) {
            return base.Channel.EndGetRidesWithLazyData(result);
        }
        
        /// <summary>
        /// Adapter matching BeginOperationDelegate: InvokeAsync hands it the argument array built
        /// in GetRidesWithLazyDataAsync, so the indexes read here must follow that array's order.
        /// </summary>
        private System.IAsyncResult OnBeginGetRidesWithLazyData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before any argument is unpacked or the channel is touched.
            this.VerifyCallbackEvents();
            // Unboxing needs the exact type: if the array order in GetRidesWithLazyDataAsync
            // changed so index 0 held a DateTime, this cast would throw InvalidCastException.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[2]));
            // Calls through the interface cast because the Begin method is implemented explicitly
            // and is not visible on this.
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetRidesWithLazyData(extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter matching EndOperationDelegate; InvokeAsync expects results as an object array,
        /// so the typed return is boxed into one.
        /// </summary>
        private object[] OnEndGetRidesWithLazyData(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetRidesWithLazyData(result);
            // The single result sits at index 0; the completed-event args receive this whole array
            // as e.Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs via the SendOrPostCallback that InvokeAsync posts, so subscribers are raised
        /// through the synchronization context captured when the call started, typically the UI
        /// thread.
        /// </summary>
        private void OnGetRidesWithLazyDataCompleted(object state) {
            // With no subscribers the result, including any error, is dropped without notice.
            if ((this.GetRidesWithLazyDataCompleted != null)) {
                // The state argument is always the InvokeAsyncCompletedEventArgs built by
                // InvokeAsync, holding results, error, cancel flag and user state.
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Wraps the raw result array in the operation's typed args so handlers read the
                // rides without casting.
                this.GetRidesWithLazyDataCompleted(this, new GetRidesWithLazyDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload; a null userState still works, but concurrent calls then cannot be
        /// told apart in the completed handler.
        /// </summary>
        public void GetRidesWithLazyDataAsync(System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.GetRidesWithLazyDataAsync(extDeviceId, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// Starts the call without blocking; the outcome arrives only through
        /// GetRidesWithLazyDataCompleted, so subscribe before calling.
        /// </summary>
        public void GetRidesWithLazyDataAsync(System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            // Adapter delegates are built lazily once per client instance and reused by later
            // calls of this operation.
            if ((this.onBeginGetRidesWithLazyDataDelegate == null)) {
                this.onBeginGetRidesWithLazyDataDelegate = new BeginOperationDelegate(this.OnBeginGetRidesWithLazyData);
            }
            if ((this.onEndGetRidesWithLazyDataDelegate == null)) {
                this.onEndGetRidesWithLazyDataDelegate = new EndOperationDelegate(this.OnEndGetRidesWithLazyData);
            }
            // The completion delegate is what InvokeAsync posts back; it must point at
            // OnGetRidesWithLazyDataCompleted for the event to fire.
            if ((this.onGetRidesWithLazyDataCompletedDelegate == null)) {
                this.onGetRidesWithLazyDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRidesWithLazyDataCompleted);
            }
            // Argument order here defines the indexes OnBeginGetRidesWithLazyData reads: device id
            // at 0, interval begin at 1, interval end at 2.
            base.InvokeAsync(this.onBeginGetRidesWithLazyDataDelegate, new object[] {
                        extDeviceId,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndGetRidesWithLazyDataDelegate, this.onGetRidesWithLazyDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for the available-months query; takes only the device id
        /// besides the async plumbing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetRidesBookAvailableMonths(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRidesBookAvailableMonths(extDeviceId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the array of available months sent back by the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookAvailableMonth[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetRidesBookAvailableMonths(System.IAsyncResult result) {
            return base.Channel.EndGetRidesBookAvailableMonths(result);
        }
        
        /// <summary>
        /// Unpacks the one-element argument array built in GetRidesBookAvailableMonthsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRidesBookAvailableMonths(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Index 0 is the only argument; the array passed by GetRidesBookAvailableMonthsAsync
            // has length 1.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetRidesBookAvailableMonths(extDeviceId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the month array into a one-element result array at index 0.
        /// </summary>
        private object[] OnEndGetRidesBookAvailableMonths(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.RidesBookAvailableMonth[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetRidesBookAvailableMonths(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back by InvokeAsync on completion; does nothing if no handler is attached.
        /// </summary>
        private void OnGetRidesBookAvailableMonthsCompleted(object state) {
            if ((this.GetRidesBookAvailableMonthsCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args carry the result array together with error, cancel flag and the
                // caller's user state.
                this.GetRidesBookAvailableMonthsCompleted(this, new GetRidesBookAvailableMonthsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetRidesBookAvailableMonthsAsync(System.Guid extDeviceId) {
            this.GetRidesBookAvailableMonthsAsync(extDeviceId, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other operations; the three fields are only ever
        /// assigned when null.
        /// </summary>
        public void GetRidesBookAvailableMonthsAsync(System.Guid extDeviceId, object userState) {
            if ((this.onBeginGetRidesBookAvailableMonthsDelegate == null)) {
                this.onBeginGetRidesBookAvailableMonthsDelegate = new BeginOperationDelegate(this.OnBeginGetRidesBookAvailableMonths);
            }
            if ((this.onEndGetRidesBookAvailableMonthsDelegate == null)) {
                this.onEndGetRidesBookAvailableMonthsDelegate = new EndOperationDelegate(this.OnEndGetRidesBookAvailableMonths);
            }
            if ((this.onGetRidesBookAvailableMonthsCompletedDelegate == null)) {
                this.onGetRidesBookAvailableMonthsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRidesBookAvailableMonthsCompleted);
            }
            // The single-element array means OnBeginGetRidesBookAvailableMonths reads index 0
            // only.
            base.InvokeAsync(this.onBeginGetRidesBookAvailableMonthsDelegate, new object[] {
                        extDeviceId}, this.onEndGetRidesBookAvailableMonthsDelegate, this.onGetRidesBookAvailableMonthsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for ride detail data over the given begin/end times.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetRidesBookRideDetailData(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRidesBookRideDetailData(extDeviceId, extRideDataBegin, extRideDataEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Result elements are recorder events, not rides; the completed args wrap this array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRecorderSXMFormatEvent[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetRidesBookRideDetailData(System.IAsyncResult result) {
            return base.Channel.EndGetRidesBookRideDetailData(result);
        }
        
        /// <summary>
        /// Reads three boxed values whose positions are fixed by GetRidesBookRideDetailDataAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRidesBookRideDetailData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // Index 1 is the begin time and index 2 the end time; swapping them in the caller's
            // array would swap them here without any error, since both are DateTime.
            System.DateTime extRideDataBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extRideDataEnd = ((System.DateTime)(inValues[2]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetRidesBookRideDetailData(extDeviceId, extRideDataBegin, extRideDataEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the event array at result index 0.
        /// </summary>
        private object[] OnEndGetRidesBookRideDetailData(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRecorderSXMFormatEvent[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetRidesBookRideDetailData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRidesBookRideDetailDataCompleted on the posting context, or skips it when
        /// nobody listens.
        /// </summary>
        private void OnGetRidesBookRideDetailDataCompleted(object state) {
            if ((this.GetRidesBookRideDetailDataCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Packs results and status into the operation's own args type.
                this.GetRidesBookRideDetailDataCompleted(this, new GetRidesBookRideDetailDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetRidesBookRideDetailDataAsync(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd) {
            this.GetRidesBookRideDetailDataAsync(extDeviceId, extRideDataBegin, extRideDataEnd, null);
        }
        
        /// <summary>
        /// Starts the ride-detail call; results arrive only through the completed event.
        /// </summary>
        public void GetRidesBookRideDetailDataAsync(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, object userState) {
            if ((this.onBeginGetRidesBookRideDetailDataDelegate == null)) {
                this.onBeginGetRidesBookRideDetailDataDelegate = new BeginOperationDelegate(this.OnBeginGetRidesBookRideDetailData);
            }
            if ((this.onEndGetRidesBookRideDetailDataDelegate == null)) {
                this.onEndGetRidesBookRideDetailDataDelegate = new EndOperationDelegate(this.OnEndGetRidesBookRideDetailData);
            }
            if ((this.onGetRidesBookRideDetailDataCompletedDelegate == null)) {
                this.onGetRidesBookRideDetailDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRidesBookRideDetailDataCompleted);
            }
            // Order device id, begin, end must match the indexes in
            // OnBeginGetRidesBookRideDetailData.
            base.InvokeAsync(this.onBeginGetRidesBookRideDetailDataDelegate, new object[] {
                        extDeviceId,
                        extRideDataBegin,
                        extRideDataEnd}, this.onEndGetRidesBookRideDetailDataDelegate, this.onGetRidesBookRideDetailDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for the device-state archive; besides the range it sends a
        /// request id and an array of request ids.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetDeviceStatesArchive(System.Guid extDeviceID, System.DateTime extDataBegin, System.DateTime extDataEnd, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceStatesArchive(extDeviceID, extDataBegin, extDataEnd, extRequestID, extRequestIDsForCancel, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the archive entries for the call completed by this result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetDeviceStatesArchive(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceStatesArchive(result);
        }
        
        /// <summary>
        /// The only adapter here that unpacks five values, including a reference-typed array.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceStatesArchive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            System.DateTime extDataBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extDataEnd = ((System.DateTime)(inValues[2]));
            // extRequestID is a Guid, so index 3 must hold a boxed Guid; a DateTime there would
            // throw on unboxing.
            System.Guid extRequestID = ((System.Guid)(inValues[3]));
            // Casting a null element to Guid[] yields null rather than throwing, so a null array
            // passes on unchanged; an array of another type would throw InvalidCastException.
            System.Guid[] extRequestIDsForCancel = ((System.Guid[])(inValues[4]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetDeviceStatesArchive(extDeviceID, extDataBegin, extDataEnd, extRequestID, extRequestIDsForCancel, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the archive array into result index 0.
        /// </summary>
        private object[] OnEndGetDeviceStatesArchive(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetDeviceStatesArchive(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetDeviceStatesArchiveCompleted with the packed result; skipped without handlers.
        /// </summary>
        private void OnGetDeviceStatesArchiveCompleted(object state) {
            if ((this.GetDeviceStatesArchiveCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceStatesArchiveCompleted(this, new GetDeviceStatesArchiveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all five values with a null user state.
        /// </summary>
        public void GetDeviceStatesArchiveAsync(System.Guid extDeviceID, System.DateTime extDataBegin, System.DateTime extDataEnd, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel) {
            this.GetDeviceStatesArchiveAsync(extDeviceID, extDataBegin, extDataEnd, extRequestID, extRequestIDsForCancel, null);
        }
        
        /// <summary>
        /// Example: a call with id D, times T1 and T2, request R and {A, B} builds the array [D,
        /// T1, T2, R, {A, B}], which OnBeginGetDeviceStatesArchive reads by index 0 to 4.
        /// </summary>
        public void GetDeviceStatesArchiveAsync(System.Guid extDeviceID, System.DateTime extDataBegin, System.DateTime extDataEnd, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, object userState) {
            if ((this.onBeginGetDeviceStatesArchiveDelegate == null)) {
                this.onBeginGetDeviceStatesArchiveDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceStatesArchive);
            }
            if ((this.onEndGetDeviceStatesArchiveDelegate == null)) {
                this.onEndGetDeviceStatesArchiveDelegate = new EndOperationDelegate(this.OnEndGetDeviceStatesArchive);
            }
            if ((this.onGetDeviceStatesArchiveCompletedDelegate == null)) {
                this.onGetDeviceStatesArchiveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceStatesArchiveCompleted);
            }
            // Array positions here are the contract with OnBeginGetDeviceStatesArchive; adding or
            // reordering a parameter means changing both.
            base.InvokeAsync(this.onBeginGetDeviceStatesArchiveDelegate, new object[] {
                        extDeviceID,
                        extDataBegin,
                        extDataEnd,
                        extRequestID,
                        extRequestIDsForCancel}, this.onEndGetDeviceStatesArchiveDelegate, this.onGetDeviceStatesArchiveCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin that takes no operation arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetSubordinateUsers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubordinateUsers(callback, asyncState);
        }
        
        /// <summary>
        /// Returns an array of user records.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WebUser[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetSubordinateUsers(System.IAsyncResult result) {
            return base.Channel.EndGetSubordinateUsers(result);
        }
        
        /// <summary>
        /// inValues is null for this operation and is never indexed, so no unpacking is needed.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubordinateUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetSubordinateUsers(callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the user array into result index 0.
        /// </summary>
        private object[] OnEndGetSubordinateUsers(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WebUser[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetSubordinateUsers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSubordinateUsersCompleted, or does nothing without subscribers.
        /// </summary>
        private void OnGetSubordinateUsersCompleted(object state) {
            if ((this.GetSubordinateUsersCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubordinateUsersCompleted(this, new GetSubordinateUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetSubordinateUsersAsync() {
            this.GetSubordinateUsersAsync(null);
        }
        
        /// <summary>
        /// Starts the parameterless user-list call and returns at once.
        /// </summary>
        public void GetSubordinateUsersAsync(object userState) {
            if ((this.onBeginGetSubordinateUsersDelegate == null)) {
                this.onBeginGetSubordinateUsersDelegate = new BeginOperationDelegate(this.OnBeginGetSubordinateUsers);
            }
            if ((this.onEndGetSubordinateUsersDelegate == null)) {
                this.onEndGetSubordinateUsersDelegate = new EndOperationDelegate(this.OnEndGetSubordinateUsers);
            }
            if ((this.onGetSubordinateUsersCompletedDelegate == null)) {
                this.onGetSubordinateUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubordinateUsersCompleted);
            }
            // Passes null instead of an argument array, which matches OnBeginGetSubordinateUsers
            // never reading it.
            base.InvokeAsync(this.onBeginGetSubordinateUsersDelegate, null, this.onEndGetSubordinateUsersDelegate, this.onGetSubordinateUsersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin fetching one user by id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetSubordinateUser(System.Guid extUserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubordinateUser(extUserID, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the list call, this returns a single WebUser rather than an array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WebUser Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetSubordinateUser(System.IAsyncResult result) {
            return base.Channel.EndGetSubordinateUser(result);
        }
        
        /// <summary>
        /// Unpacks the user id from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubordinateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extUserID = ((System.Guid)(inValues[0]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetSubordinateUser(extUserID, callback, asyncState);
        }
        
        /// <summary>
        /// A single object, possibly null, still goes into a one-element array so the results shape
        /// matches the other operations.
        /// </summary>
        private object[] OnEndGetSubordinateUser(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WebUser retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetSubordinateUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSubordinateUserCompleted with the packed single user.
        /// </summary>
        private void OnGetSubordinateUserCompleted(object state) {
            if ((this.GetSubordinateUserCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubordinateUserCompleted(this, new GetSubordinateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetSubordinateUserAsync(System.Guid extUserID) {
            this.GetSubordinateUserAsync(extUserID, null);
        }
        
        /// <summary>
        /// Same lazy-delegate setup, then a one-argument InvokeAsync.
        /// </summary>
        public void GetSubordinateUserAsync(System.Guid extUserID, object userState) {
            if ((this.onBeginGetSubordinateUserDelegate == null)) {
                this.onBeginGetSubordinateUserDelegate = new BeginOperationDelegate(this.OnBeginGetSubordinateUser);
            }
            if ((this.onEndGetSubordinateUserDelegate == null)) {
                this.onEndGetSubordinateUserDelegate = new EndOperationDelegate(this.OnEndGetSubordinateUser);
            }
            if ((this.onGetSubordinateUserCompletedDelegate == null)) {
                this.onGetSubordinateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubordinateUserCompleted);
            }
            base.InvokeAsync(this.onBeginGetSubordinateUserDelegate, new object[] {
                        extUserID}, this.onEndGetSubordinateUserDelegate, this.onGetSubordinateUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for adding a user; extParetnUserId, the user record and the
        /// password string are all sent to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginAddUser(System.Guid extParetnUserId, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, string extUserPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddUser(extParetnUserId, extUser, extUserPassword, callback, asyncState);
        }
        
        /// <summary>
        /// The service answers with a bool, which the adapter below boxes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndAddUser(System.IAsyncResult result) {
            return base.Channel.EndAddUser(result);
        }
        
        /// <summary>
        /// Reads three values of three different types; only the Guid cast needs a non-null value,
        /// since the WebUser and string casts accept null.
        /// </summary>
        private System.IAsyncResult OnBeginAddUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extParetnUserId = ((System.Guid)(inValues[0]));
            Ixrazo.Control.Interface.MILAVIK.WebUser extUser = ((Ixrazo.Control.Interface.MILAVIK.WebUser)(inValues[1]));
            // The password travels as a plain string element of the argument array until handed to
            // the channel.
            string extUserPassword = ((string)(inValues[2]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginAddUser(extParetnUserId, extUser, extUserPassword, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into result index 0 for AddUserCompletedEventArgs.
        /// </summary>
        private object[] OnEndAddUser(System.IAsyncResult result) {
            bool retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndAddUser(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddUserCompleted; when no handler is attached the returned bool is not observed.
        /// </summary>
        private void OnAddUserCompleted(object state) {
            if ((this.AddUserCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.AddUserCompleted(this, new AddUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void AddUserAsync(System.Guid extParetnUserId, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, string extUserPassword) {
            this.AddUserAsync(extParetnUserId, extUser, extUserPassword, null);
        }
        
        /// <summary>
        /// Starts adding a user; the bool outcome is available only in AddUserCompleted.
        /// </summary>
        public void AddUserAsync(System.Guid extParetnUserId, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, string extUserPassword, object userState) {
            if ((this.onBeginAddUserDelegate == null)) {
                this.onBeginAddUserDelegate = new BeginOperationDelegate(this.OnBeginAddUser);
            }
            if ((this.onEndAddUserDelegate == null)) {
                this.onEndAddUserDelegate = new EndOperationDelegate(this.OnEndAddUser);
            }
            if ((this.onAddUserCompletedDelegate == null)) {
                this.onAddUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddUserCompleted);
            }
            // Order parent id, user, password matches indexes 0, 1, 2 in OnBeginAddUser.
            base.InvokeAsync(this.onBeginAddUserDelegate, new object[] {
                        extParetnUserId,
                        extUser,
                        extUserPassword}, this.onEndAddUserDelegate, this.onAddUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for updating a user under the given parent id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginUpdateUser(System.Guid extParentUserID, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateUser(extParentUserID, extUser, callback, asyncState);
        }
        
        /// <summary>
        /// The End call returns nothing; it is still needed to complete the call and surface any
        /// fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndUpdateUser(System.IAsyncResult result) {
            base.Channel.EndUpdateUser(result);
        }
        
        /// <summary>
        /// Unpacks the parent id and user record from indexes 0 and 1.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extParentUserID = ((System.Guid)(inValues[0]));
            Ixrazo.Control.Interface.MILAVIK.WebUser extUser = ((Ixrazo.Control.Interface.MILAVIK.WebUser)(inValues[1]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginUpdateUser(extParentUserID, extUser, callback, asyncState);
        }
        
        /// <summary>
        /// Calls End only to finish the operation and let any exception reach InvokeAsync.
        /// </summary>
        private object[] OnEndUpdateUser(System.IAsyncResult result) {
            ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndUpdateUser(result);
            // With no return value the results are null, so the completed event uses the plain
            // AsyncCompletedEventArgs.
            return null;
        }
        
        /// <summary>
        /// Raises UpdateUserCompleted when subscribed.
        /// </summary>
        private void OnUpdateUserCompleted(object state) {
            if ((this.UpdateUserCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // No Results are passed; handlers learn success only from Error being null and
                // Cancelled being false.
                this.UpdateUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void UpdateUserAsync(System.Guid extParentUserID, Ixrazo.Control.Interface.MILAVIK.WebUser extUser) {
            this.UpdateUserAsync(extParentUserID, extUser, null);
        }
        
        /// <summary>
        /// Starts the update; completion is reported through UpdateUserCompleted.
        /// </summary>
        public void UpdateUserAsync(System.Guid extParentUserID, Ixrazo.Control.Interface.MILAVIK.WebUser extUser, object userState) {
            if ((this.onBeginUpdateUserDelegate == null)) {
                this.onBeginUpdateUserDelegate = new BeginOperationDelegate(this.OnBeginUpdateUser);
            }
            if ((this.onEndUpdateUserDelegate == null)) {
                this.onEndUpdateUserDelegate = new EndOperationDelegate(this.OnEndUpdateUser);
            }
            if ((this.onUpdateUserCompletedDelegate == null)) {
                this.onUpdateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateUserCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateUserDelegate, new object[] {
                        extParentUserID,
                        extUser}, this.onEndUpdateUserDelegate, this.onUpdateUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for deleting a user by id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginDeleteUser(System.Guid extUserId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUser(extUserId, callback, asyncState);
        }
        
        /// <summary>
        /// Void End; completes the call so faults can surface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndDeleteUser(System.IAsyncResult result) {
            base.Channel.EndDeleteUser(result);
        }
        
        /// <summary>
        /// Unpacks the user id from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extUserId = ((System.Guid)(inValues[0]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginDeleteUser(extUserId, callback, asyncState);
        }
        
        /// <summary>
        /// End is invoked for completion and error propagation only.
        /// </summary>
        private object[] OnEndDeleteUser(System.IAsyncResult result) {
            ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndDeleteUser(result);
            // No result values exist, so null is returned as the result array.
            return null;
        }
        
        /// <summary>
        /// Raises DeleteUserCompleted when any handler is attached.
        /// </summary>
        private void OnDeleteUserCompleted(object state) {
            if ((this.DeleteUserCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the base args type because there are no results to carry.
                this.DeleteUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void DeleteUserAsync(System.Guid extUserId) {
            this.DeleteUserAsync(extUserId, null);
        }
        
        /// <summary>
        /// Lazily builds the three delegates, then hands the one-element argument array to
        /// InvokeAsync.
        /// </summary>
        public void DeleteUserAsync(System.Guid extUserId, object userState) {
            if ((this.onBeginDeleteUserDelegate == null)) {
                this.onBeginDeleteUserDelegate = new BeginOperationDelegate(this.OnBeginDeleteUser);
            }
            if ((this.onEndDeleteUserDelegate == null)) {
                this.onEndDeleteUserDelegate = new EndOperationDelegate(this.OnEndDeleteUser);
            }
            if ((this.onDeleteUserCompletedDelegate == null)) {
                this.onDeleteUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUserCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUserDelegate, new object[] {
                        extUserId}, this.onEndDeleteUserDelegate, this.onDeleteUserCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface Begin for the driver list; takes no operation arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetAllDrivers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllDrivers(callback, asyncState);
        }
        
        /// <summary>
        /// Returns the array of driver records.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookDriver[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetAllDrivers(System.IAsyncResult result) {
            return base.Channel.EndGetAllDrivers(result);
        }
        
        /// <summary>
        /// Ignores inValues, since this operation has no arguments to unpack.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllDrivers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetAllDrivers(callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the driver array into result index 0.
        /// </summary>
        private object[] OnEndGetAllDrivers(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.RidesBookDriver[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetAllDrivers(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAllDriversCompleted on the posting context, or drops the result when nobody
        /// listens.
        /// </summary>
        private void OnGetAllDriversCompleted(object state) {
            if ((this.GetAllDriversCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllDriversCompleted(this, new GetAllDriversCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless entry point for the driver list.
        /// </summary>
        public void GetAllDriversAsync() {
            // Delegates to the overload taking a user state, passing null.
            this.GetAllDriversAsync(null);
        }
    }
}
