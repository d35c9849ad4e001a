/*
 * Part of a duplex WCF client proxy, covering event-based asynchronous calls, the push events the
 * server raises on the client, and the low-level channel that sends each call. Each public
 * XxxAsync method passes three cached delegates to ClientBase.InvokeAsync. InvokeAsync calls
 * OnBeginXxx, which unpacks the boxed arguments and calls the explicit interface Begin method,
 * which forwards to Channel. When the reply arrives, InvokeAsync calls OnEndXxx, which boxes any
 * return value into an object[]. InvokeAsync then posts OnXxxCompleted, which raises the public
 * completed event. Server pushes take a separate route: the nested callback object boxes each
 * push's arguments and calls the client's OnXxxReceived, and VerifyCallbackEvents guards against
 * mixing a caller-supplied InstanceContext with those events.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {
        
        /// <summary>
        /// End delegate for UpdatePaymentCard. The operation has no return value, so it returns
        /// null and InvokeAsync hands null on as Results. An exception thrown by
        /// EndUpdatePaymentCard is caught by InvokeAsync and reported as Error on the completed
        /// event instead of propagating to the caller.
        /// </summary>
        private object[] OnEndUpdatePaymentCard(System.IAsyncResult result) {
            ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndUpdatePaymentCard(result);
            // Null rather than an empty array, because OnUpdatePaymentCardCompleted never reads
            // Results.
            return null;
        }
        
        /// <summary>
        /// InvokeAsync posts this through the AsyncOperation captured when UpdatePaymentCardAsync
        /// was called. Handlers therefore run on that call's synchronization context, for example
        /// the UI thread, not on the I/O thread that received the reply.
        /// </summary>
        private void OnUpdatePaymentCardCompleted(object state) {
            // With no subscriber the outcome is dropped without notice, and that includes any
            // Error from the call.
            if ((this.UpdatePaymentCardCompleted != null)) {
                // The posted state is always the InvokeAsyncCompletedEventArgs that InvokeAsync
                // built, so this cast cannot fail for calls started through
                // UpdatePaymentCardAsync.
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState carry over; the void operation has no
                // result, so a plain AsyncCompletedEventArgs is enough.
                this.UpdatePaymentCardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdatePaymentCardAsync(Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard) {
            // Passes a null userState. Handlers then cannot tell overlapping UpdatePaymentCard
            // calls apart, so callers that issue several at once should use the two-argument
            // overload.
            this.UpdatePaymentCardAsync(extCard, null);
        }
        
        /// <remarks/>
        public void UpdatePaymentCardAsync(Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard, object userState) {
            // The three delegates are created on the first call and kept in fields, so every later
            // call reuses the same instances instead of allocating new ones.
            if ((this.onBeginUpdatePaymentCardDelegate == null)) {
                // InvokeAsync calls the Begin delegate with the inValues array built below;
                // OnBeginUpdatePaymentCard must read the card from the same index.
                this.onBeginUpdatePaymentCardDelegate = new BeginOperationDelegate(this.OnBeginUpdatePaymentCard);
            }
            if ((this.onEndUpdatePaymentCardDelegate == null)) {
                this.onEndUpdatePaymentCardDelegate = new EndOperationDelegate(this.OnEndUpdatePaymentCard);
            }
            if ((this.onUpdatePaymentCardCompletedDelegate == null)) {
                // SendOrPostCallback because InvokeAsync posts completion through the captured
                // synchronization context rather than calling it directly.
                this.onUpdatePaymentCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatePaymentCardCompleted);
            }
            // The card travels boxed in a one-element array. Its position must match what the
            // Begin delegate unpacks, since the array is the only link between the public
            // arguments and the channel call.
            base.InvokeAsync(this.onBeginUpdatePaymentCardDelegate, new object[] {
                        extCard}, this.onEndUpdatePaymentCardDelegate, this.onUpdatePaymentCardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, so these Begin/End methods are hidden from callers
        /// holding a WebUIServicesClient reference. They are reached by casting to the interface,
        /// as OnBeginDeletePaymentCard does.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginDeletePaymentCard(System.Guid extCardID, System.AsyncCallback callback, object asyncState) {
            // Channel is the proxy that ClientBase obtains from the CreateChannel override below,
            // so this reaches WebUIServicesClientChannel's BeginInvoke.
            return base.Channel.BeginDeletePaymentCard(extCardID, callback, asyncState);
        }
        
        /// <summary>
        /// The End call must receive the IAsyncResult returned by the matching Begin; it is the
        /// point where a fault or communication error from the server is thrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndDeletePaymentCard(System.IAsyncResult result) {
            base.Channel.EndDeletePaymentCard(result);
        }
        
        /// <summary>
        /// Begin delegate for DeletePaymentCard. InvokeAsync supplies the callback and asyncState
        /// it needs to resume, and this method must pass them through unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginDeletePaymentCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Checked before the call goes out, so misuse of callback events with a
            // caller-supplied InstanceContext shows up as InvalidOperationException before any
            // message is sent.
            this.VerifyCallbackEvents();
            // Unboxes the id that DeletePaymentCardAsync placed at index 0. The cast would throw
            // InvalidCastException for any other element type, but that overload only ever stores
            // a Guid there.
            System.Guid extCardID = ((System.Guid)(inValues[0]));
            // Calling through the interface cast is required because the Begin method is
            // implemented explicitly and is not visible as a class member.
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginDeletePaymentCard(extCardID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null for the same reason as the other void operations:
        /// OnDeletePaymentCardCompleted never reads Results.
        /// </summary>
        private object[] OnEndDeletePaymentCard(System.IAsyncResult result) {
            ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndDeletePaymentCard(result);
            return null;
        }
        
        /// <summary>
        /// Runs on the synchronization context captured by DeletePaymentCardAsync. A server error
        /// appears here as e.Error, not as an exception from DeletePaymentCardAsync.
        /// </summary>
        private void OnDeletePaymentCardCompleted(object state) {
            if ((this.DeletePaymentCardCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.DeletePaymentCardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeletePaymentCardAsync(System.Guid extCardID) {
            // Same pattern as the one-argument UpdatePaymentCardAsync: the user state is null.
            this.DeletePaymentCardAsync(extCardID, null);
        }
        
        /// <remarks/>
        public void DeletePaymentCardAsync(System.Guid extCardID, object userState) {
            // Lazy caching as in UpdatePaymentCardAsync; each operation keeps its own three
            // delegate fields.
            if ((this.onBeginDeletePaymentCardDelegate == null)) {
                this.onBeginDeletePaymentCardDelegate = new BeginOperationDelegate(this.OnBeginDeletePaymentCard);
            }
            if ((this.onEndDeletePaymentCardDelegate == null)) {
                this.onEndDeletePaymentCardDelegate = new EndOperationDelegate(this.OnEndDeletePaymentCard);
            }
            if ((this.onDeletePaymentCardCompletedDelegate == null)) {
                this.onDeletePaymentCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePaymentCardCompleted);
            }
            // The Guid is boxed as the single element that OnBeginDeletePaymentCard reads back
            // from index 0.
            base.InvokeAsync(this.onBeginDeletePaymentCardDelegate, new object[] {
                        extCardID}, this.onEndDeletePaymentCardDelegate, this.onDeletePaymentCardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// No request arguments, so only the callback and asyncState are forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginReadAllPaymentCards(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadAllPaymentCards(callback, asyncState);
        }
        
        /// <summary>
        /// Returns whatever array the channel deserialized. It can be empty, or null if the server
        /// sends none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.PaymentCard[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndReadAllPaymentCards(System.IAsyncResult result) {
            return base.Channel.EndReadAllPaymentCards(result);
        }
        
        /// <summary>
        /// inValues is ignored here, which is why ReadAllPaymentCardsAsync can pass null for it.
        /// </summary>
        private System.IAsyncResult OnBeginReadAllPaymentCards(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginReadAllPaymentCards(callback, asyncState);
        }
        
        private object[] OnEndReadAllPaymentCards(System.IAsyncResult result) {
            // The End call either returns the array or throws; a throw becomes e.Error and Results
            // stays unset.
            Ixrazo.Control.Interface.MILAVIK.PaymentCard[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndReadAllPaymentCards(result);
            // The array is wrapped as element 0 of Results. For example, three cards on the server
            // give Results of length 1 whose element 0 is a PaymentCard[] of length 3.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void operations, this passes e.Results on to
        /// ReadAllPaymentCardsCompletedEventArgs, so handlers can reach the returned cards.
        /// </summary>
        private void OnReadAllPaymentCardsCompleted(object state) {
            if ((this.ReadAllPaymentCardsCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // Results is forwarded even when Error is set; reading the result then is up to
                // the event args type.
                this.ReadAllPaymentCardsCompleted(this, new ReadAllPaymentCardsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReadAllPaymentCardsAsync() {
            // Overload with a null user state.
            this.ReadAllPaymentCardsAsync(null);
        }
        
        /// <remarks/>
        public void ReadAllPaymentCardsAsync(object userState) {
            // Delegates are created once and then reused, as for the other operations.
            if ((this.onBeginReadAllPaymentCardsDelegate == null)) {
                this.onBeginReadAllPaymentCardsDelegate = new BeginOperationDelegate(this.OnBeginReadAllPaymentCards);
            }
            if ((this.onEndReadAllPaymentCardsDelegate == null)) {
                this.onEndReadAllPaymentCardsDelegate = new EndOperationDelegate(this.OnEndReadAllPaymentCards);
            }
            if ((this.onReadAllPaymentCardsCompletedDelegate == null)) {
                this.onReadAllPaymentCardsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadAllPaymentCardsCompleted);
            }
            // inValues is null because the operation takes no arguments and
            // OnBeginReadAllPaymentCards never indexes it.
            base.InvokeAsync(this.onBeginReadAllPaymentCardsDelegate, null, this.onEndReadAllPaymentCardsDelegate, this.onReadAllPaymentCardsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the device id with InvokeAsync's callback and asyncState to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.BeginGetDeviceStatesOfInProgressRide(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDeviceStatesOfInProgressRide(extDeviceId, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply if called before completion; within InvokeAsync it is called only
        /// after completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices.EndGetDeviceStatesOfInProgressRide(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceStatesOfInProgressRide(result);
        }
        
        /// <summary>
        /// Begin delegate for GetDeviceStatesOfInProgressRide; it checks the callback configuration
        /// first, like the other operation begins.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceStatesOfInProgressRide(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // The Guid comes from index 0 of the array built in
            // GetDeviceStatesOfInProgressRideAsync.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            return ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).BeginGetDeviceStatesOfInProgressRide(extDeviceId, callback, asyncState);
        }
        
        private object[] OnEndGetDeviceStatesOfInProgressRide(System.IAsyncResult result) {
            // The archive array is returned from the channel as deserialized.
            Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] retVal = ((Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices)(this)).EndGetDeviceStatesOfInProgressRide(result);
            // Wrapped as the only element of Results, the same one-element shape as
            // ReadAllPaymentCards.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds typed event args from e.Results and the error, cancel and user-state fields
        /// captured by InvokeAsync.
        /// </summary>
        private void OnGetDeviceStatesOfInProgressRideCompleted(object state) {
            if ((this.GetDeviceStatesOfInProgressRideCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDeviceStatesOfInProgressRideCompleted(this, new GetDeviceStatesOfInProgressRideCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDeviceStatesOfInProgressRideAsync(System.Guid extDeviceId) {
            // Null user state, so concurrent requests for different devices cannot be told apart
            // in the handler; the overload below takes one.
            this.GetDeviceStatesOfInProgressRideAsync(extDeviceId, null);
        }
        
        /// <remarks/>
        public void GetDeviceStatesOfInProgressRideAsync(System.Guid extDeviceId, object userState) {
            // Lazy delegate creation, reused for every later request.
            if ((this.onBeginGetDeviceStatesOfInProgressRideDelegate == null)) {
                this.onBeginGetDeviceStatesOfInProgressRideDelegate = new BeginOperationDelegate(this.OnBeginGetDeviceStatesOfInProgressRide);
            }
            if ((this.onEndGetDeviceStatesOfInProgressRideDelegate == null)) {
                this.onEndGetDeviceStatesOfInProgressRideDelegate = new EndOperationDelegate(this.OnEndGetDeviceStatesOfInProgressRide);
            }
            if ((this.onGetDeviceStatesOfInProgressRideCompletedDelegate == null)) {
                this.onGetDeviceStatesOfInProgressRideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceStatesOfInProgressRideCompleted);
            }
            // The device id is boxed as the single element read back by
            // OnBeginGetDeviceStatesOfInProgressRide.
            base.InvokeAsync(this.onBeginGetDeviceStatesOfInProgressRideDelegate, new object[] {
                        extDeviceId}, this.onEndGetDeviceStatesOfInProgressRideDelegate, this.onGetDeviceStatesOfInProgressRideCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Push handlers are called directly by the nested callback object on the thread that
        /// delivered the push. They are not posted through InvokeAsync, and no request or user
        /// state is involved.
        /// </summary>
        private void OnConnectionTestReceived(object state) {
            if ((this.ConnectionTestReceived != null)) {
                object[] results = ((object[])(state));
                // Pushes have no originating request and no failure to report, so Error is null,
                // Cancelled is false and UserState is null; the connection-test push has no
                // payload to pass.
                this.ConnectionTestReceived(this, new System.ComponentModel.AsyncCompletedEventArgs(null, false, null));
            }
        }
        
        /// <summary>
        /// The array from DeviceChanged holds one element, the changed device.
        /// </summary>
        private void OnDeviceChangedReceived(object state) {
            if ((this.DeviceChangedReceived != null)) {
                object[] results = ((object[])(state));
                // The whole boxed argument array is handed to the typed args, which read the
                // payload from it.
                this.DeviceChangedReceived(this, new DeviceChangedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives the one-element array holding the changed extended config.
        /// </summary>
        private void OnDeviceExtendedConfigChangedReceived(object state) {
            if ((this.DeviceExtendedConfigChangedReceived != null)) {
                object[] results = ((object[])(state));
                this.DeviceExtendedConfigChangedReceived(this, new DeviceExtendedConfigChangedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives a two-element array: the device at index 0 and the received event at index 1,
        /// in the order NewWatchedDeviceRxEvent packed them.
        /// </summary>
        private void OnNewWatchedDeviceRxEventReceived(object state) {
            if ((this.NewWatchedDeviceRxEventReceived != null)) {
                object[] results = ((object[])(state));
                this.NewWatchedDeviceRxEventReceived(this, new NewWatchedDeviceRxEventReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives the one-element array holding the changed web user.
        /// </summary>
        private void OnWebUserChangedReceived(object state) {
            if ((this.WebUserChangedReceived != null)) {
                object[] results = ((object[])(state));
                this.WebUserChangedReceived(this, new WebUserChangedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives a one-element array whose element 0 is itself the whole GuardedRouteData[].
        /// </summary>
        private void OnAllGuardedRoutesForUserReceived(object state) {
            if ((this.AllGuardedRoutesForUserReceived != null)) {
                object[] results = ((object[])(state));
                this.AllGuardedRoutesForUserReceived(this, new AllGuardedRoutesForUserReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives the one-element array holding the single changed route.
        /// </summary>
        private void OnGuardedRouteChangedReceived(object state) {
            if ((this.GuardedRouteChangedReceived != null)) {
                object[] results = ((object[])(state));
                this.GuardedRouteChangedReceived(this, new GuardedRouteChangedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives the user id at index 0 and the replacement definitions array at index 1.
        /// </summary>
        private void OnCustomPlaceNameDefinitionsReplacedReceived(object state) {
            if ((this.CustomPlaceNameDefinitionsReplacedReceived != null)) {
                object[] results = ((object[])(state));
                this.CustomPlaceNameDefinitionsReplacedReceived(this, new CustomPlaceNameDefinitionsReplacedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives the one-element array holding the changed place-name definition.
        /// </summary>
        private void OnCustomPlaceNameDefinitionChangedReceived(object state) {
            if ((this.CustomPlaceNameDefinitionChangedReceived != null)) {
                object[] results = ((object[])(state));
                this.CustomPlaceNameDefinitionChangedReceived(this, new CustomPlaceNameDefinitionChangedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Receives the one-element array holding the deleted place-name definition.
        /// </summary>
        private void OnCustomPlaceNameDefinitionDeletedReceived(object state) {
            if ((this.CustomPlaceNameDefinitionDeletedReceived != null)) {
                object[] results = ((object[])(state));
                this.CustomPlaceNameDefinitionDeletedReceived(this, new CustomPlaceNameDefinitionDeletedReceivedEventArgs(results, null, false, null));
            }
        }
        
        /// <summary>
        /// Enforces a rule: when useGeneratedCallback is false, none of the ten push events may
        /// have a subscriber. It is called before the operation begins and the open shown here, so
        /// a conflict surfaces on the first of these calls after subscribing.
        /// </summary>
        private void VerifyCallbackEvents() {
            // When useGeneratedCallback is true, any combination of subscriptions is allowed and
            // nothing is checked.
            if ((this.useGeneratedCallback == false)) {
                // Lists every push event that has an OnXxxReceived handler above. A new push event
                // must also be added here, or subscribing to it will escape the check.
                if (((((((((((this.ConnectionTestReceived != null) 
                            || (this.DeviceChangedReceived != null)) 
                            || (this.DeviceExtendedConfigChangedReceived != null)) 
                            || (this.NewWatchedDeviceRxEventReceived != null)) 
                            || (this.WebUserChangedReceived != null)) 
                            || (this.AllGuardedRoutesForUserReceived != null)) 
                            || (this.GuardedRouteChangedReceived != null)) 
                            || (this.CustomPlaceNameDefinitionsReplacedReceived != null)) 
                            || (this.CustomPlaceNameDefinitionChangedReceived != null)) 
                            || (this.CustomPlaceNameDefinitionDeletedReceived != null))) {
                    // Thrown from inside the Begin delegates and OnBeginOpen, so it is raised
                    // before the channel is used.
                    throw new System.InvalidOperationException("Callback events cannot be used when the callback InstanceContext is specified. Please c" +
                            "hoose between specifying the callback InstanceContext or subscribing to the cal" +
                            "lback events.");
                }
            }
        }
        
        /// <summary>
        /// Opening also runs the check, so a misconfigured client fails at OpenAsync rather than at
        /// its first operation.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // The cast reaches ICommunicationObject's Begin/EndOpen on this client, which opens
            // the underlying channel.
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because opening produces no result for OnOpenCompleted to forward.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// Posted on the context captured by OpenAsync; an open failure arrives here as e.Error.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            // Null user state overload.
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            // Same lazy caching as the operations, with a separate set of delegate fields for
            // open.
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // inValues is null because opening takes no arguments.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike open and the operations, close skips VerifyCallbackEvents, so a client that fails
        /// the check can still be closed.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the close; a failure while closing is thrown here and surfaces through
        /// CloseCompleted's Error.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Posted on the context captured by CloseAsync.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            // Null user state overload.
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            // Close delegates are cached the same way as open's.
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // No arguments to pass, so inValues is null.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary/>
        protected override Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices CreateChannel() {
            // ClientBase calls this to build the proxy returned by Channel, so every explicit
            // interface Begin/End above runs through WebUIServicesClientChannel.
            return new WebUIServicesClientChannel(this);
        }
        
        /// <summary>
        /// Receives server pushes on the duplex channel and forwards each one to the owning client.
        /// Initialize must run before the first push arrives. Until then proxy is null and every
        /// forward throws NullReferenceException.
        /// Multiple: a push's handler may call the server, also asynchronously, without locking later pushes out (as Silverlight's runtime allowed).
        /// </summary>
        [System.ServiceModel.CallbackBehaviorAttribute(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
        private class WebUIServicesClientCallback : Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServicesCallback {
            
            /// <summary>
            /// Owning client whose OnXxxReceived handlers each push is forwarded to.
            /// </summary>
            private WebUIServicesClient proxy;
            
            /// <summary>
            /// Sets the back-reference; a second call replaces it, redirecting later pushes to the
            /// new client.
            /// </summary>
            public void Initialize(WebUIServicesClient proxy) {
                this.proxy = proxy;
            }
            
            public void ConnectionTest() {
                // A zero-length array because the push carries no arguments.
                object[] resultsInValue = new object[0];
                // Calls the private handler directly, which works because the callback is nested
                // in WebUIServicesClient.
                this.proxy.OnConnectionTestReceived(resultsInValue);
            }
            
            public void DeviceChanged(Ixrazo.Control.Interface.MILAVIK.WatchedDevice extWatchedDevice) {
                // Boxes the single argument into the array shape the matching Received handler
                // expects.
                object[] resultsInValue = new object[] {
                        extWatchedDevice};
                // Events run synchronously on this dispatch thread; a handler that blocks delays
                // this push's completion.
                this.proxy.OnDeviceChangedReceived(resultsInValue);
            }
            
            public void DeviceExtendedConfigChanged(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig) {
                // One-element array with the extended config.
                object[] resultsInValue = new object[] {
                        extDeviceExtendedConfig};
                this.proxy.OnDeviceExtendedConfigChangedReceived(resultsInValue);
            }
            
            public void NewWatchedDeviceRxEvent(Ixrazo.Control.Interface.MILAVIK.WatchedDevice extWatchedDevice, Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent extRxEvent) {
                // Order matters: device first, then the rx event, matching what the event args
                // read.
                object[] resultsInValue = new object[] {
                        extWatchedDevice,
                        extRxEvent};
                this.proxy.OnNewWatchedDeviceRxEventReceived(resultsInValue);
            }
            
            /// <summary>
            /// Forwards the changed user boxed in a one-element array.
            /// </summary>
            public void WebUserChanged(Ixrazo.Control.Interface.MILAVIK.WebUser extUser) {
                object[] resultsInValue = new object[] {
                        extUser};
                this.proxy.OnWebUserChangedReceived(resultsInValue);
            }
            
            /// <summary>
            /// The route array is not spread out: it becomes element 0, so a push with five routes
            /// gives a length-1 array whose element 0 has length 5.
            /// </summary>
            public void AllGuardedRoutesForUser(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extRoutes) {
                object[] resultsInValue = new object[] {
                        extRoutes};
                this.proxy.OnAllGuardedRoutesForUserReceived(resultsInValue);
            }
            
            /// <summary>
            /// One changed route, boxed.
            /// </summary>
            public void GuardedRouteChanged(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute) {
                object[] resultsInValue = new object[] {
                        extRoute};
                this.proxy.OnGuardedRouteChangedReceived(resultsInValue);
            }
            
            /// <summary>
            /// Two arguments boxed in declaration order, with the Guid at index 0 and the
            /// definitions array at index 1.
            /// </summary>
            public void CustomPlaceNameDefinitionsReplaced(System.Guid extUserID, Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] extPlaceNameDefinitions) {
                object[] resultsInValue = new object[] {
                        extUserID,
                        extPlaceNameDefinitions};
                this.proxy.OnCustomPlaceNameDefinitionsReplacedReceived(resultsInValue);
            }
            
            /// <summary>
            /// One changed definition, boxed.
            /// </summary>
            public void CustomPlaceNameDefinitionChanged(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition) {
                object[] resultsInValue = new object[] {
                        extPlaceNameDefinition};
                this.proxy.OnCustomPlaceNameDefinitionChangedReceived(resultsInValue);
            }
            
            /// <summary>
            /// The deleted definition is sent as a full object, not an id, and is forwarded as
            /// element 0.
            /// </summary>
            public void CustomPlaceNameDefinitionDeleted(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition) {
                object[] resultsInValue = new object[] {
                        extPlaceNameDefinition};
                this.proxy.OnCustomPlaceNameDefinitionDeletedReceived(resultsInValue);
            }
        }
        
        /// <summary/>
        private partial class WebUIServicesClientChannel : System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.ChannelBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {
            
            /// <summary/>
            public WebUIServicesClientChannel(System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices> client) : 
                    base(client) {
            }
            
            /// <summary/>
            public System.IAsyncResult BeginGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.Guid extDeviceID, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState) {
                // The array length equals the operation's parameter count, and each index follows
                // the contract's parameter order, because BeginInvoke serializes the values
                // positionally.
                object[] _args = new object[3];
                _args[0] = extDeviceID;
                _args[1] = extRequestID;
                _args[2] = extRequestIDsForCancel;
                // The string names the contract operation to send; a mismatch with the contract
                // fails at run time, not at compile time.
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceStatesArchiveAndOnLineByBaseStationLeaving", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesArchiveAndOnLineByBaseStationLeaving(System.IAsyncResult result) {
                // EndInvoke fills this array with out and ref values; the operation has none, so
                // it is empty.
                object[] _args = new object[0];
                // EndInvoke returns object, so the result is cast to the contract's return type; a
                // null reply stays null.
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[])(base.EndInvoke("GetDeviceStatesArchiveAndOnLineByBaseStationLeaving", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginGetDeviceStatesArchiveByBaseStationForDate(System.Guid extDeviceID, System.DateTime extDate, System.Guid extRequestID, System.Guid[] extRequestIDsForCancel, System.AsyncCallback callback, object asyncState) {
                // Four slots for device id, date, request id and the ids to cancel, in parameter
                // order.
                object[] _args = new object[4];
                _args[0] = extDeviceID;
                // The DateTime is boxed as is, with no conversion applied here.
                _args[1] = extDate;
                _args[2] = extRequestID;
                _args[3] = extRequestIDsForCancel;
                // The operation name must match the one passed to EndInvoke below.
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceStatesArchiveByBaseStationForDate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesArchiveByBaseStationForDate(System.IAsyncResult result) {
                // An empty array because the operation has no out parameters.
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[])(base.EndInvoke("GetDeviceStatesArchiveByBaseStationForDate", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginAddAutomaticExportItem(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extNewItem, System.AsyncCallback callback, object asyncState) {
                // A single slot for the new item.
                object[] _args = new object[1];
                _args[0] = extNewItem;
                // Sends the AddAutomaticExportItem request without waiting for it.
                System.IAsyncResult _result = base.BeginInvoke("AddAutomaticExportItem", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public void EndAddAutomaticExportItem(System.IAsyncResult result) {
                // The End call returns nothing but still throws any fault from the server.
                object[] _args = new object[0];
                base.EndInvoke("AddAutomaticExportItem", _args, result);
            }
            
            /// <summary/>
            public System.IAsyncResult BeginUpdateAutomaticExportItem(Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem extItem, System.AsyncCallback callback, object asyncState) {
                // A single slot for the item to update.
                object[] _args = new object[1];
                _args[0] = extItem;
                System.IAsyncResult _result = base.BeginInvoke("UpdateAutomaticExportItem", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public void EndUpdateAutomaticExportItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateAutomaticExportItem", _args, result);
            }
            
            /// <summary/>
            public System.IAsyncResult BeginDeleteAutomaticExportItem(System.Guid extItemID, System.AsyncCallback callback, object asyncState) {
                // A single slot holding the item id as a boxed Guid.
                object[] _args = new object[1];
                _args[0] = extItemID;
                System.IAsyncResult _result = base.BeginInvoke("DeleteAutomaticExportItem", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public void EndDeleteAutomaticExportItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteAutomaticExportItem", _args, result);
            }
            
            /// <summary/>
            public System.IAsyncResult BeginReadAllAutomaticExportItems(System.AsyncCallback callback, object asyncState) {
                // No arguments, but an empty array is passed rather than null.
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("ReadAllAutomaticExportItems", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem[] EndReadAllAutomaticExportItems(System.IAsyncResult result) {
                // Casts the deserialized reply to the item array.
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem[] _result = ((Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem[])(base.EndInvoke("ReadAllAutomaticExportItems", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginGetAutomaticExportItem(System.Guid extItemID, System.AsyncCallback callback, object asyncState) {
                // Looks the item up by its Guid; the single argument is boxed at index 0.
                object[] _args = new object[1];
                _args[0] = extItemID;
                System.IAsyncResult _result = base.BeginInvoke("GetAutomaticExportItem", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem EndGetAutomaticExportItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Casts the reply to a single item; the result can be null if the server sends
                // none.
                Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem _result = ((Ixrazo.Control.Interface.MILAVIK.AutomaticExportItem)(base.EndInvoke("GetAutomaticExportItem", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginGetAutomaticallyExportedFilesInfo(System.AsyncCallback callback, object asyncState) {
                // Parameterless request, sent with an empty argument array.
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAutomaticallyExportedFilesInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.AutomaticallyExportedFileInfo[] EndGetAutomaticallyExportedFilesInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Casts the reply to the exported file info array.
                Ixrazo.Control.Interface.MILAVIK.AutomaticallyExportedFileInfo[] _result = ((Ixrazo.Control.Interface.MILAVIK.AutomaticallyExportedFileInfo[])(base.EndInvoke("GetAutomaticallyExportedFilesInfo", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT, System.AsyncCallback callback, object asyncState) {
                // The reminder time is boxed as a DateTime; this channel passes its Kind through
                // without changing it.
                object[] _args = new object[1];
                _args[0] = extLastAutoExportedDataForDownloadReminderTimeGMT;
                System.IAsyncResult _result = base.BeginInvoke("UpdateNewAutoExportedDataForDownloadReminderTimeGMT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public void EndUpdateNewAutoExportedDataForDownloadReminderTimeGMT(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateNewAutoExportedDataForDownloadReminderTimeGMT", _args, result);
            }
            
            /// <summary/>
            public System.IAsyncResult BeginChangeCustomEmailSenderAddress(System.Guid extUserId, string extCustomEmailSenderAddress, System.AsyncCallback callback, object asyncState) {
                // User id at index 0 and the sender address string at index 1, in contract order.
                object[] _args = new object[2];
                _args[0] = extUserId;
                _args[1] = extCustomEmailSenderAddress;
                System.IAsyncResult _result = base.BeginInvoke("ChangeCustomEmailSenderAddress", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public void EndChangeCustomEmailSenderAddress(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ChangeCustomEmailSenderAddress", _args, result);
            }
            
            /// <summary/>
            public System.IAsyncResult BeginUpdateDeviceSMSNotificationLimit(System.Guid extDeviceId, int extDeviceSMSNotificationLimit, System.AsyncCallback callback, object asyncState) {
                // The int limit is boxed at index 1, after the device id.
                object[] _args = new object[2];
                _args[0] = extDeviceId;
                _args[1] = extDeviceSMSNotificationLimit;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDeviceSMSNotificationLimit", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public void EndUpdateDeviceSMSNotificationLimit(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDeviceSMSNotificationLimit", _args, result);
            }
            
            /// <summary/>
            public System.IAsyncResult BeginReadOwnedAndSharedRoutes(System.AsyncCallback callback, object asyncState) {
                // Parameterless read, sent with an empty argument array.
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("ReadOwnedAndSharedRoutes", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] EndReadOwnedAndSharedRoutes(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Casts the reply to the route array.
                Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] _result = ((Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[])(base.EndInvoke("ReadOwnedAndSharedRoutes", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginCreateRoutesAndGetAllRoutesForUser(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extNewRoutes, System.AsyncCallback callback, object asyncState) {
                // The whole route array is one argument, so the args array has length 1 regardless
                // of how many routes it holds.
                object[] _args = new object[1];
                _args[0] = extNewRoutes;
                System.IAsyncResult _result = base.BeginInvoke("CreateRoutesAndGetAllRoutesForUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary/>
            public Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] EndCreateRoutesAndGetAllRoutesForUser(System.IAsyncResult result) {
                // The reply is the user's full route list, deserialized and cast to
                // GuardedRouteData[].
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] _result = ((Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[])(base.EndInvoke("CreateRoutesAndGetAllRoutesForUser", _args, result)));
                return _result;
            }
            
            /// <summary/>
            public System.IAsyncResult BeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(System.Guid extDeviceID, System.DateTime extArchiveDataBegin, System.DateTime extArchiveDataEnd, string extDescription, System.AsyncCallback callback, object asyncState) {
                // Four slots: device id, archive start, archive end and description, in the order
                // the contract declares them.
                object[] _args = new object[4];
                _args[0] = extDeviceID;
                _args[1] = extArchiveDataBegin;
                _args[2] = extArchiveDataEnd;
                _args[3] = extDescription;
                // Starts the call and returns the IAsyncResult that the caller must keep for the
                // matching End call.
                System.IAsyncResult _result = base.BeginInvoke("CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
