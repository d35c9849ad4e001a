/*
 * Exposes service operations for custom place-name definitions, sent-SMS records, a connection
 * test, login, callback start, logout and ride book data, using the event-based asynchronous
 * pattern over a duplex channel. Each operation follows one chain: a public XxxAsync method
 * creates three delegates on first use, caches them, and hands them to ClientBase.InvokeAsync
 * together with an object array of arguments. The begin delegate unpacks that array by index and
 * calls the explicitly implemented Begin method, which forwards to the channel. The end delegate
 * calls the matching End method and packs its outputs into an object array. The completed callback
 * then runs on the synchronization context captured when the call started, wraps those outputs in
 * an event-args object and raises the XxxCompleted event. The cached delegate fields belong to the
 * client instance, and InvokeAsync carries the IAsyncResult from each Begin call to its End call.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices
{
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices
    {
        
        /// <summary>
        /// Overload that passes a null user state, so completions of several overlapping calls made
        /// this way cannot be told apart by UserState.
        /// </summary>
        public void CreateCustomPlaceNameDefinitionAsync(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition) {
            this.CreateCustomPlaceNameDefinitionAsync(extPlaceNameDefinition, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives later through the completed callback wired up here,
        /// never as a return value, and userState is handed back untouched in the event args.
        /// </summary>
        public void CreateCustomPlaceNameDefinitionAsync(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition, object userState) {
            // Each of the three delegates is built only when its field is still null and then
            // kept, so every later call on this client reuses the same instances.
            if ((this.onBeginCreateCustomPlaceNameDefinitionDelegate == null)) {
                this.onBeginCreateCustomPlaceNameDefinitionDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginCreateCustomPlaceNameDefinition);
            }
            if ((this.onEndCreateCustomPlaceNameDefinitionDelegate == null)) {
                this.onEndCreateCustomPlaceNameDefinitionDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndCreateCustomPlaceNameDefinition);
            }
            if ((this.onCreateCustomPlaceNameDefinitionCompletedDelegate == null)) {
                this.onCreateCustomPlaceNameDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateCustomPlaceNameDefinitionCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, calls the end delegate when
            // the channel finishes, and posts the completed delegate to the context captured at
            // this call. For example, a call made on the UI thread raises its event on the UI
            // thread. The order of items in the array must match the indexes the begin delegate
            // reads.
            base.InvokeAsync(this.onBeginCreateCustomPlaceNameDefinitionDelegate, new object[] {
                        extPlaceNameDefinition}, this.onEndCreateCustomPlaceNameDefinitionDelegate, this.onCreateCustomPlaceNameDefinitionCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member, so it is reachable only through a WebUIServices reference; it
        /// passes the definition, callback and state to the channel unchanged and returns the
        /// channel's IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateCustomPlaceNameDefinition(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateCustomPlaceNameDefinition(extPlaceNameDefinition, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from the matching Begin call; a fault from the service is
        /// thrown here rather than returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition WebUIServices.EndUpdateCustomPlaceNameDefinition(System.IAsyncResult result) {
            return base.Channel.EndUpdateCustomPlaceNameDefinition(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the array built in UpdateCustomPlaceNameDefinitionAsync, so
        /// index 0 holds the definition to send.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateCustomPlaceNameDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before any argument is unpacked or any request starts, as in every begin
            // delegate in this file.
            this.VerifyCallbackEvents();

            // A direct cast: the slot must hold a CustomPlaceNameDefinition or null, otherwise an
            // InvalidCastException is thrown.
            Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition = ((Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition)(inValues[0]));
            // The cast to the interface is required to reach the explicitly implemented Begin
            // method, which the class does not expose under its own name.
            return ((WebUIServices)(this)).BeginUpdateCustomPlaceNameDefinition(extPlaceNameDefinition, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single definition returned by the service as index 0 of the results; the
        /// completed event args receive this array as Results.
        /// </summary>
        private object[] OnEndUpdateCustomPlaceNameDefinition(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition result0 = ((WebUIServices)(this)).EndUpdateCustomPlaceNameDefinition(result);
            return new object[] {
                    result0};
        }

        /// <summary>
        /// The state is the InvokeAsyncCompletedEventArgs that InvokeAsync built. It holds the
        /// array from the end delegate, or the exception in Error if the end call threw, plus the
        /// Cancelled flag and the caller's UserState.
        /// </summary>
        private void OnUpdateCustomPlaceNameDefinitionCompleted(object state) {
            // With no handler attached, the outcome, including any error, is not reported
            // anywhere.
            if ((this.UpdateCustomPlaceNameDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // The typed event args receive the raw Results array together with the error,
                // cancellation flag and user state.
                this.UpdateCustomPlaceNameDefinitionCompleted(this, new UpdateCustomPlaceNameDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null user state.
        /// </summary>
        public void UpdateCustomPlaceNameDefinitionAsync(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition) {
            this.UpdateCustomPlaceNameDefinitionAsync(extPlaceNameDefinition, null);
        }
        
        /// <summary>
        /// Follows the same three-step lazy delegate setup as the create call, but with the update
        /// delegates and fields.
        /// </summary>
        public void UpdateCustomPlaceNameDefinitionAsync(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition, object userState) {
            if ((this.onBeginUpdateCustomPlaceNameDefinitionDelegate == null)) {
                this.onBeginUpdateCustomPlaceNameDefinitionDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateCustomPlaceNameDefinition);
            }
            if ((this.onEndUpdateCustomPlaceNameDefinitionDelegate == null)) {
                this.onEndUpdateCustomPlaceNameDefinitionDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateCustomPlaceNameDefinition);
            }
            if ((this.onUpdateCustomPlaceNameDefinitionCompletedDelegate == null)) {
                this.onUpdateCustomPlaceNameDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateCustomPlaceNameDefinitionCompleted);
            }
            // The definition is the only input, so the array has one item at index 0, the position
            // OnBeginUpdateCustomPlaceNameDefinition reads.
            base.InvokeAsync(this.onBeginUpdateCustomPlaceNameDefinitionDelegate, new object[] {
                        extPlaceNameDefinition}, this.onEndUpdateCustomPlaceNameDefinitionDelegate, this.onUpdateCustomPlaceNameDefinitionCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the ID and async plumbing to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteCustomPlaceNameDefinition(System.Guid extPlaceNameDefinitionID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteCustomPlaceNameDefinition(extPlaceNameDefinitionID, callback, asyncState);
        }

        /// <summary>
        /// Returns nothing; it completes the call and throws if the service reported a fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndDeleteCustomPlaceNameDefinition(System.IAsyncResult result) {
            base.Channel.EndDeleteCustomPlaceNameDefinition(result);
        }
        
        /// <summary>
        /// Index 0 holds the ID placed there by DeleteCustomPlaceNameDefinitionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteCustomPlaceNameDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            // Unboxing cast: the slot must hold a boxed Guid; a null there would throw a
            // NullReferenceException, because Guid is a value type.
            System.Guid extPlaceNameDefinitionID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginDeleteCustomPlaceNameDefinition(extPlaceNameDefinitionID, callback, asyncState);
        }
        
        /// <summary>
        /// Delete has no return value, so the end delegate returns null and no results array
        /// reaches the completed callback.
        /// </summary>
        private object[] OnEndDeleteCustomPlaceNameDefinition(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndDeleteCustomPlaceNameDefinition(result);
            // Returning null rather than an empty array is what the completion handler below
            // expects, since it never reads Results.
            return null;
        }

        /// <summary>
        /// Runs on the captured context after the end delegate, with the same
        /// InvokeAsyncCompletedEventArgs state as the other operations.
        /// </summary>
        private void OnDeleteCustomPlaceNameDefinitionCompleted(object state) {
            if ((this.DeleteCustomPlaceNameDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough because there is nothing to report
                // beyond error, cancellation and user state.
                this.DeleteCustomPlaceNameDefinitionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null user state.
        /// </summary>
        public void DeleteCustomPlaceNameDefinitionAsync(System.Guid extPlaceNameDefinitionID) {
            this.DeleteCustomPlaceNameDefinitionAsync(extPlaceNameDefinitionID, null);
        }
        
        /// <summary>
        /// Sets up the delete delegates on first use, then starts the call.
        /// </summary>
        public void DeleteCustomPlaceNameDefinitionAsync(System.Guid extPlaceNameDefinitionID, object userState) {
            if ((this.onBeginDeleteCustomPlaceNameDefinitionDelegate == null)) {
                this.onBeginDeleteCustomPlaceNameDefinitionDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteCustomPlaceNameDefinition);
            }
            if ((this.onEndDeleteCustomPlaceNameDefinitionDelegate == null)) {
                this.onEndDeleteCustomPlaceNameDefinitionDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteCustomPlaceNameDefinition);
            }
            if ((this.onDeleteCustomPlaceNameDefinitionCompletedDelegate == null)) {
                this.onDeleteCustomPlaceNameDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteCustomPlaceNameDefinitionCompleted);
            }
            // The Guid is boxed into the array here and unboxed again by the cast in
            // OnBeginDeleteCustomPlaceNameDefinition.
            base.InvokeAsync(this.onBeginDeleteCustomPlaceNameDefinitionDelegate, new object[] {
                        extPlaceNameDefinitionID}, this.onEndDeleteCustomPlaceNameDefinitionDelegate, this.onDeleteCustomPlaceNameDefinitionCompletedDelegate, userState);
        }

        /// <summary>
        /// Passes both the naming user ID and the device ID array to the channel together with the
        /// callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginSetCustomPlaceNamingUserIDForDevices(System.Guid extCustomPlaceNamingUserID, System.Guid[] extDevIDs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCustomPlaceNamingUserIDForDevices(extCustomPlaceNamingUserID, extDevIDs, callback, asyncState);
        }

        /// <summary>
        /// Void end call; a service fault surfaces here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndSetCustomPlaceNamingUserIDForDevices(System.IAsyncResult result) {
            base.Channel.EndSetCustomPlaceNamingUserIDForDevices(result);
        }
        
        /// <summary>
        /// Reads two inputs by position from the array built in
        /// SetCustomPlaceNamingUserIDForDevicesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetCustomPlaceNamingUserIDForDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            // Index 0 must be a boxed Guid, the naming user ID.
            System.Guid extCustomPlaceNamingUserID = ((System.Guid)(inValues[0]));
            // Index 1 is the device ID array; a null array casts to null and is forwarded as null.
            System.Guid[] extDevIDs = ((System.Guid[])(inValues[1]));
            return ((WebUIServices)(this)).BeginSetCustomPlaceNamingUserIDForDevices(extCustomPlaceNamingUserID, extDevIDs, callback, asyncState);
        }
        
        /// <summary>
        /// No return value, so nothing is packed and the completed callback gets no results.
        /// </summary>
        private object[] OnEndSetCustomPlaceNamingUserIDForDevices(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndSetCustomPlaceNamingUserIDForDevices(result);
            return null;
        }

        /// <summary>
        /// Raises SetCustomPlaceNamingUserIDForDevicesCompleted only when a handler is attached.
        /// </summary>
        private void OnSetCustomPlaceNamingUserIDForDevicesCompleted(object state) {
            if ((this.SetCustomPlaceNamingUserIDForDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Only error, cancellation and user state are passed on, since the operation
                // returns nothing.
                this.SetCustomPlaceNamingUserIDForDevicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload with a null user state.
        /// </summary>
        public void SetCustomPlaceNamingUserIDForDevicesAsync(System.Guid extCustomPlaceNamingUserID, System.Guid[] extDevIDs) {
            this.SetCustomPlaceNamingUserIDForDevicesAsync(extCustomPlaceNamingUserID, extDevIDs, null);
        }
        
        /// <summary>
        /// Sets up the three delegates on first use, then starts the call with both inputs.
        /// </summary>
        public void SetCustomPlaceNamingUserIDForDevicesAsync(System.Guid extCustomPlaceNamingUserID, System.Guid[] extDevIDs, object userState) {
            if ((this.onBeginSetCustomPlaceNamingUserIDForDevicesDelegate == null)) {
                this.onBeginSetCustomPlaceNamingUserIDForDevicesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginSetCustomPlaceNamingUserIDForDevices);
            }
            if ((this.onEndSetCustomPlaceNamingUserIDForDevicesDelegate == null)) {
                this.onEndSetCustomPlaceNamingUserIDForDevicesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndSetCustomPlaceNamingUserIDForDevices);
            }
            if ((this.onSetCustomPlaceNamingUserIDForDevicesCompletedDelegate == null)) {
                this.onSetCustomPlaceNamingUserIDForDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCustomPlaceNamingUserIDForDevicesCompleted);
            }
            // The naming user ID goes at index 0 and the device IDs at index 1, the positions
            // OnBeginSetCustomPlaceNamingUserIDForDevices reads; swapping them makes its Guid cast
            // throw.
            base.InvokeAsync(this.onBeginSetCustomPlaceNamingUserIDForDevicesDelegate, new object[] {
                        extCustomPlaceNamingUserID,
                        extDevIDs}, this.onEndSetCustomPlaceNamingUserIDForDevicesDelegate, this.onSetCustomPlaceNamingUserIDForDevicesCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the user ID to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadAllSentSMSRecords(System.Guid extUserID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadAllSentSMSRecords(extUserID, callback, asyncState);
        }

        /// <summary>
        /// Returns the record array the service sent back for the request started with the same
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.SentSMSRecord[] WebUIServices.EndReadAllSentSMSRecords(System.IAsyncResult result) {
            return base.Channel.EndReadAllSentSMSRecords(result);
        }
        
        /// <summary>
        /// Index 0 of the array holds the user ID.
        /// </summary>
        private System.IAsyncResult OnBeginReadAllSentSMSRecords(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            // Unboxing cast, so the slot must hold a boxed Guid.
            System.Guid extUserID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginReadAllSentSMSRecords(extUserID, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the whole record array as a single item, not spread out, so Results has length 1
        /// and Results[0] is the SentSMSRecord array.
        /// </summary>
        private object[] OnEndReadAllSentSMSRecords(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.SentSMSRecord[] result0 = ((WebUIServices)(this)).EndReadAllSentSMSRecords(result);
            return new object[] {
                    result0};
        }

        /// <summary>
        /// Wraps the results in ReadAllSentSMSRecordsCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnReadAllSentSMSRecordsCompleted(object state) {
            if ((this.ReadAllSentSMSRecordsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadAllSentSMSRecordsCompleted(this, new ReadAllSentSMSRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument overload with a null user state.
        /// </summary>
        public void ReadAllSentSMSRecordsAsync(System.Guid extUserID) {
            this.ReadAllSentSMSRecordsAsync(extUserID, null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use, then starts the read.
        /// </summary>
        public void ReadAllSentSMSRecordsAsync(System.Guid extUserID, object userState) {
            if ((this.onBeginReadAllSentSMSRecordsDelegate == null)) {
                this.onBeginReadAllSentSMSRecordsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginReadAllSentSMSRecords);
            }
            if ((this.onEndReadAllSentSMSRecordsDelegate == null)) {
                this.onEndReadAllSentSMSRecordsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndReadAllSentSMSRecords);
            }
            if ((this.onReadAllSentSMSRecordsCompletedDelegate == null)) {
                this.onReadAllSentSMSRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadAllSentSMSRecordsCompleted);
            }
            // The user ID is the only input and sits at index 0.
            base.InvokeAsync(this.onBeginReadAllSentSMSRecordsDelegate, new object[] {
                        extUserID}, this.onEndReadAllSentSMSRecordsDelegate, this.onReadAllSentSMSRecordsCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no inputs beyond the async plumbing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginServerConnectionTest(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServerConnectionTest(callback, asyncState);
        }

        /// <summary>
        /// Returns the bool answer from the service; a failed connection shows up as an exception
        /// here rather than as false.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WebUIServices.EndServerConnectionTest(System.IAsyncResult result) {
            return base.Channel.EndServerConnectionTest(result);
        }
        
        /// <summary>
        /// The inValues argument is null for this operation, because ServerConnectionTestAsync
        /// passes no array, and it is never read.
        /// </summary>
        private System.IAsyncResult OnBeginServerConnectionTest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            return ((WebUIServices)(this)).BeginServerConnectionTest(callback, asyncState);
        }
        
        private object[] OnEndServerConnectionTest(System.IAsyncResult result) {
            // The bool is boxed and placed at index 0 of the results.
            bool result0 = ((WebUIServices)(this)).EndServerConnectionTest(result);
            return new object[] {
                    result0};
        }

        /// <summary>
        /// ServerConnectionTestCompletedEventArgs receives the one-item results array, or the error
        /// when the end call threw.
        /// </summary>
        private void OnServerConnectionTestCompleted(object state) {
            if ((this.ServerConnectionTestCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ServerConnectionTestCompleted(this, new ServerConnectionTestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the one-argument overload with a null user state.
        /// </summary>
        public void ServerConnectionTestAsync() {
            this.ServerConnectionTestAsync(null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use, then starts the test.
        /// </summary>
        public void ServerConnectionTestAsync(object userState) {
            if ((this.onBeginServerConnectionTestDelegate == null)) {
                this.onBeginServerConnectionTestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginServerConnectionTest);
            }
            if ((this.onEndServerConnectionTestDelegate == null)) {
                this.onEndServerConnectionTestDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndServerConnectionTest);
            }
            if ((this.onServerConnectionTestCompletedDelegate == null)) {
                this.onServerConnectionTestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServerConnectionTestCompleted);
            }
            // Null stands in for the input array because the operation has no inputs and its begin
            // delegate ignores it.
            base.InvokeAsync(this.onBeginServerConnectionTestDelegate, null, this.onEndServerConnectionTestDelegate, this.onServerConnectionTestCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no inputs; the request carries only the callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginLogin(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(callback, asyncState);
        }

        /// <summary>
        /// The out parameter comes before the IAsyncResult, matching the order of the interface's
        /// End signature.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WebUIServices.EndLogin(out Ixrazo.Control.Interface.MILAVIK.WebUser extUser, System.IAsyncResult result) {
            return base.Channel.EndLogin(out extUser, result);
        }
        
        /// <summary>
        /// No inputs to unpack, so the array is not read.
        /// </summary>
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            return ((WebUIServices)(this)).BeginLogin(callback, asyncState);
        }
        
        /// <summary>
        /// The login user travels as an out parameter, so it is captured in a local and placed in
        /// the results array with the bool.
        /// </summary>
        private object[] OnEndLogin(System.IAsyncResult result) {
            // GetDefaultValueForInitialization gives default of the type, null for this reference
            // type, only so the out variable has a value before the call.
            Ixrazo.Control.Interface.MILAVIK.WebUser extUser = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.WebUser>();
            // The End call assigns extUser and returns the success flag.
            bool result0 = ((WebUIServices)(this)).EndLogin(out extUser, result);
            // Out parameter first and return value last: Results[0] is the WebUser and Results[1]
            // the bool, the layout LoginCompletedEventArgs receives.
            return new object[] {
                    extUser,
                    result0};
        }

        /// <summary>
        /// Raises LoginCompleted with the two-item results array when a handler is attached.
        /// </summary>
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the one-argument overload with a null user state.
        /// </summary>
        public void LoginAsync() {
            this.LoginAsync(null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use, then starts the login with no input array.
        /// </summary>
        public void LoginAsync(object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, null, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel with no inputs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginStartCallback(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartCallback(callback, asyncState);
        }

        /// <summary>
        /// Void end call; a fault from the service is thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndStartCallback(System.IAsyncResult result) {
            base.Channel.EndStartCallback(result);
        }
        
        /// <summary>
        /// No inputs; the array is not read.
        /// </summary>
        private System.IAsyncResult OnBeginStartCallback(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            return ((WebUIServices)(this)).BeginStartCallback(callback, asyncState);
        }
        
        /// <summary>
        /// Nothing returned, so the end delegate yields null.
        /// </summary>
        private object[] OnEndStartCallback(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndStartCallback(result);
            return null;
        }

        /// <summary>
        /// Reports only error, cancellation and user state.
        /// </summary>
        private void OnStartCallbackCompleted(object state) {
            if ((this.StartCallbackCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.StartCallbackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the one-argument overload with a null user state.
        /// </summary>
        public void StartCallbackAsync() {
            this.StartCallbackAsync(null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use, then starts the call with no input array.
        /// </summary>
        public void StartCallbackAsync(object userState) {
            if ((this.onBeginStartCallbackDelegate == null)) {
                this.onBeginStartCallbackDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginStartCallback);
            }
            if ((this.onEndStartCallbackDelegate == null)) {
                this.onEndStartCallbackDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndStartCallback);
            }
            if ((this.onStartCallbackCompletedDelegate == null)) {
                this.onStartCallbackCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartCallbackCompleted);
            }
            base.InvokeAsync(this.onBeginStartCallbackDelegate, null, this.onEndStartCallbackDelegate, this.onStartCallbackCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel with no inputs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginLogout(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(callback, asyncState);
        }

        /// <summary>
        /// Returns the bool the service sent back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WebUIServices.EndLogout(System.IAsyncResult result) {
            return base.Channel.EndLogout(result);
        }
        
        /// <summary>
        /// No inputs; the array is not read.
        /// </summary>
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            return ((WebUIServices)(this)).BeginLogout(callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is boxed at index 0.
        /// </summary>
        private object[] OnEndLogout(System.IAsyncResult result) {
            bool result0 = ((WebUIServices)(this)).EndLogout(result);
            return new object[] {
                    result0};
        }

        /// <summary>
        /// Raises LogoutCompleted with the one-item results array when a handler is attached.
        /// </summary>
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the one-argument overload with a null user state.
        /// </summary>
        public void LogoutAsync() {
            this.LogoutAsync(null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use, then starts the logout with no input array.
        /// </summary>
        public void LogoutAsync(object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutDelegate, null, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }

        /// <summary>
        /// The interval start is nullable while the end is always a value; all three inputs go to
        /// the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetRidesBookData(System.Guid extDeviceId, System.Nullable<System.DateTime> extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRidesBookData(extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }

        /// <summary>
        /// Seven out arrays come before the IAsyncResult, in the order the service returns them,
        /// alongside the bool result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WebUIServices.EndGetRidesBookData(out Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] extRides, out Ixrazo.Control.Interface.MILAVIK.RidesBookDay[] extDays, out Ixrazo.Control.Interface.MILAVIK.RidesBookMonth[] extMonths, out Ixrazo.Control.Interface.MILAVIK.RidesBookEngineCounter[] extEngineCounters, out Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughState[] extRidesThroughState, out Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStateSum[] extRidesThroughStateSUM, out Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStatePerDay[] extRidesThroughStatePerDay, System.IAsyncResult result) {
            return base.Channel.EndGetRidesBookData(out extRides, out extDays, out extMonths, out extEngineCounters, out extRidesThroughState, out extRidesThroughStateSUM, out extRidesThroughStatePerDay, result);
        }
        
        /// <summary>
        /// Three inputs are read by position from the array built in GetRidesBookDataAsync: device
        /// ID, interval start, interval end.
        /// </summary>
        private System.IAsyncResult OnBeginGetRidesBookData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();

            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // Casting a null slot to Nullable<DateTime> yields a value with no HasValue rather
            // than throwing, so a missing start survives the round trip.
            System.Nullable<System.DateTime> extIntervalBegin = ((System.Nullable<System.DateTime>)(inValues[1]));
            // The end is a plain DateTime, so this slot must hold a boxed DateTime; a null there
            // would throw.
            System.DateTime extIntervalEnd = ((System.DateTime)(inValues[2]));
            return ((WebUIServices)(this)).BeginGetRidesBookData(extDeviceId, extIntervalBegin, extIntervalEnd, callback, asyncState);
        }
        
        /// <summary>
        /// The seven out arrays and the bool are collected into one results array for the completed
        /// event.
        /// </summary>
        private object[] OnEndGetRidesBookData(System.IAsyncResult result) {
            // Each out variable starts as default, null for arrays, only to satisfy the out call;
            // the End call then assigns every one.
            Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] extRides = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookRide[]>();
            Ixrazo.Control.Interface.MILAVIK.RidesBookDay[] extDays = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookDay[]>();
            Ixrazo.Control.Interface.MILAVIK.RidesBookMonth[] extMonths = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookMonth[]>();
            Ixrazo.Control.Interface.MILAVIK.RidesBookEngineCounter[] extEngineCounters = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookEngineCounter[]>();
            Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughState[] extRidesThroughState = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughState[]>();
            Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStateSum[] extRidesThroughStateSUM = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStateSum[]>();
            Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStatePerDay[] extRidesThroughStatePerDay = base.GetDefaultValueForInitialization<Ixrazo.Control.Interface.MILAVIK.RidesBookRideThroughStatePerDay[]>();
            // Fills all seven arrays from the reply matched to this IAsyncResult and returns the
            // bool.
            bool result0 = ((WebUIServices)(this)).EndGetRidesBookData(out extRides, out extDays, out extMonths, out extEngineCounters, out extRidesThroughState, out extRidesThroughStateSUM, out extRidesThroughStatePerDay, result);
            // Results layout: indexes 0 to 6 hold the arrays in parameter order and index 7 the
            // bool. For example, days are Results[1] and the per-day state breakdown is
            // Results[6], so reordering here changes what each position holds.
            return new object[] {
                    extRides,
                    extDays,
                    extMonths,
                    extEngineCounters,
                    extRidesThroughState,
                    extRidesThroughStateSUM,
                    extRidesThroughStatePerDay,
                    result0};
        }

        /// <summary>
        /// Wraps the eight-item results in GetRidesBookDataCompletedEventArgs when a handler is
        /// attached.
        /// </summary>
        private void OnGetRidesBookDataCompleted(object state) {
            if ((this.GetRidesBookDataCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRidesBookDataCompleted(this, new GetRidesBookDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the four-argument overload with a null user state.
        /// </summary>
        public void GetRidesBookDataAsync(System.Guid extDeviceId, System.Nullable<System.DateTime> extIntervalBegin, System.DateTime extIntervalEnd) {
            this.GetRidesBookDataAsync(extDeviceId, extIntervalBegin, extIntervalEnd, null);
        }
        
        /// <summary>
        /// Sets up the delegates on first use, then packs the three inputs.
        /// </summary>
        public void GetRidesBookDataAsync(System.Guid extDeviceId, System.Nullable<System.DateTime> extIntervalBegin, System.DateTime extIntervalEnd, object userState) {
            if ((this.onBeginGetRidesBookDataDelegate == null)) {
                this.onBeginGetRidesBookDataDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginGetRidesBookData);
            }
            if ((this.onEndGetRidesBookDataDelegate == null)) {
                this.onEndGetRidesBookDataDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndGetRidesBookData);
            }
            if ((this.onGetRidesBookDataCompletedDelegate == null)) {
                this.onGetRidesBookDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRidesBookDataCompleted);
            }
            // For example, a device Guid, a null start and an end DateTime produce the array
            // {guid, null, end}; the begin delegate reads index 1 back as a Nullable<DateTime>
            // with no value.
            base.InvokeAsync(this.onBeginGetRidesBookDataDelegate, new object[] {
                        extDeviceId,
                        extIntervalBegin,
                        extIntervalEnd}, this.onEndGetRidesBookDataDelegate, this.onGetRidesBookDataCompletedDelegate, userState);
        }
    }
}
