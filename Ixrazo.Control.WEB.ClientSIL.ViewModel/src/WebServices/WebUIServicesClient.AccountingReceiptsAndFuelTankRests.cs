/*
 * Wraps the service's Begin/End channel calls for accounting receipts, monthly fuel tank rests and
 * ride reasons as event-based asynchronous methods on the client. Each operation chains the same
 * way: the public ...Async method packs its arguments into an object array and passes three lazily
 * created delegates to InvokeAsync. The OnBegin handler unpacks the array and starts the call on
 * the channel. The OnEnd handler finishes it and repacks any return value. The OnCompleted handler
 * raises the matching ...Completed event on the synchronization context captured when the call
 * started, which is usually the UI thread.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System.ComponentModel;
    using System;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.ServiceModel;
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        /// <summary>
        /// Posted by InvokeAsync once OnEndReadRidesBookDeviceAccountingReceipts has run or the
        /// call has failed. With no handler attached, the result or error is dropped without
        /// notice.
        /// </summary>
        private void OnReadRidesBookDeviceAccountingReceiptsCompleted(object state) {
            if ((this.ReadRidesBookDeviceAccountingReceiptsCompleted != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the state, so
                // this cast holds for every callback that arrives through that path.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the one-element array built by the End handler, or null when the
                // call failed. e.Error then carries the exception, so handlers should check Error
                // before reading the result.
                this.ReadRidesBookDeviceAccountingReceiptsCompleted(this, new ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// A shorthand that passes a null user state. Callers that start several overlapping reads
        /// cannot tell their completions apart through UserState.
        /// </summary>
        public void ReadRidesBookDeviceAccountingReceiptsAsync(System.Guid extDeviceID) {
            this.ReadRidesBookDeviceAccountingReceiptsAsync(extDeviceID, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the completion event's UserState. This is how a caller
        /// matches a completion to the call that started it.
        /// </summary>
        public void ReadRidesBookDeviceAccountingReceiptsAsync(System.Guid extDeviceID, object userState) {
            // The three delegates are created on first use and stored in fields, so later calls on
            // the same client reuse them instead of allocating new ones.
            if ((this.onBeginReadRidesBookDeviceAccountingReceiptsDelegate == null)) {
                this.onBeginReadRidesBookDeviceAccountingReceiptsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginReadRidesBookDeviceAccountingReceipts);
            }
            if ((this.onEndReadRidesBookDeviceAccountingReceiptsDelegate == null)) {
                this.onEndReadRidesBookDeviceAccountingReceiptsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndReadRidesBookDeviceAccountingReceipts);
            }
            if ((this.onReadRidesBookDeviceAccountingReceiptsCompletedDelegate == null)) {
                this.onReadRidesBookDeviceAccountingReceiptsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadRidesBookDeviceAccountingReceiptsCompleted);
            }
            // InvokeAsync calls the Begin delegate with this array, calls the End delegate when
            // the channel finishes, and then posts the Completed delegate. The array order must
            // match the indexes read in the OnBegin handler: here extDeviceID sits at index 0.
            base.InvokeAsync(this.onBeginReadRidesBookDeviceAccountingReceiptsDelegate, new object[] {
                        extDeviceID}, this.onEndReadRidesBookDeviceAccountingReceiptsDelegate, this.onReadRidesBookDeviceAccountingReceiptsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// An explicit interface member, so it is reachable only through a WebUIServices reference.
        /// EditorBrowsable Advanced keeps it out of normal completion lists, steering callers
        /// toward AddRidesBookDeviceAccountingReceiptAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginAddRidesBookDeviceAccountingReceipt(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, System.AsyncCallback callback, object asyncState) {
            // The channel sends the request. callback and asyncState are the ones InvokeAsync
            // supplied, so completion flows back into InvokeAsync rather than to the caller.
            return base.Channel.BeginAddRidesBookDeviceAccountingReceipt(extReceipt, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault or communication error from the service surfaces here as an exception.
        /// InvokeAsync catches it and reports it as e.Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndAddRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
            base.Channel.EndAddRidesBookDeviceAccountingReceipt(result);
        }
        
        /// <summary>
        /// InvokeAsync invokes this with the object array built in
        /// AddRidesBookDeviceAccountingReceiptAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddRidesBookDeviceAccountingReceipt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before anything is sent, so whatever this check enforces applies to every
            // operation started through InvokeAsync.
            this.VerifyCallbackEvents();
            // The receipt is the only input value, at index 0. A null receipt passes through the
            // cast unchanged and goes to the channel as is.
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt)(inValues[0]));
            // The cast to WebUIServices is needed because the Begin method is implemented
            // explicitly and is invisible through this.
            return ((WebUIServices)(this)).BeginAddRidesBookDeviceAccountingReceipt(extReceipt, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing. Calling End is still required, both to complete the
        /// channel call and to let a server fault throw here.
        /// </summary>
        private object[] OnEndAddRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndAddRidesBookDeviceAccountingReceipt(result);
            // Returning null leaves e.Results null, which is why the completion event below uses
            // plain AsyncCompletedEventArgs with no result.
            return null;
        }
        
        /// <summary>
        /// Reports only success, failure or cancellation. A caller that needs the stored receipt
        /// back must read the receipts again.
        /// </summary>
        private void OnAddRidesBookDeviceAccountingReceiptCompleted(object state) {
            if ((this.AddRidesBookDeviceAccountingReceiptCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Error is null on success. Any non-null Error means the add cannot be assumed to
                // have taken effect.
                this.AddRidesBookDeviceAccountingReceiptCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null user state.
        /// </summary>
        public void AddRidesBookDeviceAccountingReceiptAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt) {
            this.AddRidesBookDeviceAccountingReceiptAsync(extReceipt, null);
        }
        
        /// <summary>
        /// Each call queues an independent operation. Two quick calls with the same receipt send
        /// two add requests, and the service decides how duplicates are treated.
        /// </summary>
        public void AddRidesBookDeviceAccountingReceiptAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, object userState) {
            if ((this.onBeginAddRidesBookDeviceAccountingReceiptDelegate == null)) {
                this.onBeginAddRidesBookDeviceAccountingReceiptDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginAddRidesBookDeviceAccountingReceipt);
            }
            if ((this.onEndAddRidesBookDeviceAccountingReceiptDelegate == null)) {
                this.onEndAddRidesBookDeviceAccountingReceiptDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndAddRidesBookDeviceAccountingReceipt);
            }
            if ((this.onAddRidesBookDeviceAccountingReceiptCompletedDelegate == null)) {
                this.onAddRidesBookDeviceAccountingReceiptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddRidesBookDeviceAccountingReceiptCompleted);
            }
            // Index 0 holds the receipt. OnBeginAddRidesBookDeviceAccountingReceipt reads it back
            // from that position.
            base.InvokeAsync(this.onBeginAddRidesBookDeviceAccountingReceiptDelegate, new object[] {
                        extReceipt}, this.onEndAddRidesBookDeviceAccountingReceiptDelegate, this.onAddRidesBookDeviceAccountingReceiptCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Follows the add pattern exactly, passing the whole receipt object to the channel's
        /// update call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateRidesBookDeviceAccountingReceipt(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateRidesBookDeviceAccountingReceipt(extReceipt, callback, asyncState);
        }
        
        /// <summary>
        /// Exceptions from the update, including service faults, surface here and are turned into
        /// e.Error by InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
            base.Channel.EndUpdateRidesBookDeviceAccountingReceipt(result);
        }
        
        /// <summary>
        /// Unpacks the single receipt argument from index 0 after the callback check.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateRidesBookDeviceAccountingReceipt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateRidesBookDeviceAccountingReceipt(extReceipt, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no result, so this handler only completes the call and lets failures
        /// throw.
        /// </summary>
        private object[] OnEndUpdateRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateRidesBookDeviceAccountingReceipt(result);
            // A null return means e.Results stays null for update completions.
            return null;
        }
        
        /// <summary>
        /// Raised once per update call; no handler means the outcome is discarded.
        /// </summary>
        private void OnUpdateRidesBookDeviceAccountingReceiptCompleted(object state) {
            if ((this.UpdateRidesBookDeviceAccountingReceiptCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // UserState carries the object given to
                // UpdateRidesBookDeviceAccountingReceiptAsync, or null from the one-argument
                // overload.
                this.UpdateRidesBookDeviceAccountingReceiptCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void UpdateRidesBookDeviceAccountingReceiptAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt) {
            this.UpdateRidesBookDeviceAccountingReceiptAsync(extReceipt, null);
        }
        
        /// <summary>
        /// Builds its three delegates the first time any update runs on this client, then reuses
        /// them on every later update.
        /// </summary>
        public void UpdateRidesBookDeviceAccountingReceiptAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, object userState) {
            if ((this.onBeginUpdateRidesBookDeviceAccountingReceiptDelegate == null)) {
                this.onBeginUpdateRidesBookDeviceAccountingReceiptDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateRidesBookDeviceAccountingReceipt);
            }
            if ((this.onEndUpdateRidesBookDeviceAccountingReceiptDelegate == null)) {
                this.onEndUpdateRidesBookDeviceAccountingReceiptDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateRidesBookDeviceAccountingReceipt);
            }
            if ((this.onUpdateRidesBookDeviceAccountingReceiptCompletedDelegate == null)) {
                this.onUpdateRidesBookDeviceAccountingReceiptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateRidesBookDeviceAccountingReceiptCompleted);
            }
            // The receipt goes in at index 0, matching the read in
            // OnBeginUpdateRidesBookDeviceAccountingReceipt.
            base.InvokeAsync(this.onBeginUpdateRidesBookDeviceAccountingReceiptDelegate, new object[] {
                        extReceipt}, this.onEndUpdateRidesBookDeviceAccountingReceiptDelegate, this.onUpdateRidesBookDeviceAccountingReceiptCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Delete takes only the receipt's Guid rather than the full receipt object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteRidesBookDeviceAccountingReceipt(System.Guid extReceiptID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRidesBookDeviceAccountingReceipt(extReceiptID, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the delete. Server-side failures throw here rather than appearing as a return
        /// value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndDeleteRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
            base.Channel.EndDeleteRidesBookDeviceAccountingReceipt(result);
        }
        
        /// <summary>
        /// Starts the delete after the callback check, using the Guid stored at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRidesBookDeviceAccountingReceipt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxes the Guid. The array is built from a Guid in
            // DeleteRidesBookDeviceAccountingReceiptAsync, so the cast matches.
            System.Guid extReceiptID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginDeleteRidesBookDeviceAccountingReceipt(extReceiptID, callback, asyncState);
        }
        
        /// <summary>
        /// No return value. Completing the call here is what lets a failed delete reach the caller
        /// as e.Error.
        /// </summary>
        private object[] OnEndDeleteRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndDeleteRidesBookDeviceAccountingReceipt(result);
            return null;
        }
        
        /// <summary>
        /// Notifies listeners that the delete finished, failed or was cancelled, with no result
        /// payload.
        /// </summary>
        private void OnDeleteRidesBookDeviceAccountingReceiptCompleted(object state) {
            if ((this.DeleteRidesBookDeviceAccountingReceiptCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRidesBookDeviceAccountingReceiptCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a delete with a null user state.
        /// </summary>
        public void DeleteRidesBookDeviceAccountingReceiptAsync(System.Guid extReceiptID) {
            this.DeleteRidesBookDeviceAccountingReceiptAsync(extReceiptID, null);
        }
        
        /// <summary>
        /// Guid.Empty is not rejected here; it is sent to the service like any other identifier.
        /// </summary>
        public void DeleteRidesBookDeviceAccountingReceiptAsync(System.Guid extReceiptID, object userState) {
            if ((this.onBeginDeleteRidesBookDeviceAccountingReceiptDelegate == null)) {
                this.onBeginDeleteRidesBookDeviceAccountingReceiptDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteRidesBookDeviceAccountingReceipt);
            }
            if ((this.onEndDeleteRidesBookDeviceAccountingReceiptDelegate == null)) {
                this.onEndDeleteRidesBookDeviceAccountingReceiptDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteRidesBookDeviceAccountingReceipt);
            }
            if ((this.onDeleteRidesBookDeviceAccountingReceiptCompletedDelegate == null)) {
                this.onDeleteRidesBookDeviceAccountingReceiptCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRidesBookDeviceAccountingReceiptCompleted);
            }
            // extReceiptID is boxed into index 0 of the input array.
            base.InvokeAsync(this.onBeginDeleteRidesBookDeviceAccountingReceiptDelegate, new object[] {
                        extReceiptID}, this.onEndDeleteRidesBookDeviceAccountingReceiptDelegate, this.onDeleteRidesBookDeviceAccountingReceiptCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Reads the monthly fuel tank rests for the device identified by extDeviceID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadRidesBookDeviceMonthlyFuelTankRests(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadRidesBookDeviceMonthlyFuelTankRests(extDeviceID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the array the service sent back, or throws if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest[] WebUIServices.EndReadRidesBookDeviceMonthlyFuelTankRests(System.IAsyncResult result) {
            return base.Channel.EndReadRidesBookDeviceMonthlyFuelTankRests(result);
        }
        
        /// <summary>
        /// Unboxes the device Guid from index 0 and starts the read on the channel.
        /// </summary>
        private System.IAsyncResult OnBeginReadRidesBookDeviceMonthlyFuelTankRests(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginReadRidesBookDeviceMonthlyFuelTankRests(extDeviceID, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, this handler keeps the returned array.
        /// </summary>
        private object[] OnEndReadRidesBookDeviceMonthlyFuelTankRests(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest[] retVal = ((WebUIServices)(this)).EndReadRidesBookDeviceMonthlyFuelTankRests(result);
            // Wrapping the array in a one-element object array puts it at e.Results[0]. Returning
            // the array itself would spread its elements across Results and break the completion
            // event args.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted after the read ends. Both the result array and any error travel together in the
        /// event args.
        /// </summary>
        private void OnReadRidesBookDeviceMonthlyFuelTankRestsCompleted(object state) {
            if ((this.ReadRidesBookDeviceMonthlyFuelTankRestsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs receives the Results
                // array; on failure Results is null and Error is set.
                this.ReadRidesBookDeviceMonthlyFuelTankRestsCompleted(this, new ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand with a null user state.
        /// </summary>
        public void ReadRidesBookDeviceMonthlyFuelTankRestsAsync(System.Guid extDeviceID) {
            this.ReadRidesBookDeviceMonthlyFuelTankRestsAsync(extDeviceID, null);
        }
        
        /// <summary>
        /// The same lazy delegate setup as the other operations, keyed to the monthly fuel tank
        /// rest read.
        /// </summary>
        public void ReadRidesBookDeviceMonthlyFuelTankRestsAsync(System.Guid extDeviceID, object userState) {
            if ((this.onBeginReadRidesBookDeviceMonthlyFuelTankRestsDelegate == null)) {
                this.onBeginReadRidesBookDeviceMonthlyFuelTankRestsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginReadRidesBookDeviceMonthlyFuelTankRests);
            }
            if ((this.onEndReadRidesBookDeviceMonthlyFuelTankRestsDelegate == null)) {
                this.onEndReadRidesBookDeviceMonthlyFuelTankRestsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndReadRidesBookDeviceMonthlyFuelTankRests);
            }
            if ((this.onReadRidesBookDeviceMonthlyFuelTankRestsCompletedDelegate == null)) {
                this.onReadRidesBookDeviceMonthlyFuelTankRestsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadRidesBookDeviceMonthlyFuelTankRestsCompleted);
            }
            // extDeviceID is placed at index 0, the index
            // OnBeginReadRidesBookDeviceMonthlyFuelTankRests unboxes.
            base.InvokeAsync(this.onBeginReadRidesBookDeviceMonthlyFuelTankRestsDelegate, new object[] {
                        extDeviceID}, this.onEndReadRidesBookDeviceMonthlyFuelTankRestsDelegate, this.onReadRidesBookDeviceMonthlyFuelTankRestsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a whole fuel tank rest object to be added; the interface defines no return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginAddRidesBookDeviceMonthlyFuelTankRest(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddRidesBookDeviceMonthlyFuelTankRest(extFuelTankRest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the add. A service fault is raised here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndAddRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
            base.Channel.EndAddRidesBookDeviceMonthlyFuelTankRest(result);
        }
        
        /// <summary>
        /// Runs the callback check, then starts the add with the object taken from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginAddRidesBookDeviceMonthlyFuelTankRest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest)(inValues[0]));
            return ((WebUIServices)(this)).BeginAddRidesBookDeviceMonthlyFuelTankRest(extFuelTankRest, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: End is called only to finish the exchange and surface errors.
        /// </summary>
        private object[] OnEndAddRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndAddRidesBookDeviceMonthlyFuelTankRest(result);
            // A null return leaves e.Results null, consistent with the AsyncCompletedEventArgs
            // raised below.
            return null;
        }
        
        /// <summary>
        /// Raises AddRidesBookDeviceMonthlyFuelTankRestCompleted with only error, cancellation and
        /// user state.
        /// </summary>
        private void OnAddRidesBookDeviceMonthlyFuelTankRestCompleted(object state) {
            if ((this.AddRidesBookDeviceMonthlyFuelTankRestCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.AddRidesBookDeviceMonthlyFuelTankRestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts an add with a null user state.
        /// </summary>
        public void AddRidesBookDeviceMonthlyFuelTankRestAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest) {
            this.AddRidesBookDeviceMonthlyFuelTankRestAsync(extFuelTankRest, null);
        }
        
        /// <summary>
        /// Each call is sent separately; nothing here prevents adding the same rest twice.
        /// </summary>
        public void AddRidesBookDeviceMonthlyFuelTankRestAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, object userState) {
            if ((this.onBeginAddRidesBookDeviceMonthlyFuelTankRestDelegate == null)) {
                this.onBeginAddRidesBookDeviceMonthlyFuelTankRestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginAddRidesBookDeviceMonthlyFuelTankRest);
            }
            if ((this.onEndAddRidesBookDeviceMonthlyFuelTankRestDelegate == null)) {
                this.onEndAddRidesBookDeviceMonthlyFuelTankRestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndAddRidesBookDeviceMonthlyFuelTankRest);
            }
            if ((this.onAddRidesBookDeviceMonthlyFuelTankRestCompletedDelegate == null)) {
                this.onAddRidesBookDeviceMonthlyFuelTankRestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddRidesBookDeviceMonthlyFuelTankRestCompleted);
            }
            // The rest object occupies index 0 of the input array.
            base.InvokeAsync(this.onBeginAddRidesBookDeviceMonthlyFuelTankRestDelegate, new object[] {
                        extFuelTankRest}, this.onEndAddRidesBookDeviceMonthlyFuelTankRestDelegate, this.onAddRidesBookDeviceMonthlyFuelTankRestCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Update sends the full rest object, mirroring the add operation's signature.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateRidesBookDeviceMonthlyFuelTankRest(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateRidesBookDeviceMonthlyFuelTankRest(extFuelTankRest, callback, asyncState);
        }
        
        /// <summary>
        /// Errors reported by the service for the update surface at this point as exceptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
            base.Channel.EndUpdateRidesBookDeviceMonthlyFuelTankRest(result);
        }
        
        /// <summary>
        /// Unpacks the rest object from index 0 and starts the update after the callback check.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateRidesBookDeviceMonthlyFuelTankRest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateRidesBookDeviceMonthlyFuelTankRest(extFuelTankRest, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the update. Nothing is returned, so callers get no updated copy.
        /// </summary>
        private object[] OnEndUpdateRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateRidesBookDeviceMonthlyFuelTankRest(result);
            return null;
        }
        
        /// <summary>
        /// Signals that the update finished; handlers see only Error, Cancelled and UserState.
        /// </summary>
        private void OnUpdateRidesBookDeviceMonthlyFuelTankRestCompleted(object state) {
            if ((this.UpdateRidesBookDeviceMonthlyFuelTankRestCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateRidesBookDeviceMonthlyFuelTankRestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without a user state.
        /// </summary>
        public void UpdateRidesBookDeviceMonthlyFuelTankRestAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest) {
            this.UpdateRidesBookDeviceMonthlyFuelTankRestAsync(extFuelTankRest, null);
        }
        
        /// <summary>
        /// Delegates are built once per client instance and then reused for every later update of a
        /// fuel tank rest.
        /// </summary>
        public void UpdateRidesBookDeviceMonthlyFuelTankRestAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, object userState) {
            if ((this.onBeginUpdateRidesBookDeviceMonthlyFuelTankRestDelegate == null)) {
                this.onBeginUpdateRidesBookDeviceMonthlyFuelTankRestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateRidesBookDeviceMonthlyFuelTankRest);
            }
            if ((this.onEndUpdateRidesBookDeviceMonthlyFuelTankRestDelegate == null)) {
                this.onEndUpdateRidesBookDeviceMonthlyFuelTankRestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateRidesBookDeviceMonthlyFuelTankRest);
            }
            if ((this.onUpdateRidesBookDeviceMonthlyFuelTankRestCompletedDelegate == null)) {
                this.onUpdateRidesBookDeviceMonthlyFuelTankRestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateRidesBookDeviceMonthlyFuelTankRestCompleted);
            }
            // extFuelTankRest is passed at index 0 for
            // OnBeginUpdateRidesBookDeviceMonthlyFuelTankRest to read.
            base.InvokeAsync(this.onBeginUpdateRidesBookDeviceMonthlyFuelTankRestDelegate, new object[] {
                        extFuelTankRest}, this.onEndUpdateRidesBookDeviceMonthlyFuelTankRestDelegate, this.onUpdateRidesBookDeviceMonthlyFuelTankRestCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Deletes by identifier only, sending the Guid of the fuel tank rest.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteRidesBookDeviceMonthlyFuelTankRest(System.Guid extFuelTankRestID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRidesBookDeviceMonthlyFuelTankRest(extFuelTankRestID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and rethrows any failure from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndDeleteRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
            base.Channel.EndDeleteRidesBookDeviceMonthlyFuelTankRest(result);
        }
        
        /// <summary>
        /// Unboxes the identifier from index 0 and starts the delete.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRidesBookDeviceMonthlyFuelTankRest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extFuelTankRestID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginDeleteRidesBookDeviceMonthlyFuelTankRest(extFuelTankRestID, callback, asyncState);
        }
        
        /// <summary>
        /// No result to return. The call exists so that failures are observed and reported.
        /// </summary>
        private object[] OnEndDeleteRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndDeleteRidesBookDeviceMonthlyFuelTankRest(result);
            return null;
        }
        
        /// <summary>
        /// Delivers the delete outcome through plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnDeleteRidesBookDeviceMonthlyFuelTankRestCompleted(object state) {
            if ((this.DeleteRidesBookDeviceMonthlyFuelTankRestCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRidesBookDeviceMonthlyFuelTankRestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a delete with a null user state.
        /// </summary>
        public void DeleteRidesBookDeviceMonthlyFuelTankRestAsync(System.Guid extFuelTankRestID) {
            this.DeleteRidesBookDeviceMonthlyFuelTankRestAsync(extFuelTankRestID, null);
        }
        
        /// <summary>
        /// The same three-delegate setup; the Guid is sent without checks on this side.
        /// </summary>
        public void DeleteRidesBookDeviceMonthlyFuelTankRestAsync(System.Guid extFuelTankRestID, object userState) {
            if ((this.onBeginDeleteRidesBookDeviceMonthlyFuelTankRestDelegate == null)) {
                this.onBeginDeleteRidesBookDeviceMonthlyFuelTankRestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteRidesBookDeviceMonthlyFuelTankRest);
            }
            if ((this.onEndDeleteRidesBookDeviceMonthlyFuelTankRestDelegate == null)) {
                this.onEndDeleteRidesBookDeviceMonthlyFuelTankRestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteRidesBookDeviceMonthlyFuelTankRest);
            }
            if ((this.onDeleteRidesBookDeviceMonthlyFuelTankRestCompletedDelegate == null)) {
                this.onDeleteRidesBookDeviceMonthlyFuelTankRestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRidesBookDeviceMonthlyFuelTankRestCompleted);
            }
            // extFuelTankRestID is boxed at index 0 of the input array.
            base.InvokeAsync(this.onBeginDeleteRidesBookDeviceMonthlyFuelTankRestDelegate, new object[] {
                        extFuelTankRestID}, this.onEndDeleteRidesBookDeviceMonthlyFuelTankRestDelegate, this.onDeleteRidesBookDeviceMonthlyFuelTankRestCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes three inputs: a device Guid, an array of ride Guids and a reason object. The
        /// service returns the affected rides.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginSetRidesReason(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason extReason, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRidesReason(extDeviceID, extRidesID, extReason, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the RidesBookRide array from the service, or throws when the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] WebUIServices.EndSetRidesReason(System.IAsyncResult result) {
            return base.Channel.EndSetRidesReason(result);
        }
        
        /// <summary>
        /// The inputs must arrive in a fixed order. For example, an array built as { deviceId,
        /// rideIds, reason } puts the device at 0, the Guid array at 1 and the reason at 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetRidesReason(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            // Passes the ride array by reference. A null or empty array goes through to the
            // channel unchanged.
            System.Guid[] extRidesID = ((System.Guid[])(inValues[1]));
            Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason extReason = ((Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason)(inValues[2]));
            return ((WebUIServices)(this)).BeginSetRidesReason(extDeviceID, extRidesID, extReason, callback, asyncState);
        }
        
        /// <summary>
        /// Keeps the returned rides so the completion handler can hand them on.
        /// </summary>
        private object[] OnEndSetRidesReason(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] retVal = ((WebUIServices)(this)).EndSetRidesReason(result);
            // The rides array sits at e.Results[0], for SetRidesReasonCompletedEventArgs to read.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted when the SetRidesReason call finishes. If no handler is attached, the returned
        /// rides are dropped.
        /// </summary>
        private void OnSetRidesReasonCompleted(object state) {
            if ((this.SetRidesReasonCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // On failure e.Results is null and e.Error holds the exception, so the event args
                // carry no rides.
                this.SetRidesReasonCompleted(this, new SetRidesReasonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
