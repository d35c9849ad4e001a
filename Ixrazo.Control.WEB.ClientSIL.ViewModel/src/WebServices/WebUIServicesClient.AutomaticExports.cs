/*
 * Client-side asynchronous access to a duplex service contract for automatic export items,
 * exported-file info, a reminder time, a custom sender address, a device SMS limit and a per-date
 * device state archive. Each operation follows one chain: the public XxxAsync method packs its
 * arguments into an object array and hands it to base.InvokeAsync with three cached delegates.
 * InvokeAsync calls the OnBeginXxx delegate, which unpacks the array by position and starts the
 * call on the channel through the explicit WebUIServices.BeginXxx member. When the call finishes,
 * OnEndXxx collects the result, and OnXxxCompleted raises the XxxCompleted event on the captured
 * synchronization context. The delegate fields are shared per operation and are built on the first
 * call, then reused.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        /// <summary>
        /// Starts the per-date archive request for one device and returns at once; the outcome
        /// arrives later only through the completion delegate. The two request GUIDs and the cancel
        /// list are passed through unchanged, and a null extRequestIDsForCancel is packed as a null
        /// array element.
        /// </summary>
        public void GetDeviceStatesArchiveByBaseStationForDateAsync(System.Guid extDeviceID, System.DateTime extDate, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, object userState) {
            // The three delegates are created lazily on the first call of this operation and kept
            // in fields, so later calls reuse the same instances instead of allocating new ones
            // each time.
            if ((this.onBeginGetDeviceStatesArchiveByBaseStationForDateDelegate == null)) {
                this.onBeginGetDeviceStatesArchiveByBaseStationForDateDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetDeviceStatesArchiveByBaseStationForDate);
            }
            if ((this.onEndGetDeviceStatesArchiveByBaseStationForDateDelegate == null)) {
                this.onEndGetDeviceStatesArchiveByBaseStationForDateDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetDeviceStatesArchiveByBaseStationForDate);
            }
            // SendOrPostCallback is the type InvokeAsync expects for completion, because it posts
            // the callback through the SynchronizationContext that was current when InvokeAsync
            // was called.
            if ((this.onGetDeviceStatesArchiveByBaseStationForDateCompletedDelegate == null)) {
                this.onGetDeviceStatesArchiveByBaseStationForDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceStatesArchiveByBaseStationForDateCompleted);
            }
            // The begin delegate gets these four values as one object array in exactly this order,
            // so positions 0 to 3 are the contract between this packing and the unpacking on the
            // begin side.
            base.InvokeAsync(this.onBeginGetDeviceStatesArchiveByBaseStationForDateDelegate, new object[] {
                        extDeviceID,
                        extDate,
                        extRequestID,
                        extRequestIDsForCancel}, this.onEndGetDeviceStatesArchiveByBaseStationForDateDelegate, this.onGetDeviceStatesArchiveByBaseStationForDateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hidden from normal IntelliSense listings so callers see the event-based XxxAsync methods
        /// rather than the raw Begin/End pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginAddAutomaticExportItem(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extNewItem, System.AsyncCallback callback, object asyncState) {
            // Explicit interface member that only forwards to the channel;
            // OnBeginAddAutomaticExportItem reaches it by casting this to WebUIServices.
            return base.Channel.BeginAddAutomaticExportItem(extNewItem, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the add call; any fault raised by the channel surfaces here as an exception, which
        /// InvokeAsync turns into the Error of the completion arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndAddAutomaticExportItem(System.IAsyncResult result) {
            base.Channel.EndAddAutomaticExportItem(result);
        }
        
        /// <summary>
        /// Begin delegate for the add operation: inValues is the one-element array built by
        /// AddAutomaticExportItemAsync, and callback and asyncState come from InvokeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddAutomaticExportItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs VerifyCallbackEvents before each channel call; every OnBegin method in this
            // class does the same as its first step.
            this.VerifyCallbackEvents();
            // A null item stays null through this reference cast; it fails only if element 0 holds
            // some other type.
            Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extNewItem = ((Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem)(inValues[0]));
            // The cast to the interface is needed because the Begin method is an explicit
            // implementation and cannot be called on this directly.
            return ((WebUIServices)(this)).BeginAddAutomaticExportItem(extNewItem, callback, asyncState);
        }
        
        /// <summary>
        /// Add returns nothing, so the end delegate calls EndAddAutomaticExportItem only to
        /// complete the call and to let its exception propagate.
        /// </summary>
        private object[] OnEndAddAutomaticExportItem(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndAddAutomaticExportItem(result);
            // Returning null leaves the Results of the completion arguments null; the completed
            // handler never reads them for this operation.
            return null;
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when the call began, so handlers can touch
        /// objects bound to that thread.
        /// </summary>
        private void OnAddAutomaticExportItemCompleted(object state) {
            // With no subscriber nothing is raised, and the error and cancel state of this call
            // are not passed on anywhere.
            if ((this.AddAutomaticExportItemCompleted != null)) {
                // state is always the InvokeAsyncCompletedEventArgs that InvokeAsync builds, so
                // this cast matches what the base class posts.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Repackages the outcome as plain AsyncCompletedEventArgs because the operation
                // has no return value; subscribers must check Error themselves.
                this.AddAutomaticExportItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with no user state; completion handlers then see a null UserState.
        /// </summary>
        public void AddAutomaticExportItemAsync(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extNewItem) {
            this.AddAutomaticExportItemAsync(extNewItem, null);
        }
        
        /// <summary>
        /// userState travels untouched to UserState of the completion arguments, which lets a
        /// caller tell apart several concurrent add calls sharing one handler.
        /// </summary>
        public void AddAutomaticExportItemAsync(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extNewItem, object userState) {
            // Lazy creation matches the other operations: each delegate is built once per client
            // instance and reused.
            if ((this.onBeginAddAutomaticExportItemDelegate == null)) {
                this.onBeginAddAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginAddAutomaticExportItem);
            }
            if ((this.onEndAddAutomaticExportItemDelegate == null)) {
                this.onEndAddAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndAddAutomaticExportItem);
            }
            if ((this.onAddAutomaticExportItemCompletedDelegate == null)) {
                this.onAddAutomaticExportItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAutomaticExportItemCompleted);
            }
            // The single-element array is the only input; OnBeginAddAutomaticExportItem reads it
            // from index 0.
            base.InvokeAsync(this.onBeginAddAutomaticExportItemDelegate, new object[] {
                        extNewItem}, this.onEndAddAutomaticExportItemDelegate, this.onAddAutomaticExportItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hidden forwarding member for update; it passes the item and the InvokeAsync callback
        /// state straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateAutomaticExportItem(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extItem, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAutomaticExportItem(extItem, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateAutomaticExportItem(System.IAsyncResult result) {
            base.Channel.EndUpdateAutomaticExportItem(result);
        }
        
        /// <summary>
        /// Same shape as the add begin delegate: one item at index 0, forwarded through the
        /// interface cast.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateAutomaticExportItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extItem = ((Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateAutomaticExportItem(extItem, callback, asyncState);
        }
        
        /// <summary>
        /// Update returns nothing, so the result array is null and only the exception, if any,
        /// matters.
        /// </summary>
        private object[] OnEndUpdateAutomaticExportItem(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateAutomaticExportItem(result);
            return null;
        }
        
        /// <summary>
        /// Raises UpdateAutomaticExportItemCompleted with error, cancel flag and user state only.
        /// </summary>
        private void OnUpdateAutomaticExportItemCompleted(object state) {
            if ((this.UpdateAutomaticExportItemCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAutomaticExportItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void UpdateAutomaticExportItemAsync(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extItem) {
            this.UpdateAutomaticExportItemAsync(extItem, null);
        }
        
        /// <summary>
        /// Queues the update through InvokeAsync and returns at once; the item is only read later,
        /// when the begin delegate runs.
        /// </summary>
        public void UpdateAutomaticExportItemAsync(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extItem, object userState) {
            if ((this.onBeginUpdateAutomaticExportItemDelegate == null)) {
                this.onBeginUpdateAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateAutomaticExportItem);
            }
            if ((this.onEndUpdateAutomaticExportItemDelegate == null)) {
                this.onEndUpdateAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateAutomaticExportItem);
            }
            if ((this.onUpdateAutomaticExportItemCompletedDelegate == null)) {
                this.onUpdateAutomaticExportItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAutomaticExportItemCompleted);
            }
            // The item reference is stored in the array, not copied, so the object the caller
            // passed is what gets sent.
            base.InvokeAsync(this.onBeginUpdateAutomaticExportItemDelegate, new object[] {
                        extItem}, this.onEndUpdateAutomaticExportItemDelegate, this.onUpdateAutomaticExportItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Delete takes only the item GUID; the explicit member forwards it and the async state to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteAutomaticExportItem(System.Guid extItemID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAutomaticExportItem(extItemID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndDeleteAutomaticExportItem(System.IAsyncResult result) {
            base.Channel.EndDeleteAutomaticExportItem(result);
        }
        
        /// <summary>
        /// Begin delegate for delete, reading one GUID from the packed array.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteAutomaticExportItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxing requires element 0 to be a boxed Guid, which DeleteAutomaticExportItemAsync
            // guarantees because its parameter type is Guid.
            System.Guid extItemID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginDeleteAutomaticExportItem(extItemID, callback, asyncState);
        }
        
        /// <summary>
        /// No return value; a null array is returned after completing the call.
        /// </summary>
        private object[] OnEndDeleteAutomaticExportItem(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndDeleteAutomaticExportItem(result);
            return null;
        }
        
        /// <summary>
        /// Completion for delete follows the same no-result pattern: nothing happens when no
        /// handler is attached.
        /// </summary>
        private void OnDeleteAutomaticExportItemCompleted(object state) {
            if ((this.DeleteAutomaticExportItemCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAutomaticExportItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state, forwarding null.
        /// </summary>
        public void DeleteAutomaticExportItemAsync(System.Guid extItemID) {
            this.DeleteAutomaticExportItemAsync(extItemID, null);
        }
        
        /// <summary>
        /// The GUID is boxed into the inputs array here and unboxed on the begin side.
        /// </summary>
        public void DeleteAutomaticExportItemAsync(System.Guid extItemID, object userState) {
            if ((this.onBeginDeleteAutomaticExportItemDelegate == null)) {
                this.onBeginDeleteAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteAutomaticExportItem);
            }
            if ((this.onEndDeleteAutomaticExportItemDelegate == null)) {
                this.onEndDeleteAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteAutomaticExportItem);
            }
            if ((this.onDeleteAutomaticExportItemCompletedDelegate == null)) {
                this.onDeleteAutomaticExportItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAutomaticExportItemCompleted);
            }
            // One boxed GUID is the whole input; an empty Guid is passed on like any other value.
            base.InvokeAsync(this.onBeginDeleteAutomaticExportItemDelegate, new object[] {
                        extItemID}, this.onEndDeleteAutomaticExportItemDelegate, this.onDeleteAutomaticExportItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Read-all has no inputs besides the async plumbing, so the channel call takes only
        /// callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadAllAutomaticExportItems(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadAllAutomaticExportItems(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem[] WebUIServices.EndReadAllAutomaticExportItems(System.IAsyncResult result) {
            return base.Channel.EndReadAllAutomaticExportItems(result);
        }
        
        /// <summary>
        /// inValues is null for this operation and is never read.
        /// </summary>
        private System.IAsyncResult OnBeginReadAllAutomaticExportItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Starts the read through the explicit interface member, as the other begin delegates
            // do.
            return ((WebUIServices)(this)).BeginReadAllAutomaticExportItems(callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, this end delegate returns the fetched array as the single
        /// result element.
        /// </summary>
        private object[] OnEndReadAllAutomaticExportItems(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem[] retVal = ((WebUIServices)(this)).EndReadAllAutomaticExportItems(result);
            // Wrapping gives a one-element result array: if the service returns three items,
            // Results.Length is 1 and Results[0] is the three-item array; a null reply makes
            // Results[0] null.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion for read-all carries the result array into a typed event argument.
        /// </summary>
        private void OnReadAllAutomaticExportItemsCompleted(object state) {
            if ((this.ReadAllAutomaticExportItemsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // ReadAllAutomaticExportItemsCompletedEventArgs receives e.Results as built by
                // OnEndReadAllAutomaticExportItems, together with the error, cancel flag and user
                // state.
                this.ReadAllAutomaticExportItemsCompleted(this, new ReadAllAutomaticExportItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts read-all with a null user state.
        /// </summary>
        public void ReadAllAutomaticExportItemsAsync() {
            this.ReadAllAutomaticExportItemsAsync(null);
        }
        
        /// <summary>
        /// Full overload: builds the three delegates on first use, then queues the call.
        /// </summary>
        public void ReadAllAutomaticExportItemsAsync(object userState) {
            if ((this.onBeginReadAllAutomaticExportItemsDelegate == null)) {
                this.onBeginReadAllAutomaticExportItemsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginReadAllAutomaticExportItems);
            }
            if ((this.onEndReadAllAutomaticExportItemsDelegate == null)) {
                this.onEndReadAllAutomaticExportItemsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndReadAllAutomaticExportItems);
            }
            if ((this.onReadAllAutomaticExportItemsCompletedDelegate == null)) {
                this.onReadAllAutomaticExportItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadAllAutomaticExportItemsCompleted);
            }
            // Null is passed as the inputs array because the operation takes no arguments.
            base.InvokeAsync(this.onBeginReadAllAutomaticExportItemsDelegate, null, this.onEndReadAllAutomaticExportItemsDelegate, this.onReadAllAutomaticExportItemsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches one item by GUID; the explicit member forwards to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetAutomaticExportItem(System.Guid extItemID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAutomaticExportItem(extItemID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem WebUIServices.EndGetAutomaticExportItem(System.IAsyncResult result) {
            return base.Channel.EndGetAutomaticExportItem(result);
        }
        
        /// <summary>
        /// Unboxes the item GUID from index 0 before starting the call.
        /// </summary>
        private System.IAsyncResult OnBeginGetAutomaticExportItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extItemID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginGetAutomaticExportItem(extItemID, callback, asyncState);
        }
        
        /// <summary>
        /// The single returned item, possibly null, becomes element 0 of the result array.
        /// </summary>
        private object[] OnEndGetAutomaticExportItem(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem retVal = ((WebUIServices)(this)).EndGetAutomaticExportItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetAutomaticExportItemCompletedEventArgs from the posted state, but only when a
        /// handler is attached.
        /// </summary>
        private void OnGetAutomaticExportItemCompleted(object state) {
            if ((this.GetAutomaticExportItemCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Results is passed whole; the event argument type decides how element 0 is
                // exposed.
                this.GetAutomaticExportItemCompleted(this, new GetAutomaticExportItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void GetAutomaticExportItemAsync(System.Guid extItemID) {
            this.GetAutomaticExportItemAsync(extItemID, null);
        }
        
        /// <summary>
        /// Packs the GUID and queues the call; the event fires later on the captured context.
        /// </summary>
        public void GetAutomaticExportItemAsync(System.Guid extItemID, object userState) {
            if ((this.onBeginGetAutomaticExportItemDelegate == null)) {
                this.onBeginGetAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetAutomaticExportItem);
            }
            if ((this.onEndGetAutomaticExportItemDelegate == null)) {
                this.onEndGetAutomaticExportItemDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetAutomaticExportItem);
            }
            if ((this.onGetAutomaticExportItemCompletedDelegate == null)) {
                this.onGetAutomaticExportItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAutomaticExportItemCompleted);
            }
            // The single GUID is the only input, read from index 0.
            base.InvokeAsync(this.onBeginGetAutomaticExportItemDelegate, new object[] {
                        extItemID}, this.onEndGetAutomaticExportItemDelegate, this.onGetAutomaticExportItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns info on the files already exported automatically; this request takes no
        /// arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetAutomaticallyExportedFilesInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAutomaticallyExportedFilesInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.AutomaticallyExportedFileInfo[] WebUIServices.EndGetAutomaticallyExportedFilesInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAutomaticallyExportedFilesInfo(result);
        }
        
        /// <summary>
        /// inValues is ignored since the operation has no parameters.
        /// </summary>
        private System.IAsyncResult OnBeginGetAutomaticallyExportedFilesInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginGetAutomaticallyExportedFilesInfo(callback, asyncState);
        }
        
        /// <summary>
        /// The info array is wrapped as the sole result element, the same way the read-all
        /// operation does it.
        /// </summary>
        private object[] OnEndGetAutomaticallyExportedFilesInfo(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.AutomaticallyExportedFileInfo[] retVal = ((WebUIServices)(this)).EndGetAutomaticallyExportedFilesInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the files-info event with the typed result arguments.
        /// </summary>
        private void OnGetAutomaticallyExportedFilesInfoCompleted(object state) {
            if ((this.GetAutomaticallyExportedFilesInfoCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the one-element array from OnEndGetAutomaticallyExportedFilesInfo;
                // it is null when the end step threw, so the event argument type must handle that
                // case.
                this.GetAutomaticallyExportedFilesInfoCompleted(this, new GetAutomaticallyExportedFilesInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the files-info request with a null user state.
        /// </summary>
        public void GetAutomaticallyExportedFilesInfoAsync() {
            this.GetAutomaticallyExportedFilesInfoAsync(null);
        }
        
        /// <summary>
        /// Caches the three delegates for this operation and hands them to InvokeAsync.
        /// </summary>
        public void GetAutomaticallyExportedFilesInfoAsync(object userState) {
            if ((this.onBeginGetAutomaticallyExportedFilesInfoDelegate == null)) {
                this.onBeginGetAutomaticallyExportedFilesInfoDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetAutomaticallyExportedFilesInfo);
            }
            if ((this.onEndGetAutomaticallyExportedFilesInfoDelegate == null)) {
                this.onEndGetAutomaticallyExportedFilesInfoDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetAutomaticallyExportedFilesInfo);
            }
            if ((this.onGetAutomaticallyExportedFilesInfoCompletedDelegate == null)) {
                this.onGetAutomaticallyExportedFilesInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAutomaticallyExportedFilesInfoCompleted);
            }
            // No inputs, so a null array is passed, as for read-all.
            base.InvokeAsync(this.onBeginGetAutomaticallyExportedFilesInfoDelegate, null, this.onEndGetAutomaticallyExportedFilesInfoDelegate, this.onGetAutomaticallyExportedFilesInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one DateTime value through to the channel as is; no time zone conversion takes
        /// place in this member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT(extLastAutoExportedDataForDownloadReminderTimeGMT, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.IAsyncResult result) {
            base.Channel.EndUpdateNewAutoExportedDataForDownloadReminderTimeGMT(result);
        }
        
        /// <summary>
        /// Begin delegate for the reminder time update.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxes the DateTime exactly as it was packed, keeping its Kind and ticks unchanged.
            System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT = ((System.DateTime)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT(extLastAutoExportedDataForDownloadReminderTimeGMT, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: completes the call and yields no results.
        /// </summary>
        private object[] OnEndUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateNewAutoExportedDataForDownloadReminderTimeGMT(result);
            return null;
        }
        
        /// <summary>
        /// Reports completion of the reminder time update without a result payload.
        /// </summary>
        private void OnUpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted(object state) {
            if ((this.UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state, forwarding null.
        /// </summary>
        public void UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT) {
            this.UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(extLastAutoExportedDataForDownloadReminderTimeGMT, null);
        }
        
        /// <summary>
        /// Queues the reminder time update; the DateTime is boxed into the inputs array.
        /// </summary>
        public void UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT, object userState) {
            if ((this.onBeginUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate == null)) {
                this.onBeginUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT);
            }
            if ((this.onEndUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate == null)) {
                this.onEndUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateNewAutoExportedDataForDownloadReminderTimeGMT);
            }
            if ((this.onUpdateNewAutoExportedDataForDownloadReminderTimeGMTCompletedDelegate == null)) {
                this.onUpdateNewAutoExportedDataForDownloadReminderTimeGMTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted);
            }
            // The DateTime is the only input, at index 0.
            base.InvokeAsync(this.onBeginUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate, new object[] {
                        extLastAutoExportedDataForDownloadReminderTimeGMT}, this.onEndUpdateNewAutoExportedDataForDownloadReminderTimeGMTDelegate, this.onUpdateNewAutoExportedDataForDownloadReminderTimeGMTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a user GUID and a sender address string and forwards both to the channel in that
        /// order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginChangeCustomEmailSenderAddress(System.Guid extUserId, string extCustomEmailSenderAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeCustomEmailSenderAddress(extUserId, extCustomEmailSenderAddress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndChangeCustomEmailSenderAddress(System.IAsyncResult result) {
            base.Channel.EndChangeCustomEmailSenderAddress(result);
        }
        
        /// <summary>
        /// Two inputs here, so the array layout matters: index 0 is the user GUID and index 1 is
        /// the address.
        /// </summary>
        private System.IAsyncResult OnBeginChangeCustomEmailSenderAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extUserId = ((System.Guid)(inValues[0]));
            // A null address passes this cast unchanged and is sent to the service as null.
            string extCustomEmailSenderAddress = ((string)(inValues[1]));
            return ((WebUIServices)(this)).BeginChangeCustomEmailSenderAddress(extUserId, extCustomEmailSenderAddress, callback, asyncState);
        }
        
        /// <summary>
        /// No return value; a null result array follows a successful end call.
        /// </summary>
        private object[] OnEndChangeCustomEmailSenderAddress(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndChangeCustomEmailSenderAddress(result);
            return null;
        }
        
        /// <summary>
        /// Raises the address-change event with error, cancel flag and user state.
        /// </summary>
        private void OnChangeCustomEmailSenderAddressCompleted(object state) {
            if ((this.ChangeCustomEmailSenderAddressCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeCustomEmailSenderAddressCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; forwards both arguments and null.
        /// </summary>
        public void ChangeCustomEmailSenderAddressAsync(System.Guid extUserId, string extCustomEmailSenderAddress) {
            this.ChangeCustomEmailSenderAddressAsync(extUserId, extCustomEmailSenderAddress, null);
        }
        
        /// <summary>
        /// Builds or reuses the three delegates for this operation, then queues the call.
        /// </summary>
        public void ChangeCustomEmailSenderAddressAsync(System.Guid extUserId, string extCustomEmailSenderAddress, object userState) {
            if ((this.onBeginChangeCustomEmailSenderAddressDelegate == null)) {
                this.onBeginChangeCustomEmailSenderAddressDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginChangeCustomEmailSenderAddress);
            }
            if ((this.onEndChangeCustomEmailSenderAddressDelegate == null)) {
                this.onEndChangeCustomEmailSenderAddressDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndChangeCustomEmailSenderAddress);
            }
            if ((this.onChangeCustomEmailSenderAddressCompletedDelegate == null)) {
                this.onChangeCustomEmailSenderAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeCustomEmailSenderAddressCompleted);
            }
            // Order in this array must match the begin delegate: user GUID first, address second;
            // swapping them would make the Guid unbox fail.
            base.InvokeAsync(this.onBeginChangeCustomEmailSenderAddressDelegate, new object[] {
                        extUserId,
                        extCustomEmailSenderAddress}, this.onEndChangeCustomEmailSenderAddressDelegate, this.onChangeCustomEmailSenderAddressCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards a device GUID and an integer limit to the channel; any range check on the limit
        /// happens beyond this member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateDeviceSMSNotificationLimit(System.Guid extDeviceId, int extDeviceSMSNotificationLimit, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDeviceSMSNotificationLimit(extDeviceId, extDeviceSMSNotificationLimit, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateDeviceSMSNotificationLimit(System.IAsyncResult result) {
            base.Channel.EndUpdateDeviceSMSNotificationLimit(result);
        }
        
        /// <summary>
        /// Reads the device GUID and the limit by position from the inputs array.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDeviceSMSNotificationLimit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // Unboxing to int needs a boxed int in element 1; a boxed long or short there would
            // throw InvalidCastException.
            int extDeviceSMSNotificationLimit = ((int)(inValues[1]));
            return ((WebUIServices)(this)).BeginUpdateDeviceSMSNotificationLimit(extDeviceId, extDeviceSMSNotificationLimit, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the limit update; there are no results to return.
        /// </summary>
        private object[] OnEndUpdateDeviceSMSNotificationLimit(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDeviceSMSNotificationLimit(result);
            return null;
        }
        
        /// <summary>
        /// Raises UpdateDeviceSMSNotificationLimitCompleted only when a handler is attached.
        /// </summary>
        private void OnUpdateDeviceSMSNotificationLimitCompleted(object state) {
            if ((this.UpdateDeviceSMSNotificationLimitCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDeviceSMSNotificationLimitCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the limit update with a null user state.
        /// </summary>
        public void UpdateDeviceSMSNotificationLimitAsync(System.Guid extDeviceId, int extDeviceSMSNotificationLimit) {
            // Forwards to the overload taking userState, which queues the call through InvokeAsync
            // like the other operations.
            this.UpdateDeviceSMSNotificationLimitAsync(extDeviceId, extDeviceSMSNotificationLimit, null);
        }
    }
}
