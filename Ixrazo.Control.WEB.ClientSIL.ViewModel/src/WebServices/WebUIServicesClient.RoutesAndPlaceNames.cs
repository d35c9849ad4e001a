/*
 * Exposes route, device-route-configuration and custom place-name calls of a duplex WCF contract
 * in event-based asynchronous style. Each operation follows one chain: its public Async method
 * caches three delegates and passes them, with a positional argument array, to
 * ClientBase.InvokeAsync. The begin handler unpacks that array and calls the explicit interface
 * Begin method, which forwards to the channel. The end handler packs the End result into an object
 * array, and the completed handler wraps the InvokeAsync state in typed event args and raises the
 * operation's Completed event. Array order in each Async method must match the indexes its begin
 * handler reads.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;
    
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        /// <summary>
        /// Starts the notification-limit update without blocking; the outcome arrives only through
        /// the completed callback bound here, and userState is handed back unchanged so callers can
        /// match overlapping requests to their results.
        /// </summary>
        public void UpdateDeviceSMSNotificationLimitAsync(System.Guid extDeviceId, int extDeviceSMSNotificationLimit, object userState) {
            // Each of the three delegates is built on first use and kept in its field, so repeated
            // calls reuse one instance instead of allocating new delegates per request.
            if ((this.onBeginUpdateDeviceSMSNotificationLimitDelegate == null)) {
                this.onBeginUpdateDeviceSMSNotificationLimitDelegate = new BeginOperationDelegate(this.OnBeginUpdateDeviceSMSNotificationLimit);
            }
            if ((this.onEndUpdateDeviceSMSNotificationLimitDelegate == null)) {
                this.onEndUpdateDeviceSMSNotificationLimitDelegate = new EndOperationDelegate(this.OnEndUpdateDeviceSMSNotificationLimit);
            }
            if ((this.onUpdateDeviceSMSNotificationLimitCompletedDelegate == null)) {
                this.onUpdateDeviceSMSNotificationLimitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeviceSMSNotificationLimitCompleted);
            }
            // The argument array is positional: the device id sits at index 0 and the limit at
            // index 1, and the begin handler for this operation reads them back by those indexes,
            // so reordering here changes which value is sent as which parameter.
            base.InvokeAsync(this.onBeginUpdateDeviceSMSNotificationLimitDelegate, new object[] {
                        extDeviceId,
                            extDeviceSMSNotificationLimit}, this.onEndUpdateDeviceSMSNotificationLimitDelegate, this.onUpdateDeviceSMSNotificationLimitCompletedDelegate, userState);

        }
        /// <summary>
        /// Explicit interface member that forwards straight to the channel; because it is explicit
        /// it is reachable only through a WebUIServices reference, and the EditorBrowsable
        /// attribute hides it from default editor listings so most callers use the Async method
        /// instead.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadOwnedAndSharedRoutes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadOwnedAndSharedRoutes(callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] WebUIServices.EndReadOwnedAndSharedRoutes(System.IAsyncResult result) {
            return base.Channel.EndReadOwnedAndSharedRoutes(result);
        }
        /// <summary>
        /// InvokeAsync calls this begin handler with the array it was given; this operation takes
        /// no arguments, so inValues is null here and is never read.
        /// </summary>
        private System.IAsyncResult OnBeginReadOwnedAndSharedRoutes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before every begin issued through the Async path; code that calls the explicit
            // Begin member directly does not pass through this step.
            this.VerifyCallbackEvents();
            // The cast to the interface is required because the Begin member is implemented
            // explicitly and cannot be named through the class type.
            return ((WebUIServices)(this)).BeginReadOwnedAndSharedRoutes(callback, asyncState);
        }
        /// <summary>
        /// The End result is wrapped as element 0 of a one-item array; InvokeAsync passes this
        /// array on as the Results of the state given to the completed handler.
        /// </summary>
        private object[] OnEndReadOwnedAndSharedRoutes(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] retVal = ((WebUIServices)(this)).EndReadOwnedAndSharedRoutes(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Invoked by InvokeAsync through the SendOrPostCallback once the call finishes; ClientBase
        /// posts it through the AsyncOperation created for the call, so handlers run on the
        /// synchronization context captured when the Async method was called.
        /// </summary>
        private void OnReadOwnedAndSharedRoutesCompleted(object state) {
            // With no subscribers the result, and any error, is dropped without notice; attach the
            // handler before calling the Async method to see either.
            if ((this.ReadOwnedAndSharedRoutesCompleted != null)) {
                // InvokeAsync always supplies its InvokeAsyncCompletedEventArgs as the state
                // object, which carries Results, Error, Cancelled and the caller's UserState
                // copied into the typed args below.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadOwnedAndSharedRoutesCompleted(this, new ReadOwnedAndSharedRoutesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers see null in UserState and
        /// cannot tell concurrent calls of this overload apart by it.
        /// </summary>
        public void ReadOwnedAndSharedRoutesAsync() {
            this.ReadOwnedAndSharedRoutesAsync(null);
        }
        /// <summary>
        /// Starts reading the caller's owned and shared routes; exceptions thrown by the begin or
        /// End step are caught by InvokeAsync and reach subscribers as the event's Error instead of
        /// propagating to this caller.
        /// </summary>
        public void ReadOwnedAndSharedRoutesAsync(object userState) {
            if ((this.onBeginReadOwnedAndSharedRoutesDelegate == null)) {
                this.onBeginReadOwnedAndSharedRoutesDelegate = new BeginOperationDelegate(this.OnBeginReadOwnedAndSharedRoutes);
            }
            if ((this.onEndReadOwnedAndSharedRoutesDelegate == null)) {
                this.onEndReadOwnedAndSharedRoutesDelegate = new EndOperationDelegate(this.OnEndReadOwnedAndSharedRoutes);
            }
            if ((this.onReadOwnedAndSharedRoutesCompletedDelegate == null)) {
                this.onReadOwnedAndSharedRoutesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadOwnedAndSharedRoutesCompleted);
            }
            // A null argument array is passed because the operation has no parameters; the begin
            // handler ignores inValues accordingly.
            base.InvokeAsync(this.onBeginReadOwnedAndSharedRoutesDelegate, null, this.onEndReadOwnedAndSharedRoutesDelegate, this.onReadOwnedAndSharedRoutesCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the batch of new routes to the channel; the End counterpart returns a route
        /// array rather than only the created ones, per the contract's signature.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginCreateRoutesAndGetAllRoutesForUser(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extNewRoutes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateRoutesAndGetAllRoutesForUser(extNewRoutes, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] WebUIServices.EndCreateRoutesAndGetAllRoutesForUser(System.IAsyncResult result) {
            return base.Channel.EndCreateRoutesAndGetAllRoutesForUser(result);
        }
        /// <summary>
        /// Recovers the single route array from index 0 of the argument array built by the public
        /// Async overload.
        /// </summary>
        private System.IAsyncResult OnBeginCreateRoutesAndGetAllRoutesForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // The cast fails with InvalidCastException if index 0 holds another type; InvokeAsync
            // catches that and reports it as the completion Error.
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extNewRoutes = ((Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[])(inValues[0]));
            return ((WebUIServices)(this)).BeginCreateRoutesAndGetAllRoutesForUser(extNewRoutes, callback, asyncState);
        }
        /// <summary>
        /// Packs the returned route array as the sole element of the results array read by the
        /// completed event args.
        /// </summary>
        private object[] OnEndCreateRoutesAndGetAllRoutesForUser(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] retVal = ((WebUIServices)(this)).EndCreateRoutesAndGetAllRoutesForUser(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the completed event only when subscribed; the typed args get the results array so
        /// handlers can read the returned routes from it.
        /// </summary>
        private void OnCreateRoutesAndGetAllRoutesForUserCompleted(object state) {
            if ((this.CreateRoutesAndGetAllRoutesForUserCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateRoutesAndGetAllRoutesForUserCompleted(this, new CreateRoutesAndGetAllRoutesForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload without userState; it delegates with null so both overloads share one code
        /// path.
        /// </summary>
        public void CreateRoutesAndGetAllRoutesForUserAsync(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extNewRoutes) {
            this.CreateRoutesAndGetAllRoutesForUserAsync(extNewRoutes, null);
        }
        /// <summary>
        /// Places extNewRoutes alone in the argument array; a null array is still sent as element 0
        /// and passed through to the channel unchanged.
        /// </summary>
        public void CreateRoutesAndGetAllRoutesForUserAsync(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] extNewRoutes, object userState) {
            if ((this.onBeginCreateRoutesAndGetAllRoutesForUserDelegate == null)) {
                this.onBeginCreateRoutesAndGetAllRoutesForUserDelegate = new BeginOperationDelegate(this.OnBeginCreateRoutesAndGetAllRoutesForUser);
            }
            if ((this.onEndCreateRoutesAndGetAllRoutesForUserDelegate == null)) {
                this.onEndCreateRoutesAndGetAllRoutesForUserDelegate = new EndOperationDelegate(this.OnEndCreateRoutesAndGetAllRoutesForUser);
            }
            if ((this.onCreateRoutesAndGetAllRoutesForUserCompletedDelegate == null)) {
                this.onCreateRoutesAndGetAllRoutesForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateRoutesAndGetAllRoutesForUserCompleted);
            }
            base.InvokeAsync(this.onBeginCreateRoutesAndGetAllRoutesForUserDelegate, new object[] {
                        extNewRoutes}, this.onEndCreateRoutesAndGetAllRoutesForUserDelegate, this.onCreateRoutesAndGetAllRoutesForUserCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards device id, archive begin and end times, and description to the channel in the
        /// contract's parameter order.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(System.Guid extDeviceID, System.DateTime extArchiveDataBegin, System.DateTime extArchiveDataEnd, string extDescription, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(extDeviceID, extArchiveDataBegin, extArchiveDataEnd, extDescription, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] WebUIServices.EndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(System.IAsyncResult result) {
            return base.Channel.EndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(result);
        }
        /// <summary>
        /// Unpacks four positional values; for an array built as {deviceId, begin, end,
        /// description}, index 0 becomes the Guid, 1 and 2 the two DateTime bounds, and 3 the
        /// string.
        /// </summary>
        private System.IAsyncResult OnBeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Unboxing casts are exact: index 0 must hold a boxed Guid and indexes 1 and 2 boxed
            // DateTime values, or the cast throws and the failure surfaces as the completion
            // Error.
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            System.DateTime extArchiveDataBegin = ((System.DateTime)(inValues[1]));
            System.DateTime extArchiveDataEnd = ((System.DateTime)(inValues[2]));
            // A null description unpacks as null here, since casting null to string succeeds.
            string extDescription = ((string)(inValues[3]));
            return ((WebUIServices)(this)).BeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(extDeviceID, extArchiveDataBegin, extArchiveDataEnd, extDescription, callback, asyncState);
        }
        /// <summary>
        /// Wraps the returned route array as element 0 of the results array.
        /// </summary>
        private object[] OnEndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData[] retVal = ((WebUIServices)(this)).EndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Builds the typed completion args from the InvokeAsync state and raises the event if
        /// anyone has subscribed.
        /// </summary>
        private void OnCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted(object state) {
            if ((this.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted(this, new CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Forwards with a null userState to the full overload.
        /// </summary>
        public void CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(System.Guid extDeviceID, System.DateTime extArchiveDataBegin, System.DateTime extArchiveDataEnd, string extDescription) {
            this.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(extDeviceID, extArchiveDataBegin, extArchiveDataEnd, extDescription, null);
        }
        /// <summary>
        /// Starts creating a route from archive data between the two timestamps for the given
        /// device; the values are passed through as given, with no check here that begin precedes
        /// end.
        /// </summary>
        public void CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(System.Guid extDeviceID, System.DateTime extArchiveDataBegin, System.DateTime extArchiveDataEnd, string extDescription, object userState) {
            if ((this.onBeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate == null)) {
                this.onBeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate = new BeginOperationDelegate(this.OnBeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser);
            }
            if ((this.onEndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate == null)) {
                this.onEndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate = new EndOperationDelegate(this.OnEndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser);
            }
            if ((this.onCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedDelegate == null)) {
                this.onCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted);
            }
            // Argument order here must stay device id, begin, end, description, matching indexes 0
            // to 3 read by the begin handler.
            base.InvokeAsync(this.onBeginCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate, new object[] {
                        extDeviceID,
                            extArchiveDataBegin,
                            extArchiveDataEnd,
                            extDescription}, this.onEndCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserDelegate, this.onCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends the device id and its new route configuration to the channel; this operation
        /// returns nothing on completion.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginChangeDeviceRoutesConfiguration(System.Guid extDeviceID, Ixrazo.Control.Interface.MILAVIK.GuardedRouteConfig extRoutesConfiguration, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeDeviceRoutesConfiguration(extDeviceID, extRoutesConfiguration, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndChangeDeviceRoutesConfiguration(System.IAsyncResult result) {
            base.Channel.EndChangeDeviceRoutesConfiguration(result);
        }
        /// <summary>
        /// Unpacks the device id from index 0 and the configuration object from index 1 of the
        /// argument array.
        /// </summary>
        private System.IAsyncResult OnBeginChangeDeviceRoutesConfiguration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteConfig extRoutesConfiguration = ((Ixrazo.Control.Interface.MILAVIK.GuardedRouteConfig)(inValues[1]));
            return ((WebUIServices)(this)).BeginChangeDeviceRoutesConfiguration(extDeviceID, extRoutesConfiguration, callback, asyncState);
        }
        /// <summary>
        /// Calls End only for its side effect of surfacing faults, then returns null, so the
        /// completion state carries no Results for this operation.
        /// </summary>
        private object[] OnEndChangeDeviceRoutesConfiguration(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndChangeDeviceRoutesConfiguration(result);
            return null;
        }
        /// <summary>
        /// Because there is no return value, handlers receive plain AsyncCompletedEventArgs
        /// carrying only Error, Cancelled and UserState.
        /// </summary>
        private void OnChangeDeviceRoutesConfigurationCompleted(object state) {
            if ((this.ChangeDeviceRoutesConfigurationCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeDeviceRoutesConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload that supplies a null userState to the full form.
        /// </summary>
        public void ChangeDeviceRoutesConfigurationAsync(System.Guid extDeviceID, Ixrazo.Control.Interface.MILAVIK.GuardedRouteConfig extRoutesConfiguration) {
            this.ChangeDeviceRoutesConfigurationAsync(extDeviceID, extRoutesConfiguration, null);
        }
        /// <summary>
        /// Builds the argument array with the device id first and the configuration second, the
        /// order the begin handler expects.
        /// </summary>
        public void ChangeDeviceRoutesConfigurationAsync(System.Guid extDeviceID, Ixrazo.Control.Interface.MILAVIK.GuardedRouteConfig extRoutesConfiguration, object userState) {
            if ((this.onBeginChangeDeviceRoutesConfigurationDelegate == null)) {
                this.onBeginChangeDeviceRoutesConfigurationDelegate = new BeginOperationDelegate(this.OnBeginChangeDeviceRoutesConfiguration);
            }
            if ((this.onEndChangeDeviceRoutesConfigurationDelegate == null)) {
                this.onEndChangeDeviceRoutesConfigurationDelegate = new EndOperationDelegate(this.OnEndChangeDeviceRoutesConfiguration);
            }
            if ((this.onChangeDeviceRoutesConfigurationCompletedDelegate == null)) {
                this.onChangeDeviceRoutesConfigurationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeDeviceRoutesConfigurationCompleted);
            }
            base.InvokeAsync(this.onBeginChangeDeviceRoutesConfigurationDelegate, new object[] {
                        extDeviceID,
                            extRoutesConfiguration}, this.onEndChangeDeviceRoutesConfigurationDelegate, this.onChangeDeviceRoutesConfigurationCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards a single route id to the channel; the End side yields one route object, not an
        /// array.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadRoute(System.Guid extRouteID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadRoute(extRouteID, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData WebUIServices.EndReadRoute(System.IAsyncResult result) {
            return base.Channel.EndReadRoute(result);
        }
        /// <summary>
        /// Reads the route id from index 0; a value that is not a boxed Guid makes the unboxing
        /// cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginReadRoute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extRouteID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginReadRoute(extRouteID, callback, asyncState);
        }
        /// <summary>
        /// Wraps the single route returned by End, which may be whatever the channel returns,
        /// including null, as element 0 of the results array.
        /// </summary>
        private object[] OnEndReadRoute(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData retVal = ((WebUIServices)(this)).EndReadRoute(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the completed event with typed args built from the results array when a handler
        /// is attached.
        /// </summary>
        private void OnReadRouteCompleted(object state) {
            if ((this.ReadRouteCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadRouteCompleted(this, new ReadRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ReadRouteAsync(System.Guid extRouteID) {
            this.ReadRouteAsync(extRouteID, null);
        }
        /// <summary>
        /// Starts reading one route by id, passing the id as the only element of the argument
        /// array.
        /// </summary>
        public void ReadRouteAsync(System.Guid extRouteID, object userState) {
            if ((this.onBeginReadRouteDelegate == null)) {
                this.onBeginReadRouteDelegate = new BeginOperationDelegate(this.OnBeginReadRoute);
            }
            if ((this.onEndReadRouteDelegate == null)) {
                this.onEndReadRouteDelegate = new EndOperationDelegate(this.OnEndReadRoute);
            }
            if ((this.onReadRouteCompletedDelegate == null)) {
                this.onReadRouteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadRouteCompleted);
            }
            base.InvokeAsync(this.onBeginReadRouteDelegate, new object[] {
                        extRouteID}, this.onEndReadRouteDelegate, this.onReadRouteCompletedDelegate, userState);
        }
        /// <summary>
        /// Sends the edited route to the channel; End returns a route object, which reaches
        /// handlers through the completed args.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateRoute(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateRoute(extRoute, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.GuardedRouteData WebUIServices.EndUpdateRoute(System.IAsyncResult result) {
            return base.Channel.EndUpdateRoute(result);
        }
        /// <summary>
        /// Unpacks the route from index 0 of the argument array and forwards it to the explicit
        /// Begin member.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateRoute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute = ((Ixrazo.Control.Interface.MILAVIK.GuardedRouteData)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateRoute(extRoute, callback, asyncState);
        }
        /// <summary>
        /// Wraps the route returned by End as the sole element of the results array.
        /// </summary>
        private object[] OnEndUpdateRoute(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.GuardedRouteData retVal = ((WebUIServices)(this)).EndUpdateRoute(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the update-completed event only if subscribed, copying error, cancellation and
        /// userState into the typed args.
        /// </summary>
        private void OnUpdateRouteCompleted(object state) {
            if ((this.UpdateRouteCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateRouteCompleted(this, new UpdateRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void UpdateRouteAsync(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute) {
            this.UpdateRouteAsync(extRoute, null);
        }
        /// <summary>
        /// Starts the route update asynchronously with the route as the sole argument.
        /// </summary>
        public void UpdateRouteAsync(Ixrazo.Control.Interface.MILAVIK.GuardedRouteData extRoute, object userState) {
            if ((this.onBeginUpdateRouteDelegate == null)) {
                this.onBeginUpdateRouteDelegate = new BeginOperationDelegate(this.OnBeginUpdateRoute);
            }
            if ((this.onEndUpdateRouteDelegate == null)) {
                this.onEndUpdateRouteDelegate = new EndOperationDelegate(this.OnEndUpdateRoute);
            }
            if ((this.onUpdateRouteCompletedDelegate == null)) {
                this.onUpdateRouteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateRouteCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateRouteDelegate, new object[] {
                        extRoute}, this.onEndUpdateRouteDelegate, this.onUpdateRouteCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards the route id to delete; End returns a Guid instead of no value, so handlers get
        /// a result back.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteRoute(System.Guid extRouteID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRoute(extRouteID, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Guid WebUIServices.EndDeleteRoute(System.IAsyncResult result) {
            return base.Channel.EndDeleteRoute(result);
        }
        /// <summary>
        /// Reads the id to delete from index 0 of the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRoute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            System.Guid extRouteID = ((System.Guid)(inValues[0]));
            return ((WebUIServices)(this)).BeginDeleteRoute(extRouteID, callback, asyncState);
        }
        /// <summary>
        /// Boxes the Guid returned by End into element 0 of the results array.
        /// </summary>
        private object[] OnEndDeleteRoute(System.IAsyncResult result) {
            System.Guid retVal = ((WebUIServices)(this)).EndDeleteRoute(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the delete-completed event with the boxed Guid available through the typed args.
        /// </summary>
        private void OnDeleteRouteCompleted(object state) {
            if ((this.DeleteRouteCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRouteCompleted(this, new DeleteRouteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void DeleteRouteAsync(System.Guid extRouteID) {
            this.DeleteRouteAsync(extRouteID, null);
        }
        /// <summary>
        /// Starts deletion of the route with the given id, passed as the only argument.
        /// </summary>
        public void DeleteRouteAsync(System.Guid extRouteID, object userState) {
            if ((this.onBeginDeleteRouteDelegate == null)) {
                this.onBeginDeleteRouteDelegate = new BeginOperationDelegate(this.OnBeginDeleteRoute);
            }
            if ((this.onEndDeleteRouteDelegate == null)) {
                this.onEndDeleteRouteDelegate = new EndOperationDelegate(this.OnEndDeleteRoute);
            }
            if ((this.onDeleteRouteCompletedDelegate == null)) {
                this.onDeleteRouteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRouteCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteRouteDelegate, new object[] {
                        extRouteID}, this.onEndDeleteRouteDelegate, this.onDeleteRouteCompletedDelegate, userState);
        }
        /// <summary>
        /// Requests the custom place-name definitions; the call takes no arguments besides the
        /// callback and state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginReadCustomPlaceNameDefinitions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadCustomPlaceNameDefinitions(callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] WebUIServices.EndReadCustomPlaceNameDefinitions(System.IAsyncResult result) {
            return base.Channel.EndReadCustomPlaceNameDefinitions(result);
        }
        /// <summary>
        /// No arguments are needed, so inValues, null for this operation, is not read.
        /// </summary>
        private System.IAsyncResult OnBeginReadCustomPlaceNameDefinitions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            return ((WebUIServices)(this)).BeginReadCustomPlaceNameDefinitions(callback, asyncState);
        }
        /// <summary>
        /// Wraps the returned definitions array as element 0 of the results array.
        /// </summary>
        private object[] OnEndReadCustomPlaceNameDefinitions(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] retVal = ((WebUIServices)(this)).EndReadCustomPlaceNameDefinitions(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the completed event with typed args when a handler is attached; otherwise the
        /// definitions are discarded.
        /// </summary>
        private void OnReadCustomPlaceNameDefinitionsCompleted(object state) {
            if ((this.ReadCustomPlaceNameDefinitionsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadCustomPlaceNameDefinitionsCompleted(this, new ReadCustomPlaceNameDefinitionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void ReadCustomPlaceNameDefinitionsAsync() {
            this.ReadCustomPlaceNameDefinitionsAsync(null);
        }
        /// <summary>
        /// Passes a null argument array because the operation has no parameters.
        /// </summary>
        public void ReadCustomPlaceNameDefinitionsAsync(object userState) {
            if ((this.onBeginReadCustomPlaceNameDefinitionsDelegate == null)) {
                this.onBeginReadCustomPlaceNameDefinitionsDelegate = new BeginOperationDelegate(this.OnBeginReadCustomPlaceNameDefinitions);
            }
            if ((this.onEndReadCustomPlaceNameDefinitionsDelegate == null)) {
                this.onEndReadCustomPlaceNameDefinitionsDelegate = new EndOperationDelegate(this.OnEndReadCustomPlaceNameDefinitions);
            }
            if ((this.onReadCustomPlaceNameDefinitionsCompletedDelegate == null)) {
                this.onReadCustomPlaceNameDefinitionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadCustomPlaceNameDefinitionsCompleted);
            }
            base.InvokeAsync(this.onBeginReadCustomPlaceNameDefinitionsDelegate, null, this.onEndReadCustomPlaceNameDefinitionsDelegate, this.onReadCustomPlaceNameDefinitionsCompletedDelegate, userState);
        }
        /// <summary>
        /// Forwards one place-name definition to the channel; End returns a definition object to
        /// the caller.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginCreateCustomPlaceNameDefinition(Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCustomPlaceNameDefinition(extPlaceNameDefinition, callback, asyncState);
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition WebUIServices.EndCreateCustomPlaceNameDefinition(System.IAsyncResult result) {
            return base.Channel.EndCreateCustomPlaceNameDefinition(result);
        }
        /// <summary>
        /// Unpacks the definition from index 0 and forwards it to the explicit Begin member.
        /// </summary>
        private System.IAsyncResult OnBeginCreateCustomPlaceNameDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition extPlaceNameDefinition = ((Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition)(inValues[0]));
            return ((WebUIServices)(this)).BeginCreateCustomPlaceNameDefinition(extPlaceNameDefinition, callback, asyncState);
        }
        /// <summary>
        /// Wraps the definition returned by End as the sole element of the results array.
        /// </summary>
        private object[] OnEndCreateCustomPlaceNameDefinition(System.IAsyncResult result) {
            Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition retVal = ((WebUIServices)(this)).EndCreateCustomPlaceNameDefinition(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raises the create-completed event with typed args built from the InvokeAsync state, only
        /// when a handler is subscribed.
        /// </summary>
        private void OnCreateCustomPlaceNameDefinitionCompleted(object state) {
            if ((this.CreateCustomPlaceNameDefinitionCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateCustomPlaceNameDefinitionCompleted(this, new CreateCustomPlaceNameDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
