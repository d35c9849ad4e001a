/*
 * Sends export requests for devices and time intervals to a remote service over a duplex WCF
 * channel without blocking, and reports each finished export through an event. For each operation,
 * the public XxxAsync method caches three delegates on first use and passes them to
 * ClientBase.InvokeAsync along with an argument array. InvokeAsync runs OnBeginXxx, which unpacks
 * the array and calls the explicit interface Begin method, and that method forwards to
 * base.Channel. When the remote call ends, OnEndXxx calls the matching End method and wraps its
 * string reply in a one-element array, and OnXxxCompleted turns the posted completion state into
 * typed event args for the XxxCompleted event. The delegate fields are the state each operation
 * keeps between calls, and each argument array's order must match the indexes its OnBegin method
 * reads.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System.ServiceModel;
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {
        
        /// <summary>
        /// Starts a single-device day export without waiting for it. userState comes back unchanged
        /// in the completion args, so a caller running several exports at once can match each
        /// result to its request.
        /// </summary>
        public void ExportDaysAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            // The three delegates are built the first time and kept in fields, so later exports of
            // this kind reuse the same instances instead of allocating new ones per request.
            if ((this.onBeginExportDaysDelegate == null)) {
                this.onBeginExportDaysDelegate = new BeginOperationDelegate(this.OnBeginExportDays);
            }
            if ((this.onEndExportDaysDelegate == null)) {
                this.onEndExportDaysDelegate = new EndOperationDelegate(this.OnEndExportDays);
            }
            if ((this.onExportDaysCompletedDelegate == null)) {
                this.onExportDaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportDaysCompleted);
            }
            // InvokeAsync calls the begin delegate with this array and calls the end delegate once
            // the channel signals completion. It then posts the completed callback through the
            // synchronization context captured at this call, so completed handlers run on that
            // context, for example the UI thread if the export was started there. The order here
            // fixes the slots the begin method reads: format at 0, device id at 1, interval begin
            // at 2 and interval end at 3.
            base.InvokeAsync(this.onBeginExportDaysDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceId,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndExportDaysDelegate, this.onExportDaysCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, so it can only be called through a WebUIServices
        /// reference, and the Advanced browsable state keeps it out of normal member listings. It
        /// hands all arguments unchanged to the channel proxy, which starts the remote bulk day
        /// export and returns the IAsyncResult that EndBulkExportDays later consumes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginBulkExportDays(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBulkExportDays(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the remote call tied to result and returns the service's string reply. A fault
        /// or channel failure surfaces here as an exception, which InvokeAsync catches and reports
        /// through the completion args' Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndBulkExportDays(System.IAsyncResult result) {
            return base.Channel.EndBulkExportDays(result);
        }
        
        /// <summary>
        /// Adapts the untyped begin delegate signature to the typed interface call. InvokeAsync
        /// supplies inValues, its own callback and state, and later passes the returned
        /// IAsyncResult to OnEndBulkExportDays.
        /// </summary>
        private System.IAsyncResult OnBeginBulkExportDays(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before any slot is read and before the request starts, so whatever
            // VerifyCallbackEvents rejects stops the call before it reaches the service.
            this.VerifyCallbackEvents();
            // Each slot is cast back to the exact type BulkExportDaysAsync boxed into it. If the
            // array order changed without these indexes changing, the cast would throw
            // InvalidCastException, for example when the Guid[] in slot 1 is read as an
            // ExportFormat.
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            // A null device array passes through, because a null reference casts to Guid[] without
            // error. The value-type slots are never null, because the public parameters that fill
            // them are value types.
            System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[1]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
            // The cast to the contract interface is required because BeginBulkExportDays is
            // implemented explicitly and is not reachable through the class type.
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginBulkExportDays(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this after the channel completes and expects the results as object[].
        /// The single string becomes element 0 of the Results passed on to the completed callback.
        /// </summary>
        private object[] OnEndBulkExportDays(System.IAsyncResult result) {
            // If the End call throws, InvokeAsync records the exception as Error and hands on null
            // Results instead of this array.
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndBulkExportDays(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Receives, as state, the InvokeAsyncCompletedEventArgs that InvokeAsync posted, and
        /// copies its results, error, cancellation flag and user state into the operation-specific
        /// args. With no subscriber, the reply is dropped silently.
        /// </summary>
        private void OnBulkExportDaysCompleted(object state) {
            // This test keeps an export started with no handler attached from throwing
            // NullReferenceException when it completes.
            if ((this.BulkExportDaysCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are passed on as they came. After a failure,
                // e.Results is null, so handlers need to check Error before they use the result.
                this.BulkExportDaysCompleted(this, new BulkExportDaysCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the bulk day export with a null user state, so completions of calls made through
        /// this overload cannot be told apart by UserState.
        /// </summary>
        public void BulkExportDaysAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.BulkExportDaysAsync(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// Follows the same delegate pattern as the single-device export, but all device ids travel
        /// as one Guid[] in slot 1. Nothing here checks the array for null or emptiness, or checks
        /// that interval begin comes before interval end, so these values reach the service as
        /// given.
        /// </summary>
        public void BulkExportDaysAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginBulkExportDaysDelegate == null)) {
                this.onBeginBulkExportDaysDelegate = new BeginOperationDelegate(this.OnBeginBulkExportDays);
            }
            if ((this.onEndBulkExportDaysDelegate == null)) {
                this.onEndBulkExportDaysDelegate = new EndOperationDelegate(this.OnEndBulkExportDays);
            }
            if ((this.onBulkExportDaysCompletedDelegate == null)) {
                this.onBulkExportDaysCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportDaysCompleted);
            }
            // The values go in the order format, device array, begin, end, matching the indexes
            // OnBeginBulkExportDays reads.
            base.InvokeAsync(this.onBeginBulkExportDaysDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceIDs,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndBulkExportDaysDelegate, this.onBulkExportDaysCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the single-device month export to the channel proxy with its arguments
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginExportMonths(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportMonths(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the month export's string reply. In the flow shown, it is called from
        /// OnEndExportMonths and not by callers directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndExportMonths(System.IAsyncResult result) {
            return base.Channel.EndExportMonths(result);
        }
        
        /// <summary>
        /// Reads a single Guid from slot 1, unlike the bulk variants. ExportMonthsAsync is the only
        /// method that packs this array, and its Guid parameter guarantees the exact boxed type.
        /// </summary>
        private System.IAsyncResult OnBeginExportMonths(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This check runs before the month export starts, as it does for every other begin
            // method here.
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            System.Guid extDeviceId = ((System.Guid)(inValues[1]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
            // The interface cast reaches the explicitly implemented BeginExportMonths, whose
            // IAsyncResult InvokeAsync keeps for OnEndExportMonths.
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginExportMonths(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the month export string in a one-element array so InvokeAsync can pass it on as
        /// Results, or records the End call's exception as Error instead.
        /// </summary>
        private object[] OnEndExportMonths(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndExportMonths(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ExportMonthsCompleted on the context captured when ExportMonthsAsync was called,
        /// after copying the completion state into ExportMonthsCompletedEventArgs.
        /// </summary>
        private void OnExportMonthsCompleted(object state) {
            if ((this.ExportMonthsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportMonthsCompleted(this, new ExportMonthsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a month export for one device with no user state.
        /// </summary>
        public void ExportMonthsAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.ExportMonthsAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// After the first call, this reuses the cached month delegates. The array must stay in the
        /// order format, device id, begin, end, matching slots 0 to 3 in OnBeginExportMonths.
        /// </summary>
        public void ExportMonthsAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginExportMonthsDelegate == null)) {
                this.onBeginExportMonthsDelegate = new BeginOperationDelegate(this.OnBeginExportMonths);
            }
            if ((this.onEndExportMonthsDelegate == null)) {
                this.onEndExportMonthsDelegate = new EndOperationDelegate(this.OnEndExportMonths);
            }
            if ((this.onExportMonthsCompletedDelegate == null)) {
                this.onExportMonthsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportMonthsCompleted);
            }
            base.InvokeAsync(this.onBeginExportMonthsDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceId,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndExportMonthsDelegate, this.onExportMonthsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the whole device array to the channel in a single remote call, not one call per
        /// device.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginBulkExportMonths(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBulkExportMonths(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bulk month export's string reply, or throws if the remote call failed, with
        /// InvokeAsync turning the exception into Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndBulkExportMonths(System.IAsyncResult result) {
            return base.Channel.EndBulkExportMonths(result);
        }
        
        /// <summary>
        /// Uses the same slot layout as the bulk day export: format, device array, begin, end.
        /// </summary>
        private System.IAsyncResult OnBeginBulkExportMonths(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            // As with the other bulk exports, a null array casts through here and is sent as null.
            System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[1]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginBulkExportMonths(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the single reply string as Results for the bulk month completion.
        /// </summary>
        private object[] OnEndBulkExportMonths(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndBulkExportMonths(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the bulk month result, error, cancellation flag and user state to
        /// BulkExportMonthsCompleted subscribers, or does nothing when none are attached.
        /// </summary>
        private void OnBulkExportMonthsCompleted(object state) {
            if ((this.BulkExportMonthsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BulkExportMonthsCompleted(this, new BulkExportMonthsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the bulk month export with no user state.
        /// </summary>
        public void BulkExportMonthsAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.BulkExportMonthsAsync(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// The three bulk month delegates are created once per client and reused by every later
        /// call.
        /// </summary>
        public void BulkExportMonthsAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginBulkExportMonthsDelegate == null)) {
                this.onBeginBulkExportMonthsDelegate = new BeginOperationDelegate(this.OnBeginBulkExportMonths);
            }
            if ((this.onEndBulkExportMonthsDelegate == null)) {
                this.onEndBulkExportMonthsDelegate = new EndOperationDelegate(this.OnEndBulkExportMonths);
            }
            if ((this.onBulkExportMonthsCompletedDelegate == null)) {
                this.onBulkExportMonthsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportMonthsCompleted);
            }
            // The order format, device array, begin, end must match the casts in
            // OnBeginBulkExportMonths.
            base.InvokeAsync(this.onBeginBulkExportMonthsDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceIDs,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndBulkExportMonthsDelegate, this.onBulkExportMonthsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The engine counter export adds a byte input between the device id and the interval. It
        /// is forwarded to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginExportEngineCounter(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportEngineCounter(extRequestedFormat, extDeviceId, extEngineCounterInput, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the engine counter export's string reply from the completed remote call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndExportEngineCounter(System.IAsyncResult result) {
            return base.Channel.EndExportEngineCounter(result);
        }
        
        /// <summary>
        /// Unpacks five slots instead of four, because the byte input sits at index 2.
        /// </summary>
        private System.IAsyncResult OnBeginExportEngineCounter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            System.Guid extDeviceId = ((System.Guid)(inValues[1]));
            // Unboxing requires exactly a boxed byte. The byte parameter of
            // ExportEngineCounterAsync guarantees this, while an int in this slot would throw
            // InvalidCastException even for a small value such as 1.
            byte extEngineCounterInput = ((byte)(inValues[2]));
            // The interval is read from slots 3 and 4, not from 2 and 3 as in the day and month
            // exports, because the byte takes slot 2.
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[3]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[4]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginExportEngineCounter(extRequestedFormat, extDeviceId, extEngineCounterInput, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the engine counter reply as the single element of Results.
        /// </summary>
        private object[] OnEndExportEngineCounter(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndExportEngineCounter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the completion state into ExportEngineCounterCompletedEventArgs and raises the
        /// event on the captured context when a handler is attached.
        /// </summary>
        private void OnExportEngineCounterCompleted(object state) {
            if ((this.ExportEngineCounterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportEngineCounterCompleted(this, new ExportEngineCounterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts an engine counter export for one device with a null user state.
        /// </summary>
        public void ExportEngineCounterAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.ExportEngineCounterAsync(extRequestedFormat, extDeviceId, extEngineCounterInput, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// Caches the engine counter delegates on first use, and then packs five arguments instead
        /// of four.
        /// </summary>
        public void ExportEngineCounterAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginExportEngineCounterDelegate == null)) {
                this.onBeginExportEngineCounterDelegate = new BeginOperationDelegate(this.OnBeginExportEngineCounter);
            }
            if ((this.onEndExportEngineCounterDelegate == null)) {
                this.onEndExportEngineCounterDelegate = new EndOperationDelegate(this.OnEndExportEngineCounter);
            }
            if ((this.onExportEngineCounterCompletedDelegate == null)) {
                this.onExportEngineCounterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportEngineCounterCompleted);
            }
            // extEngineCounterInput at index 2 is what shifts the interval to indexes 3 and 4.
            // Both this array and the reads in OnBeginExportEngineCounter have to change together.
            base.InvokeAsync(this.onBeginExportEngineCounterDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceId,
                        extEngineCounterInput,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndExportEngineCounterDelegate, this.onExportEngineCounterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Bulk form of the engine counter export. One byte input applies to the whole device array
        /// in a single channel call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginBulkExportEngineCounter(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBulkExportEngineCounter(extRequestedFormat, extDeviceIDs, extEngineCounterInput, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bulk engine counter reply string, or throws on a failed call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndBulkExportEngineCounter(System.IAsyncResult result) {
            return base.Channel.EndBulkExportEngineCounter(result);
        }
        
        /// <summary>
        /// Reads the device array from slot 1 and the byte from slot 2, the same layout as the
        /// single-device engine counter export with Guid[] in place of Guid.
        /// </summary>
        private System.IAsyncResult OnBeginBulkExportEngineCounter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[1]));
            // The same exact-type unboxing rule applies, and BulkExportEngineCounterAsync
            // guarantees it through its byte parameter.
            byte extEngineCounterInput = ((byte)(inValues[2]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[3]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[4]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginBulkExportEngineCounter(extRequestedFormat, extDeviceIDs, extEngineCounterInput, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the bulk engine counter reply into a one-element Results array.
        /// </summary>
        private object[] OnEndBulkExportEngineCounter(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndBulkExportEngineCounter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises BulkExportEngineCounterCompleted with the copied completion state, and skips the
        /// call when nobody subscribed.
        /// </summary>
        private void OnBulkExportEngineCounterCompleted(object state) {
            if ((this.BulkExportEngineCounterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BulkExportEngineCounterCompleted(this, new BulkExportEngineCounterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a bulk engine counter export with no user state.
        /// </summary>
        public void BulkExportEngineCounterAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.BulkExportEngineCounterAsync(extRequestedFormat, extDeviceIDs, extEngineCounterInput, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// The five-slot array built below must keep the byte at index 2 to match
        /// OnBeginBulkExportEngineCounter.
        /// </summary>
        public void BulkExportEngineCounterAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, byte extEngineCounterInput, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginBulkExportEngineCounterDelegate == null)) {
                this.onBeginBulkExportEngineCounterDelegate = new BeginOperationDelegate(this.OnBeginBulkExportEngineCounter);
            }
            if ((this.onEndBulkExportEngineCounterDelegate == null)) {
                this.onEndBulkExportEngineCounterDelegate = new EndOperationDelegate(this.OnEndBulkExportEngineCounter);
            }
            if ((this.onBulkExportEngineCounterCompletedDelegate == null)) {
                this.onBulkExportEngineCounterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportEngineCounterCompleted);
            }
            base.InvokeAsync(this.onBeginBulkExportEngineCounterDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceIDs,
                        extEngineCounterInput,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndBulkExportEngineCounterDelegate, this.onBulkExportEngineCounterCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the single-device rides-through-state export to the channel proxy unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginExportRidesThroughState(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportRidesThroughState(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the rides-through-state reply string once the remote call completes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndExportRidesThroughState(System.IAsyncResult result) {
            return base.Channel.EndExportRidesThroughState(result);
        }
        
        /// <summary>
        /// Uses the four-slot layout: format, device id, begin, end.
        /// </summary>
        private System.IAsyncResult OnBeginExportRidesThroughState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            System.Guid extDeviceId = ((System.Guid)(inValues[1]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginExportRidesThroughState(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the rides-through-state reply for InvokeAsync.
        /// </summary>
        private object[] OnEndExportRidesThroughState(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndExportRidesThroughState(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the rides-through-state outcome to ExportRidesThroughStateCompleted handlers on
        /// the captured context.
        /// </summary>
        private void OnExportRidesThroughStateCompleted(object state) {
            if ((this.ExportRidesThroughStateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportRidesThroughStateCompleted(this, new ExportRidesThroughStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a rides-through-state export for one device with a null user state.
        /// </summary>
        public void ExportRidesThroughStateAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.ExportRidesThroughStateAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// Caches this operation's delegates on the first call. The array order below must match
        /// slots 0 to 3 read in OnBeginExportRidesThroughState.
        /// </summary>
        public void ExportRidesThroughStateAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid extDeviceId, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginExportRidesThroughStateDelegate == null)) {
                this.onBeginExportRidesThroughStateDelegate = new BeginOperationDelegate(this.OnBeginExportRidesThroughState);
            }
            if ((this.onEndExportRidesThroughStateDelegate == null)) {
                this.onEndExportRidesThroughStateDelegate = new EndOperationDelegate(this.OnEndExportRidesThroughState);
            }
            if ((this.onExportRidesThroughStateCompletedDelegate == null)) {
                this.onExportRidesThroughStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportRidesThroughStateCompleted);
            }
            base.InvokeAsync(this.onBeginExportRidesThroughStateDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceId,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndExportRidesThroughStateDelegate, this.onExportRidesThroughStateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Bulk rides-through-state export, passing the full device array to the channel in one
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginBulkExportRidesThroughState(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBulkExportRidesThroughState(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bulk rides-through-state reply, or throws if the remote call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndBulkExportRidesThroughState(System.IAsyncResult result) {
            return base.Channel.EndBulkExportRidesThroughState(result);
        }
        
        /// <summary>
        /// Reads the Guid[] from slot 1 between the format and the interval.
        /// </summary>
        private System.IAsyncResult OnBeginBulkExportRidesThroughState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[1]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginBulkExportRidesThroughState(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bulk rides-through-state reply as Results.
        /// </summary>
        private object[] OnEndBulkExportRidesThroughState(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndBulkExportRidesThroughState(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises BulkExportRidesThroughStateCompleted when a handler exists, and otherwise
        /// discards the outcome.
        /// </summary>
        private void OnBulkExportRidesThroughStateCompleted(object state) {
            if ((this.BulkExportRidesThroughStateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BulkExportRidesThroughStateCompleted(this, new BulkExportRidesThroughStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the bulk rides-through-state export with no user state.
        /// </summary>
        public void BulkExportRidesThroughStateAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.BulkExportRidesThroughStateAsync(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup; the order format, device array, begin, end must match
        /// OnBeginBulkExportRidesThroughState.
        /// </summary>
        public void BulkExportRidesThroughStateAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginBulkExportRidesThroughStateDelegate == null)) {
                this.onBeginBulkExportRidesThroughStateDelegate = new BeginOperationDelegate(this.OnBeginBulkExportRidesThroughState);
            }
            if ((this.onEndBulkExportRidesThroughStateDelegate == null)) {
                this.onEndBulkExportRidesThroughStateDelegate = new EndOperationDelegate(this.OnEndBulkExportRidesThroughState);
            }
            if ((this.onBulkExportRidesThroughStateCompletedDelegate == null)) {
                this.onBulkExportRidesThroughStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportRidesThroughStateCompleted);
            }
            base.InvokeAsync(this.onBeginBulkExportRidesThroughStateDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceIDs,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndBulkExportRidesThroughStateDelegate, this.onBulkExportRidesThroughStateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This export takes no format argument, so its channel call starts with the device array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginBulkExportRidesAllVehiclesToOneFile(System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBulkExportRidesAllVehiclesToOneFile(extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reply string of the all-vehicles, one-file export.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndBulkExportRidesAllVehiclesToOneFile(System.IAsyncResult result) {
            return base.Channel.EndBulkExportRidesAllVehiclesToOneFile(result);
        }
        
        /// <summary>
        /// With no format slot, the layout shifts down by one: device array at 0, interval begin at
        /// 1 and interval end at 2. Packing and reading must agree on this shorter layout.
        /// </summary>
        private System.IAsyncResult OnBeginBulkExportRidesAllVehiclesToOneFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[0]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[2]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginBulkExportRidesAllVehiclesToOneFile(extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the all-vehicles reply as the single element of Results.
        /// </summary>
        private object[] OnEndBulkExportRidesAllVehiclesToOneFile(System.IAsyncResult result) {
            string retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndBulkExportRidesAllVehiclesToOneFile(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the completion state into BulkExportRidesAllVehiclesToOneFileCompletedEventArgs
        /// and raises the event when subscribed.
        /// </summary>
        private void OnBulkExportRidesAllVehiclesToOneFileCompleted(object state) {
            if ((this.BulkExportRidesAllVehiclesToOneFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BulkExportRidesAllVehiclesToOneFileCompleted(this, new BulkExportRidesAllVehiclesToOneFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the overload that takes one, which sets up the cached
        /// delegates and starts the call.
        /// </summary>
        public void BulkExportRidesAllVehiclesToOneFileAsync(System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            this.BulkExportRidesAllVehiclesToOneFileAsync(extDeviceIDs, extIntervalBegin, extIntervalEnd, null);
        }
    }
}
