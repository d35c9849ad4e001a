/*
 * Wraps the service's Begin/End operations in the event-based asynchronous pattern for bulk
 * exports, device position requests, extended device configuration, fuel calibration and mileage
 * readings. A public XxxAsync call builds three delegates on first use and passes them, with the
 * boxed arguments, to ClientBase.InvokeAsync. InvokeAsync calls OnBeginXxx, which unboxes the
 * arguments in the same order and calls the explicit WebUIServices.BeginXxx, which forwards to
 * base.Channel. OnEndXxx then calls EndXxx and packs any results into an object array.
 * OnXxxCompleted receives the completion state and raises XxxCompleted if anyone has subscribed;
 * the cached delegate fields are shared by every call of the same operation.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    /// <remarks/>
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        
        /// <summary>
        /// Starts the all-vehicles export without blocking the caller. The argument array built
        /// below holds the device IDs, the interval begin and the interval end, in that order, and
        /// that order must match the indices the begin handler reads back.
        /// </summary>
        public void BulkExportRidesAllVehiclesToOneFileAsync(System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            // Each of the three delegates is created only while its field is still null, so one
            // delegate object per operation is built and then reused by later calls on this
            // client.
            if ((this.onBeginBulkExportRidesAllVehiclesToOneFileDelegate == null)) {
                this.onBeginBulkExportRidesAllVehiclesToOneFileDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginBulkExportRidesAllVehiclesToOneFile);
            }
            if ((this.onEndBulkExportRidesAllVehiclesToOneFileDelegate == null)) {
                this.onEndBulkExportRidesAllVehiclesToOneFileDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndBulkExportRidesAllVehiclesToOneFile);
            }
            if ((this.onBulkExportRidesAllVehiclesToOneFileCompletedDelegate == null)) {
                this.onBulkExportRidesAllVehiclesToOneFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportRidesAllVehiclesToOneFileCompleted);
            }
            // InvokeAsync returns at once. The result, or any exception thrown by the End call,
            // reaches the completed callback through the synchronization context captured for this
            // call, and userState comes back unchanged so that concurrent calls can be told apart.
            base.InvokeAsync(this.onBeginBulkExportRidesAllVehiclesToOneFileDelegate, new object[] {
                        extDeviceIDs,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndBulkExportRidesAllVehiclesToOneFileDelegate, this.onBulkExportRidesAllVehiclesToOneFileCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, so Begin/End are reachable only through a
        /// WebUIServices reference; this is why the On-handlers cast this to WebUIServices.
        /// EditorBrowsable Advanced keeps the method out of ordinary IntelliSense lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginBulkExportRidesPerUser(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            // Forwards directly to the channel proxy. callback and asyncState pass through
            // untouched, so the IAsyncResult returned here is the one EndBulkExportRidesPerUser
            // later needs.
            return base.Channel.BeginBulkExportRidesPerUser(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string WebUIServices.EndBulkExportRidesPerUser(System.IAsyncResult result) {
            // Must receive the IAsyncResult from the matching Begin call. Errors returned by the
            // service surface here as exceptions, and InvokeAsync then records them as the Error
            // of the completion.
            return base.Channel.EndBulkExportRidesPerUser(result);
        }
        
        private System.IAsyncResult OnBeginBulkExportRidesPerUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Called before anything is sent to the channel, so its checks run ahead of the
            // request; each begin handler in this class makes the same call first.
            this.VerifyCallbackEvents();
            // Unboxes the arguments by position, using the indices of the array built in
            // BulkExportRidesPerUserAsync. Reordering either side makes a cast throw
            // InvalidCastException, or silently swaps two values of the same type. For example,
            // inValues[2] is the interval begin and inValues[3] the end, so swapping them in the
            // caller would swap the interval without any error.
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            System.Guid[] extDeviceIDs = ((System.Guid[])(inValues[1]));
            System.DateTime extIntervalBegin = ((System.DateTime)(inValues[2]));
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[3]));
            return ((WebUIServices)(this)).BeginBulkExportRidesPerUser(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        private object[] OnEndBulkExportRidesPerUser(System.IAsyncResult result) {
            // Goes through the interface cast because EndBulkExportRidesPerUser is implemented
            // explicitly and is not visible on this as a class member.
            string retVal = ((WebUIServices)(this)).EndBulkExportRidesPerUser(result);
            // Wraps the single string in a one-element array. InvokeAsync stores this array as
            // Results, and the completed handler passes it unchanged to
            // BulkExportRidesPerUserCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        private void OnBulkExportRidesPerUserCompleted(object state) {
            // With no subscriber, the result and any error are dropped without notice. The null
            // check also avoids a NullReferenceException from raising an event that has no
            // handlers.
            if ((this.BulkExportRidesPerUserCompleted != null)) {
                // The state handed to this SendOrPostCallback by InvokeAsync is its own
                // InvokeAsyncCompletedEventArgs, so the cast holds for completions started through
                // BulkExportRidesPerUserAsync.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation-specific args
                // type. Handlers should check Error before they use any result.
                this.BulkExportRidesPerUserCompleted(this, new BulkExportRidesPerUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void BulkExportRidesPerUserAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd) {
            // Passes a null userState, so concurrent calls of this operation cannot be told apart
            // by their state in the completed handler.
            this.BulkExportRidesPerUserAsync(extRequestedFormat, extDeviceIDs, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <remarks/>
        public void BulkExportRidesPerUserAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginBulkExportRidesPerUserDelegate == null)) {
                this.onBeginBulkExportRidesPerUserDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginBulkExportRidesPerUser);
            }
            if ((this.onEndBulkExportRidesPerUserDelegate == null)) {
                this.onEndBulkExportRidesPerUserDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndBulkExportRidesPerUser);
            }
            if ((this.onBulkExportRidesPerUserCompletedDelegate == null)) {
                this.onBulkExportRidesPerUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBulkExportRidesPerUserCompleted);
            }
            // Four arguments in the order format, device IDs, interval begin, interval end;
            // OnBeginBulkExportRidesPerUser reads them back at indices 0 to 3.
            base.InvokeAsync(this.onBeginBulkExportRidesPerUserDelegate, new object[] {
                        extRequestedFormat,
                        extDeviceIDs,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndBulkExportRidesPerUserDelegate, this.onBulkExportRidesPerUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginExportDevicesPerUserAndSubordinatedUsers(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.AsyncCallback callback, object asyncState) {
            // Forwards the single format argument to the channel along with the callback and state
            // supplied by InvokeAsync.
            return base.Channel.BeginExportDevicesPerUserAndSubordinatedUsers(extRequestedFormat, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string WebUIServices.EndExportDevicesPerUserAndSubordinatedUsers(System.IAsyncResult result) {
            return base.Channel.EndExportDevicesPerUserAndSubordinatedUsers(result);
        }
        
        private System.IAsyncResult OnBeginExportDevicesPerUserAndSubordinatedUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // The only argument is the requested export format, at index 0 of the array built in
            // ExportDevicesPerUserAndSubordinatedUsersAsync.
            Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat = ((Ixrazo.Control.Interface.MILAVIK.ExportFormat)(inValues[0]));
            return ((WebUIServices)(this)).BeginExportDevicesPerUserAndSubordinatedUsers(extRequestedFormat, callback, asyncState);
        }
        
        private object[] OnEndExportDevicesPerUserAndSubordinatedUsers(System.IAsyncResult result) {
            string retVal = ((WebUIServices)(this)).EndExportDevicesPerUserAndSubordinatedUsers(result);
            // The string result is boxed at index 0 of the results array, which the completed
            // handler passes on unchanged.
            return new object[] {
                    retVal};
        }
        
        private void OnExportDevicesPerUserAndSubordinatedUsersCompleted(object state) {
            // Same guard as the other completed handlers: without a subscriber, the completion,
            // including any error, is ignored.
            if ((this.ExportDevicesPerUserAndSubordinatedUsersCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportDevicesPerUserAndSubordinatedUsersCompleted(this, new ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ExportDevicesPerUserAndSubordinatedUsersAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat) {
            // Passes a null userState, so completions of concurrent calls carry no state to tell
            // them apart.
            this.ExportDevicesPerUserAndSubordinatedUsersAsync(extRequestedFormat, null);
        }
        
        /// <remarks/>
        public void ExportDevicesPerUserAndSubordinatedUsersAsync(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, object userState) {
            if ((this.onBeginExportDevicesPerUserAndSubordinatedUsersDelegate == null)) {
                this.onBeginExportDevicesPerUserAndSubordinatedUsersDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginExportDevicesPerUserAndSubordinatedUsers);
            }
            if ((this.onEndExportDevicesPerUserAndSubordinatedUsersDelegate == null)) {
                this.onEndExportDevicesPerUserAndSubordinatedUsersDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndExportDevicesPerUserAndSubordinatedUsers);
            }
            if ((this.onExportDevicesPerUserAndSubordinatedUsersCompletedDelegate == null)) {
                this.onExportDevicesPerUserAndSubordinatedUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportDevicesPerUserAndSubordinatedUsersCompleted);
            }
            // The array holds one element, the format, which must stay at index 0 because
            // OnBeginExportDevicesPerUserAndSubordinatedUsers reads it from there.
            base.InvokeAsync(this.onBeginExportDevicesPerUserAndSubordinatedUsersDelegate, new object[] {
                        extRequestedFormat}, this.onEndExportDevicesPerUserAndSubordinatedUsersDelegate, this.onExportDevicesPerUserAndSubordinatedUsersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginSendDevicePositionRequest(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
            // Sends a single device Guid; the matching End call yields a WatchedDeviceEvent.
            return base.Channel.BeginSendDevicePositionRequest(extDeviceId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent WebUIServices.EndSendDevicePositionRequest(System.IAsyncResult result) {
            return base.Channel.EndSendDevicePositionRequest(result);
        }
        
        private System.IAsyncResult OnBeginSendDevicePositionRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxing to Guid needs the boxed value to be exactly a Guid. The public Async
            // overload accepts only a Guid, so the array it builds meets this.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginSendDevicePositionRequest(extDeviceId, callback, asyncState);
        }
        
        private object[] OnEndSendDevicePositionRequest(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent retVal = ((WebUIServices)(this)).EndSendDevicePositionRequest(result);
            // The WatchedDeviceEvent is placed at index 0 of Results for
            // SendDevicePositionRequestCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        private void OnSendDevicePositionRequestCompleted(object state) {
            if ((this.SendDevicePositionRequestCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.SendDevicePositionRequestCompleted(this, new SendDevicePositionRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SendDevicePositionRequestAsync(System.Guid extDeviceId) {
            // Passes a null userState to the full overload below.
            this.SendDevicePositionRequestAsync(extDeviceId, null);
        }
        
        /// <remarks/>
        public void SendDevicePositionRequestAsync(System.Guid extDeviceId, object userState) {
            if ((this.onBeginSendDevicePositionRequestDelegate == null)) {
                this.onBeginSendDevicePositionRequestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginSendDevicePositionRequest);
            }
            if ((this.onEndSendDevicePositionRequestDelegate == null)) {
                this.onEndSendDevicePositionRequestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndSendDevicePositionRequest);
            }
            if ((this.onSendDevicePositionRequestCompletedDelegate == null)) {
                this.onSendDevicePositionRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendDevicePositionRequestCompleted);
            }
            // One argument, the device ID, at index 0, matching the index
            // OnBeginSendDevicePositionRequest reads.
            base.InvokeAsync(this.onBeginSendDevicePositionRequestDelegate, new object[] {
                        extDeviceId}, this.onEndSendDevicePositionRequestDelegate, this.onSendDevicePositionRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetDeviceExtendedConfig(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
            // Requests the extended configuration for one device; the End call returns a single
            // WatchedDeviceExtendedConfig.
            return base.Channel.BeginGetDeviceExtendedConfig(extDeviceId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig WebUIServices.EndGetDeviceExtendedConfig(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceExtendedConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetDeviceExtendedConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxes the device Guid from index 0, the only element the Async overload puts into
            // the array.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginGetDeviceExtendedConfig(extDeviceId, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceExtendedConfig(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig retVal = ((WebUIServices)(this)).EndGetDeviceExtendedConfig(result);
            // The configuration object is returned at index 0 of Results and passed unchanged to
            // GetDeviceExtendedConfigCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceExtendedConfigCompleted(object state) {
            if ((this.GetDeviceExtendedConfigCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceExtendedConfigCompleted(this, new GetDeviceExtendedConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDeviceExtendedConfigAsync(System.Guid extDeviceId) {
            this.GetDeviceExtendedConfigAsync(extDeviceId, null);
        }
        
        /// <remarks/>
        public void GetDeviceExtendedConfigAsync(System.Guid extDeviceId, object userState) {
            if ((this.onBeginGetDeviceExtendedConfigDelegate == null)) {
                this.onBeginGetDeviceExtendedConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetDeviceExtendedConfig);
            }
            if ((this.onEndGetDeviceExtendedConfigDelegate == null)) {
                this.onEndGetDeviceExtendedConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetDeviceExtendedConfig);
            }
            if ((this.onGetDeviceExtendedConfigCompletedDelegate == null)) {
                this.onGetDeviceExtendedConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceExtendedConfigCompleted);
            }
            // One argument, the device ID; the completed handler later receives the configuration
            // with the caller's userState.
            base.InvokeAsync(this.onBeginGetDeviceExtendedConfigDelegate, new object[] {
                        extDeviceId}, this.onEndGetDeviceExtendedConfigDelegate, this.onGetDeviceExtendedConfigCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetNewerThanDeviceExtendedConfig(System.DateTime extLastExtendeConfigDbVersion, System.AsyncCallback callback, object asyncState) {
            // Sends only the DateTime argument; the service answer comes back through the End call
            // as an array plus a flag.
            return base.Channel.BeginGetNewerThanDeviceExtendedConfig(extLastExtendeConfigDbVersion, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig[] WebUIServices.EndGetNewerThanDeviceExtendedConfig(out bool extCompleted, System.IAsyncResult result) {
            // Returns the array and also fills extCompleted through an out parameter, so this End
            // call yields two values instead of one.
            return base.Channel.EndGetNewerThanDeviceExtendedConfig(out extCompleted, result);
        }
        
        private System.IAsyncResult OnBeginGetNewerThanDeviceExtendedConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxes the DateTime from index 0; the Async overload passes a DateTime, so the
            // unboxing matches.
            System.DateTime extLastExtendeConfigDbVersion = ((System.DateTime)(inValues[0]));
            return ((WebUIServices)(this)).BeginGetNewerThanDeviceExtendedConfig(extLastExtendeConfigDbVersion, callback, asyncState);
        }
        
        private object[] OnEndGetNewerThanDeviceExtendedConfig(System.IAsyncResult result) {
            // Starts as false through the default-value helper and is overwritten by the End call
            // on the next line.
            bool extCompleted = base.GetDefaultValueForInitialization<bool>();
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig[] retVal = ((WebUIServices)(this)).EndGetNewerThanDeviceExtendedConfig(out extCompleted, result);
            // Order matters: the out flag goes to index 0 and the array to index 1, and
            // GetNewerThanDeviceExtendedConfigCompletedEventArgs receives Results in that order.
            // For example, a reply with extCompleted true and two configurations gives Results
            // {true, WatchedDeviceExtendedConfig[2]}.
            return new object[] {
                    extCompleted,
                    retVal};
        }
        
        private void OnGetNewerThanDeviceExtendedConfigCompleted(object state) {
            if ((this.GetNewerThanDeviceExtendedConfigCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Both values travel together in e.Results, so subscribers get the flag and the
                // array from a single completion.
                this.GetNewerThanDeviceExtendedConfigCompleted(this, new GetNewerThanDeviceExtendedConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetNewerThanDeviceExtendedConfigAsync(System.DateTime extLastExtendeConfigDbVersion) {
            this.GetNewerThanDeviceExtendedConfigAsync(extLastExtendeConfigDbVersion, null);
        }
        
        /// <remarks/>
        public void GetNewerThanDeviceExtendedConfigAsync(System.DateTime extLastExtendeConfigDbVersion, object userState) {
            if ((this.onBeginGetNewerThanDeviceExtendedConfigDelegate == null)) {
                this.onBeginGetNewerThanDeviceExtendedConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetNewerThanDeviceExtendedConfig);
            }
            if ((this.onEndGetNewerThanDeviceExtendedConfigDelegate == null)) {
                this.onEndGetNewerThanDeviceExtendedConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetNewerThanDeviceExtendedConfig);
            }
            if ((this.onGetNewerThanDeviceExtendedConfigCompletedDelegate == null)) {
                this.onGetNewerThanDeviceExtendedConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNewerThanDeviceExtendedConfigCompleted);
            }
            // One argument, the DateTime, at index 0; the caller's userState is passed back with
            // the completion.
            base.InvokeAsync(this.onBeginGetNewerThanDeviceExtendedConfigDelegate, new object[] {
                        extLastExtendeConfigDbVersion}, this.onEndGetNewerThanDeviceExtendedConfigDelegate, this.onGetNewerThanDeviceExtendedConfigCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateDeviceExtendedConfig(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig, System.AsyncCallback callback, object asyncState) {
            // Sends the whole configuration object as the single argument; the operation returns
            // no value.
            return base.Channel.BeginUpdateDeviceExtendedConfig(extDeviceExtendedConfig, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateDeviceExtendedConfig(System.IAsyncResult result) {
            // Even with no return value, the End call is still required: it completes the exchange
            // and rethrows any error the service returned for the update.
            base.Channel.EndUpdateDeviceExtendedConfig(result);
        }
        
        private System.IAsyncResult OnBeginUpdateDeviceExtendedConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateDeviceExtendedConfig(extDeviceExtendedConfig, callback, asyncState);
        }
        
        private object[] OnEndUpdateDeviceExtendedConfig(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDeviceExtendedConfig(result);
            // Returns null because the operation produces no result; the completed handler for it
            // never reads Results.
            return null;
        }
        
        private void OnUpdateDeviceExtendedConfigCompleted(object state) {
            if ((this.UpdateDeviceExtendedConfigCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs, which carries only the error, the cancel
                // flag and the user state, because there is no result to pass on.
                this.UpdateDeviceExtendedConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateDeviceExtendedConfigAsync(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig) {
            this.UpdateDeviceExtendedConfigAsync(extDeviceExtendedConfig, null);
        }
        
        /// <remarks/>
        public void UpdateDeviceExtendedConfigAsync(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig, object userState) {
            if ((this.onBeginUpdateDeviceExtendedConfigDelegate == null)) {
                this.onBeginUpdateDeviceExtendedConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDeviceExtendedConfig);
            }
            if ((this.onEndUpdateDeviceExtendedConfigDelegate == null)) {
                this.onEndUpdateDeviceExtendedConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDeviceExtendedConfig);
            }
            if ((this.onUpdateDeviceExtendedConfigCompletedDelegate == null)) {
                this.onUpdateDeviceExtendedConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeviceExtendedConfigCompleted);
            }
            // The configuration object is boxed at index 0; OnBeginUpdateDeviceExtendedConfig
            // casts it back to WatchedDeviceExtendedConfig.
            base.InvokeAsync(this.onBeginUpdateDeviceExtendedConfigDelegate, new object[] {
                        extDeviceExtendedConfig}, this.onEndUpdateDeviceExtendedConfigDelegate, this.onUpdateDeviceExtendedConfigCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateDeviceFuelVolumePerOneTick(System.Guid extDeviceId, float extFuelVolumePerOneTickCm3, System.AsyncCallback callback, object asyncState) {
            // Forwards the device ID and the float value in the same order as the interface method
            // declares them.
            return base.Channel.BeginUpdateDeviceFuelVolumePerOneTick(extDeviceId, extFuelVolumePerOneTickCm3, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateDeviceFuelVolumePerOneTick(System.IAsyncResult result) {
            base.Channel.EndUpdateDeviceFuelVolumePerOneTick(result);
        }
        
        private System.IAsyncResult OnBeginUpdateDeviceFuelVolumePerOneTick(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // Unboxed as float, which works only if the boxed value is exactly a float. The public
            // Async overload accepts only float and boxes it as one; a boxed double such as 12.5
            // placed in this array would throw InvalidCastException here.
            float extFuelVolumePerOneTickCm3 = ((float)(inValues[1]));
            return ((WebUIServices)(this)).BeginUpdateDeviceFuelVolumePerOneTick(extDeviceId, extFuelVolumePerOneTickCm3, callback, asyncState);
        }
        
        private object[] OnEndUpdateDeviceFuelVolumePerOneTick(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDeviceFuelVolumePerOneTick(result);
            // No result to return, so null; the completed handler reports only the error, the
            // cancel flag and the user state.
            return null;
        }
        
        private void OnUpdateDeviceFuelVolumePerOneTickCompleted(object state) {
            if ((this.UpdateDeviceFuelVolumePerOneTickCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers learn only whether the update succeeded, by checking e.Error and
                // e.Cancelled.
                this.UpdateDeviceFuelVolumePerOneTickCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateDeviceFuelVolumePerOneTickAsync(System.Guid extDeviceId, float extFuelVolumePerOneTickCm3) {
            this.UpdateDeviceFuelVolumePerOneTickAsync(extDeviceId, extFuelVolumePerOneTickCm3, null);
        }
        
        /// <remarks/>
        public void UpdateDeviceFuelVolumePerOneTickAsync(System.Guid extDeviceId, float extFuelVolumePerOneTickCm3, object userState) {
            if ((this.onBeginUpdateDeviceFuelVolumePerOneTickDelegate == null)) {
                this.onBeginUpdateDeviceFuelVolumePerOneTickDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDeviceFuelVolumePerOneTick);
            }
            if ((this.onEndUpdateDeviceFuelVolumePerOneTickDelegate == null)) {
                this.onEndUpdateDeviceFuelVolumePerOneTickDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDeviceFuelVolumePerOneTick);
            }
            if ((this.onUpdateDeviceFuelVolumePerOneTickCompletedDelegate == null)) {
                this.onUpdateDeviceFuelVolumePerOneTickCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeviceFuelVolumePerOneTickCompleted);
            }
            // Two arguments in the order device ID, fuel volume;
            // OnBeginUpdateDeviceFuelVolumePerOneTick reads them back at indices 0 and 1.
            base.InvokeAsync(this.onBeginUpdateDeviceFuelVolumePerOneTickDelegate, new object[] {
                        extDeviceId,
                        extFuelVolumePerOneTickCm3}, this.onEndUpdateDeviceFuelVolumePerOneTickDelegate, this.onUpdateDeviceFuelVolumePerOneTickCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginApplyManualMileageReading(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage extMileage, System.AsyncCallback callback, object asyncState) {
            // Sends one RidesBookDeviceMileage object; the operation returns no value.
            return base.Channel.BeginApplyManualMileageReading(extMileage, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndApplyManualMileageReading(System.IAsyncResult result) {
            // Completes the call and rethrows any error the service returned, which InvokeAsync
            // then reports as the Error of the completion.
            base.Channel.EndApplyManualMileageReading(result);
        }
        
        private System.IAsyncResult OnBeginApplyManualMileageReading(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Casts index 0 back to RidesBookDeviceMileage, the only element
            // ApplyManualMileageReadingAsync puts into the array.
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage extMileage = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage)(inValues[0]));
            return ((WebUIServices)(this)).BeginApplyManualMileageReading(extMileage, callback, asyncState);
        }
        
        private object[] OnEndApplyManualMileageReading(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndApplyManualMileageReading(result);
            // Void operation, so Results stays null and the completed handler does not use it.
            return null;
        }
        
        private void OnApplyManualMileageReadingCompleted(object state) {
            if ((this.ApplyManualMileageReadingCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Raises plain AsyncCompletedEventArgs, since success or error is the only outcome
                // to report.
                this.ApplyManualMileageReadingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ApplyManualMileageReadingAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage extMileage) {
            this.ApplyManualMileageReadingAsync(extMileage, null);
        }
        
        /// <remarks/>
        public void ApplyManualMileageReadingAsync(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage extMileage, object userState) {
            if ((this.onBeginApplyManualMileageReadingDelegate == null)) {
                this.onBeginApplyManualMileageReadingDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginApplyManualMileageReading);
            }
            if ((this.onEndApplyManualMileageReadingDelegate == null)) {
                this.onEndApplyManualMileageReadingDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndApplyManualMileageReading);
            }
            if ((this.onApplyManualMileageReadingCompletedDelegate == null)) {
                this.onApplyManualMileageReadingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnApplyManualMileageReadingCompleted);
            }
            // One argument, the mileage object, at index 0, with the caller's userState passed
            // back on completion.
            base.InvokeAsync(this.onBeginApplyManualMileageReadingDelegate, new object[] {
                        extMileage}, this.onEndApplyManualMileageReadingDelegate, this.onApplyManualMileageReadingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadDeviceMileages(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
            // Asks for the mileage records of one device; the End call returns them as an array.
            return base.Channel.BeginReadDeviceMileages(extDeviceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage[] WebUIServices.EndReadDeviceMileages(System.IAsyncResult result) {
            return base.Channel.EndReadDeviceMileages(result);
        }
        
        private System.IAsyncResult OnBeginReadDeviceMileages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxes the device Guid from index 0 of the argument array.
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginReadDeviceMileages(extDeviceID, callback, asyncState);
        }
        
        private object[] OnEndReadDeviceMileages(System.IAsyncResult result) {
            // The array returned by the service is boxed as a single element at index 0 of
            // Results, not spread across the results array.
            Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage[] retVal = ((WebUIServices)(this)).EndReadDeviceMileages(result);
            return new object[] {
                    retVal};
        }
    }
}
