/*
 * Asynchronous client calls for device mileages, device permissions, device basic configuration,
 * per-user GUI settings and reported appointments, each exposed as an event-based operation over a
 * duplex service channel. The public XAsync method creates three delegates on its first use,
 * caches them in fields, packs its arguments into an object array and passes them to the base
 * class InvokeAsync. InvokeAsync calls the private OnBegin method, which unpacks the array by
 * position and calls the explicit interface Begin method, and that method forwards to the channel.
 * When the call finishes, the OnEnd method completes the exchange, and InvokeAsync hands the
 * outcome to the OnCompleted method as InvokeAsyncCompletedEventArgs, which raises the matching
 * public event. The cached delegate fields belong to the client instance and are reused by every
 * later call of the same operation.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;

    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        /// <summary>
        /// Completion callback for ReadDeviceMileages. InvokeAsync calls it through the cached
        /// SendOrPostCallback once the end delegate has run, and it turns the generic completion
        /// data into the operation's typed event arguments.
        /// </summary>
        private void OnReadDeviceMileagesCompleted(object state) {
            // With no subscriber the outcome is dropped, including any Error, so nothing else
            // learns whether the call succeeded.
            if ((this.ReadDeviceMileagesCompleted != null)) {
                // InvokeAsync passes its completion data as the untyped state argument. The cast
                // holds because this method is only registered as the completion callback in the
                // InvokeAsync call below.
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the object array returned by the end delegate, and the typed
                // arguments class receives it whole. Error, Cancelled and the caller's UserState
                // are passed along with it, so a subscriber can match the completion to the call
                // that started it.
                this.ReadDeviceMileagesCompleted(this, new ReadDeviceMileagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReadDeviceMileagesAsync(System.Guid extDeviceID) {
            // Passes null as userState, so completions of overlapping calls made through this
            // overload carry no token that tells them apart.
            this.ReadDeviceMileagesAsync(extDeviceID, null);
        }
        
        /// <remarks/>
        public void ReadDeviceMileagesAsync(System.Guid extDeviceID, object userState) {
            // Each of the three delegates is built on the first call and kept in a field. Later
            // calls reuse the same instances instead of allocating new delegates each time.
            if ((this.onBeginReadDeviceMileagesDelegate == null)) {
                this.onBeginReadDeviceMileagesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginReadDeviceMileages);
            }
            if ((this.onEndReadDeviceMileagesDelegate == null)) {
                // The end delegate is what InvokeAsync calls to finish the channel exchange and
                // collect the result values it later exposes as e.Results.
                this.onEndReadDeviceMileagesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndReadDeviceMileages);
            }
            if ((this.onReadDeviceMileagesCompletedDelegate == null)) {
                // InvokeAsync needs a SendOrPostCallback for the completion step. It posts that
                // callback through the synchronization context that was current when InvokeAsync
                // was called, so ReadDeviceMileagesCompleted handlers run in that context and not
                // on the channel's I/O thread.
                this.onReadDeviceMileagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadDeviceMileagesCompleted);
            }
            // The argument array reaches the begin delegate unchanged as inValues, so the order of
            // its elements must match the positions that delegate reads. userState travels
            // separately and comes back in the completion arguments.
            base.InvokeAsync(this.onBeginReadDeviceMileagesDelegate, new object[] {
                        extDeviceID}, this.onEndReadDeviceMileagesDelegate, this.onReadDeviceMileagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, reachable only through a WebUIServices reference,
        /// which is why OnBeginDeleteDeviceAllMileages casts this before calling it. The
        /// EditorBrowsable Advanced attribute keeps it out of the default member lists shown by
        /// editors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginDeleteDeviceAllMileages(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel proxy. callback and asyncState pass through
            // untouched, so the channel's completion reaches the InvokeAsync machinery that
            // supplied them.
            return base.Channel.BeginDeleteDeviceAllMileages(extDeviceID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndDeleteDeviceAllMileages(System.IAsyncResult result) {
            base.Channel.EndDeleteDeviceAllMileages(result);
        }
        
        /// <summary>
        /// Begin delegate for DeleteDeviceAllMileages. InvokeAsync supplies the array built in
        /// DeleteDeviceAllMileagesAsync together with its own callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteDeviceAllMileages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Runs before any argument is read or the channel is touched, so its check comes first
            // for every operation started through InvokeAsync.
            this.VerifyCallbackEvents();
            // Unboxing needs a boxed Guid at index 0. A null element throws NullReferenceException
            // and any other type throws InvalidCastException, both before the request starts.
            System.Guid extDeviceID = ((System.Guid)(inValues[0]));
            // The cast to the interface is needed to reach the explicit Begin implementation
            // above.
            return ((WebUIServices)(this)).BeginDeleteDeviceAllMileages(extDeviceID, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. Completing the channel call is where a service fault or communication
        /// error surfaces as an exception, and InvokeAsync reports that exception to the completion
        /// callback as e.Error.
        /// </summary>
        private object[] OnEndDeleteDeviceAllMileages(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndDeleteDeviceAllMileages(result);
            // The operation returns nothing, so there is no results array. For that reason the
            // completion callback below raises plain AsyncCompletedEventArgs.
            return null;
        }
        
        /// <summary>
        /// Follows the same completion pattern as ReadDeviceMileages but has no Results to pass on.
        /// </summary>
        private void OnDeleteDeviceAllMileagesCompleted(object state) {
            if ((this.DeleteDeviceAllMileagesCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                // The event fires on failure and on cancellation as well as on success.
                // Subscribers must check Error and Cancelled before they treat the mileages as
                // deleted.
                this.DeleteDeviceAllMileagesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteDeviceAllMileagesAsync(System.Guid extDeviceID) {
            // Convenience overload that leaves userState as null.
            this.DeleteDeviceAllMileagesAsync(extDeviceID, null);
        }
        
        /// <remarks/>
        public void DeleteDeviceAllMileagesAsync(System.Guid extDeviceID, object userState) {
            // Uses the same create-once caching as ReadDeviceMileagesAsync, with fields that only
            // this operation uses.
            if ((this.onBeginDeleteDeviceAllMileagesDelegate == null)) {
                this.onBeginDeleteDeviceAllMileagesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginDeleteDeviceAllMileages);
            }
            if ((this.onEndDeleteDeviceAllMileagesDelegate == null)) {
                this.onEndDeleteDeviceAllMileagesDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndDeleteDeviceAllMileages);
            }
            if ((this.onDeleteDeviceAllMileagesCompletedDelegate == null)) {
                this.onDeleteDeviceAllMileagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteDeviceAllMileagesCompleted);
            }
            // The device ID goes at index 0, the position OnBeginDeleteDeviceAllMileages unboxes
            // it from.
            base.InvokeAsync(this.onBeginDeleteDeviceAllMileagesDelegate, new object[] {
                        extDeviceID}, this.onEndDeleteDeviceAllMileagesDelegate, this.onDeleteDeviceAllMileagesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the settings object to the channel. It is the only data argument besides the
        /// async callback and state pair.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateWEBUserGUISettings(Ixrazo.Control.Interface.MILAVIK.WebGUISettings extGUISettings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateWEBUserGUISettings(extGUISettings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateWEBUserGUISettings(System.IAsyncResult result) {
            base.Channel.EndUpdateWEBUserGUISettings(result);
        }
        
        /// <summary>
        /// Begin delegate for UpdateWEBUserGUISettings. It follows the delete pattern but its
        /// single argument is a reference type.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateWEBUserGUISettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // This is a reference-type cast, so a null element passes through as a null settings
            // object instead of throwing, and null reaches the channel call.
            Ixrazo.Control.Interface.MILAVIK.WebGUISettings extGUISettings = ((Ixrazo.Control.Interface.MILAVIK.WebGUISettings)(inValues[0]));
            return ((WebUIServices)(this)).BeginUpdateWEBUserGUISettings(extGUISettings, callback, asyncState);
        }
        
        /// <summary>
        /// For this void operation the end call only finishes the exchange and rethrows any
        /// failure; it returns no values.
        /// </summary>
        private object[] OnEndUpdateWEBUserGUISettings(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateWEBUserGUISettings(result);
            return null;
        }
        
        /// <summary>
        /// Raises UpdateWEBUserGUISettingsCompleted with only the error, the cancellation flag and
        /// the user state, because the operation has no results.
        /// </summary>
        private void OnUpdateWEBUserGUISettingsCompleted(object state) {
            if ((this.UpdateWEBUserGUISettingsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateWEBUserGUISettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateWEBUserGUISettingsAsync(Ixrazo.Control.Interface.MILAVIK.WebGUISettings extGUISettings) {
            // Forwards with a null userState.
            this.UpdateWEBUserGUISettingsAsync(extGUISettings, null);
        }
        
        /// <remarks/>
        public void UpdateWEBUserGUISettingsAsync(Ixrazo.Control.Interface.MILAVIK.WebGUISettings extGUISettings, object userState) {
            // The three delegates are created once per client instance for this operation and then
            // reused.
            if ((this.onBeginUpdateWEBUserGUISettingsDelegate == null)) {
                this.onBeginUpdateWEBUserGUISettingsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateWEBUserGUISettings);
            }
            if ((this.onEndUpdateWEBUserGUISettingsDelegate == null)) {
                this.onEndUpdateWEBUserGUISettingsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateWEBUserGUISettings);
            }
            if ((this.onUpdateWEBUserGUISettingsCompletedDelegate == null)) {
                this.onUpdateWEBUserGUISettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateWEBUserGUISettingsCompleted);
            }
            // The settings object itself, not a copy, is stored in the argument array at index 0.
            base.InvokeAsync(this.onBeginUpdateWEBUserGUISettingsDelegate, new object[] {
                        extGUISettings}, this.onEndUpdateWEBUserGUISettingsDelegate, this.onUpdateWEBUserGUISettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the three data arguments to the channel in the order the interface declares:
        /// device ID, validity flag, then the permission array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateDevicePermissions(System.Guid extDeviceId, bool extDevicePermissionsValid, Ixrazo.Control.Interface.MILAVIK.DevicePermision[] extDevicePermissions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDevicePermissions(extDeviceId, extDevicePermissionsValid, extDevicePermissions, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateDevicePermissions(System.IAsyncResult result) {
            base.Channel.EndUpdateDevicePermissions(result);
        }
        
        /// <summary>
        /// Begin delegate for UpdateDevicePermissions. It reads three positions from inValues, 0
        /// through 2.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDevicePermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Index 0 needs a boxed Guid, as packed by UpdateDevicePermissionsAsync.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // Unboxes a bool, so index 1 must hold exactly a boxed bool. A null element here
            // throws instead of defaulting to false.
            bool extDevicePermissionsValid = ((bool)(inValues[1]));
            // An array cast lets a null element through unchanged, so an absent permission list is
            // sent to the channel as null.
            Ixrazo.Control.Interface.MILAVIK.DevicePermision[] extDevicePermissions = ((Ixrazo.Control.Interface.MILAVIK.DevicePermision[])(inValues[2]));
            return ((WebUIServices)(this)).BeginUpdateDevicePermissions(extDeviceId, extDevicePermissionsValid, extDevicePermissions, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the exchange. This operation produces no result values.
        /// </summary>
        private object[] OnEndUpdateDevicePermissions(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDevicePermissions(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback for UpdateDevicePermissions. It runs only when InvokeAsync delivers
        /// the end of the call.
        /// </summary>
        private void OnUpdateDevicePermissionsCompleted(object state) {
            if ((this.UpdateDevicePermissionsCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDevicePermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateDevicePermissionsAsync(System.Guid extDeviceId, bool extDevicePermissionsValid, Ixrazo.Control.Interface.MILAVIK.DevicePermision[] extDevicePermissions) {
            // Forwards all three arguments and adds a null userState.
            this.UpdateDevicePermissionsAsync(extDeviceId, extDevicePermissionsValid, extDevicePermissions, null);
        }
        
        /// <remarks/>
        public void UpdateDevicePermissionsAsync(System.Guid extDeviceId, bool extDevicePermissionsValid, Ixrazo.Control.Interface.MILAVIK.DevicePermision[] extDevicePermissions, object userState) {
            // Sets up the delegates on first use, with the same caching rule as the other
            // operations.
            if ((this.onBeginUpdateDevicePermissionsDelegate == null)) {
                this.onBeginUpdateDevicePermissionsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDevicePermissions);
            }
            if ((this.onEndUpdateDevicePermissionsDelegate == null)) {
                this.onEndUpdateDevicePermissionsDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDevicePermissions);
            }
            if ((this.onUpdateDevicePermissionsCompletedDelegate == null)) {
                this.onUpdateDevicePermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDevicePermissionsCompleted);
            }
            // The order (Guid, bool, array) is the index contract read by
            // OnBeginUpdateDevicePermissions at 0, 1 and 2. Reordering one side without the other
            // breaks the unboxing casts at run time, not at compile time.
            base.InvokeAsync(this.onBeginUpdateDevicePermissionsDelegate, new object[] {
                        extDeviceId,
                        extDevicePermissionsValid,
                        extDevicePermissions}, this.onEndUpdateDevicePermissionsDelegate, this.onUpdateDevicePermissionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit Begin for the basic configuration update. It takes 45 data values plus callback
        /// and asyncState and passes them to the channel in declared order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginUpdateDeviceBasicConfig(System.Guid extDeviceId, string extDescription, bool extUserAlarmNotificationSMSEnabled, string extUserAlarmNotificationSMSTemplate, string extUserAlarmNotificationSMSTlfNumber1, string extUserAlarmNotificationSMSTlfNumber2, bool extUserAlarmNotificationEmailEnabled, string extUserAlarmNotificationEmailSubjectTemplate, string extUserAlarmNotificationEmailBodyTemplate, string extUserAlarmNotificationEmail1, string extUserAlarmNotificationEmail2, bool extMergeRelatedRides, int extMergeRelatedRidesIntervalS, bool extUserEvent_2_NotificationSMSEnabled, string extUserEvent_2_NotificationSMSTemplate, string extUserEvent_2_NotificationSMSTlfNumber1, string extUserEvent_2_NotificationSMSTlfNumber2, bool extUserEvent_3_NotificationSMSEnabled, string extUserEvent_3_NotificationSMSTemplate, string extUserEvent_3_NotificationSMSTlfNumber1, string extUserEvent_3_NotificationSMSTlfNumber2, bool extUserEvent_4_NotificationSMSEnabled, string extUserEvent_4_NotificationSMSTemplate, string extUserEvent_4_NotificationSMSTlfNumber1, string extUserEvent_4_NotificationSMSTlfNumber2, bool extApplyManualMileageReadingForNewRides, bool extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, string extSpeedLimitNotificationEmailSubjectTemplate, string extSpeedLimitNotificationEmailBodyTemplate, string extSpeedLimitNotificationEmailAddress1, string extSpeedLimitNotificationEmailAddress2, bool extUserEvent_3_NotificationEmailEnabled, string extUserEvent_3_NotificationEmailSubjectTemplate, string extUserEvent_3_NotificationEmailBodyTemplate, string extUserEvent_3_NotificationEmailAddress1, string extUserEvent_3_NotificationEmailAddress2, bool extUserEvent_4_NotificationEmailEnabled, string extUserEvent_4_NotificationEmailSubjectTemplate, string extUserEvent_4_NotificationEmailBodyTemplate, string extUserEvent_4_NotificationEmailAddress1, string extUserEvent_4_NotificationEmailAddress2, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km, string extRegNo, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay identical to the interface declaration. Neighbouring
            // parameters often share a type, as in the runs of template, number and address
            // strings, so a swap would still compile and would send values into the wrong fields.
            return base.Channel.BeginUpdateDeviceBasicConfig(extDeviceId, extDescription, extUserAlarmNotificationSMSEnabled, extUserAlarmNotificationSMSTemplate, extUserAlarmNotificationSMSTlfNumber1, extUserAlarmNotificationSMSTlfNumber2, extUserAlarmNotificationEmailEnabled, extUserAlarmNotificationEmailSubjectTemplate, extUserAlarmNotificationEmailBodyTemplate, extUserAlarmNotificationEmail1, extUserAlarmNotificationEmail2, extMergeRelatedRides, extMergeRelatedRidesIntervalS, extUserEvent_2_NotificationSMSEnabled, extUserEvent_2_NotificationSMSTemplate, extUserEvent_2_NotificationSMSTlfNumber1, extUserEvent_2_NotificationSMSTlfNumber2, extUserEvent_3_NotificationSMSEnabled, extUserEvent_3_NotificationSMSTemplate, extUserEvent_3_NotificationSMSTlfNumber1, extUserEvent_3_NotificationSMSTlfNumber2, extUserEvent_4_NotificationSMSEnabled, extUserEvent_4_NotificationSMSTemplate, extUserEvent_4_NotificationSMSTlfNumber1, extUserEvent_4_NotificationSMSTlfNumber2, extApplyManualMileageReadingForNewRides, extSpeedLimitNotificationEmailEnabled, extSpeedLimitKmH, extSpeedLimitNotificationEmailSubjectTemplate, extSpeedLimitNotificationEmailBodyTemplate, extSpeedLimitNotificationEmailAddress1, extSpeedLimitNotificationEmailAddress2, extUserEvent_3_NotificationEmailEnabled, extUserEvent_3_NotificationEmailSubjectTemplate, extUserEvent_3_NotificationEmailBodyTemplate, extUserEvent_3_NotificationEmailAddress1, extUserEvent_3_NotificationEmailAddress2, extUserEvent_4_NotificationEmailEnabled, extUserEvent_4_NotificationEmailSubjectTemplate, extUserEvent_4_NotificationEmailBodyTemplate, extUserEvent_4_NotificationEmailAddress1, extUserEvent_4_NotificationEmailAddress2, extEconomyFuelConsumptionLimit1_L100km, extEconomyFuelConsumptionLimit2_L100km, extRegNo, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the basic configuration update, and any failure of the call surfaces from
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void WebUIServices.EndUpdateDeviceBasicConfig(System.IAsyncResult result) {
            base.Channel.EndUpdateDeviceBasicConfig(result);
        }
        
        /// <summary>
        /// Begin delegate for UpdateDeviceBasicConfig. It unpacks inValues[0] through inValues[44],
        /// one position per parameter, in the same order UpdateDeviceBasicConfigAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDeviceBasicConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            // Index 0 holds the device Guid, the only Guid in the array.
            System.Guid extDeviceId = ((System.Guid)(inValues[0]));
            // String positions use reference casts, so a null description, template, number or
            // address is passed on as null rather than rejected.
            string extDescription = ((string)(inValues[1]));
            bool extUserAlarmNotificationSMSEnabled = ((bool)(inValues[2]));
            string extUserAlarmNotificationSMSTemplate = ((string)(inValues[3]));
            string extUserAlarmNotificationSMSTlfNumber1 = ((string)(inValues[4]));
            string extUserAlarmNotificationSMSTlfNumber2 = ((string)(inValues[5]));
            bool extUserAlarmNotificationEmailEnabled = ((bool)(inValues[6]));
            string extUserAlarmNotificationEmailSubjectTemplate = ((string)(inValues[7]));
            string extUserAlarmNotificationEmailBodyTemplate = ((string)(inValues[8]));
            string extUserAlarmNotificationEmail1 = ((string)(inValues[9]));
            string extUserAlarmNotificationEmail2 = ((string)(inValues[10]));
            bool extMergeRelatedRides = ((bool)(inValues[11]));
            // Index 12 must hold a boxed int. A boxed long or short throws InvalidCastException
            // even when its value would fit, because unboxing needs the exact type.
            int extMergeRelatedRidesIntervalS = ((int)(inValues[12]));
            bool extUserEvent_2_NotificationSMSEnabled = ((bool)(inValues[13]));
            string extUserEvent_2_NotificationSMSTemplate = ((string)(inValues[14]));
            string extUserEvent_2_NotificationSMSTlfNumber1 = ((string)(inValues[15]));
            string extUserEvent_2_NotificationSMSTlfNumber2 = ((string)(inValues[16]));
            bool extUserEvent_3_NotificationSMSEnabled = ((bool)(inValues[17]));
            string extUserEvent_3_NotificationSMSTemplate = ((string)(inValues[18]));
            string extUserEvent_3_NotificationSMSTlfNumber1 = ((string)(inValues[19]));
            string extUserEvent_3_NotificationSMSTlfNumber2 = ((string)(inValues[20]));
            bool extUserEvent_4_NotificationSMSEnabled = ((bool)(inValues[21]));
            string extUserEvent_4_NotificationSMSTemplate = ((string)(inValues[22]));
            string extUserEvent_4_NotificationSMSTlfNumber1 = ((string)(inValues[23]));
            string extUserEvent_4_NotificationSMSTlfNumber2 = ((string)(inValues[24]));
            // Index 25 is unboxed as bool, so a null element throws here like any other null
            // value-type slot.
            bool extApplyManualMileageReadingForNewRides = ((bool)(inValues[25]));
            bool extSpeedLimitNotificationEmailEnabled = ((bool)(inValues[26]));
            // Index 27 is the only other int in the list and follows the same exact-type unboxing
            // rule.
            int extSpeedLimitKmH = ((int)(inValues[27]));
            string extSpeedLimitNotificationEmailSubjectTemplate = ((string)(inValues[28]));
            string extSpeedLimitNotificationEmailBodyTemplate = ((string)(inValues[29]));
            string extSpeedLimitNotificationEmailAddress1 = ((string)(inValues[30]));
            string extSpeedLimitNotificationEmailAddress2 = ((string)(inValues[31]));
            bool extUserEvent_3_NotificationEmailEnabled = ((bool)(inValues[32]));
            string extUserEvent_3_NotificationEmailSubjectTemplate = ((string)(inValues[33]));
            string extUserEvent_3_NotificationEmailBodyTemplate = ((string)(inValues[34]));
            string extUserEvent_3_NotificationEmailAddress1 = ((string)(inValues[35]));
            string extUserEvent_3_NotificationEmailAddress2 = ((string)(inValues[36]));
            bool extUserEvent_4_NotificationEmailEnabled = ((bool)(inValues[37]));
            string extUserEvent_4_NotificationEmailSubjectTemplate = ((string)(inValues[38]));
            string extUserEvent_4_NotificationEmailBodyTemplate = ((string)(inValues[39]));
            string extUserEvent_4_NotificationEmailAddress1 = ((string)(inValues[40]));
            string extUserEvent_4_NotificationEmailAddress2 = ((string)(inValues[41]));
            // Indices 42 and 43 are the only doubles. A boxed int or float at these positions
            // fails to unbox even though its value would convert.
            double extEconomyFuelConsumptionLimit1_L100km = ((double)(inValues[42]));
            double extEconomyFuelConsumptionLimit2_L100km = ((double)(inValues[43]));
            // Index 44 is the last position, so the packed array must hold at least 45 entries. A
            // shorter array throws IndexOutOfRangeException at the first missing index, and extra
            // entries are ignored.
            string extRegNo = ((string)(inValues[44]));
            // Calls the explicit interface method with the unpacked values in their original
            // order.
            return ((WebUIServices)(this)).BeginUpdateDeviceBasicConfig(extDeviceId, extDescription, extUserAlarmNotificationSMSEnabled, extUserAlarmNotificationSMSTemplate, extUserAlarmNotificationSMSTlfNumber1, extUserAlarmNotificationSMSTlfNumber2, extUserAlarmNotificationEmailEnabled, extUserAlarmNotificationEmailSubjectTemplate, extUserAlarmNotificationEmailBodyTemplate, extUserAlarmNotificationEmail1, extUserAlarmNotificationEmail2, extMergeRelatedRides, extMergeRelatedRidesIntervalS, extUserEvent_2_NotificationSMSEnabled, extUserEvent_2_NotificationSMSTemplate, extUserEvent_2_NotificationSMSTlfNumber1, extUserEvent_2_NotificationSMSTlfNumber2, extUserEvent_3_NotificationSMSEnabled, extUserEvent_3_NotificationSMSTemplate, extUserEvent_3_NotificationSMSTlfNumber1, extUserEvent_3_NotificationSMSTlfNumber2, extUserEvent_4_NotificationSMSEnabled, extUserEvent_4_NotificationSMSTemplate, extUserEvent_4_NotificationSMSTlfNumber1, extUserEvent_4_NotificationSMSTlfNumber2, extApplyManualMileageReadingForNewRides, extSpeedLimitNotificationEmailEnabled, extSpeedLimitKmH, extSpeedLimitNotificationEmailSubjectTemplate, extSpeedLimitNotificationEmailBodyTemplate, extSpeedLimitNotificationEmailAddress1, extSpeedLimitNotificationEmailAddress2, extUserEvent_3_NotificationEmailEnabled, extUserEvent_3_NotificationEmailSubjectTemplate, extUserEvent_3_NotificationEmailBodyTemplate, extUserEvent_3_NotificationEmailAddress1, extUserEvent_3_NotificationEmailAddress2, extUserEvent_4_NotificationEmailEnabled, extUserEvent_4_NotificationEmailSubjectTemplate, extUserEvent_4_NotificationEmailBodyTemplate, extUserEvent_4_NotificationEmailAddress1, extUserEvent_4_NotificationEmailAddress2, extEconomyFuelConsumptionLimit1_L100km, extEconomyFuelConsumptionLimit2_L100km, extRegNo, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. The configuration update returns no values.
        /// </summary>
        private object[] OnEndUpdateDeviceBasicConfig(System.IAsyncResult result) {
            ((WebUIServices)(this)).EndUpdateDeviceBasicConfig(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback. Error and cancellation reach subscribers through plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private void OnUpdateDeviceBasicConfigCompleted(object state) {
            if ((this.UpdateDeviceBasicConfigCompleted != null)) {
                System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebUIServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDeviceBasicConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateDeviceBasicConfigAsync(System.Guid extDeviceId, string extDescription, bool extUserAlarmNotificationSMSEnabled, string extUserAlarmNotificationSMSTemplate, string extUserAlarmNotificationSMSTlfNumber1, string extUserAlarmNotificationSMSTlfNumber2, bool extUserAlarmNotificationEmailEnabled, string extUserAlarmNotificationEmailSubjectTemplate, string extUserAlarmNotificationEmailBodyTemplate, string extUserAlarmNotificationEmail1, string extUserAlarmNotificationEmail2, bool extMergeRelatedRides, int extMergeRelatedRidesIntervalS, bool extUserEvent_2_NotificationSMSEnabled, string extUserEvent_2_NotificationSMSTemplate, string extUserEvent_2_NotificationSMSTlfNumber1, string extUserEvent_2_NotificationSMSTlfNumber2, bool extUserEvent_3_NotificationSMSEnabled, string extUserEvent_3_NotificationSMSTemplate, string extUserEvent_3_NotificationSMSTlfNumber1, string extUserEvent_3_NotificationSMSTlfNumber2, bool extUserEvent_4_NotificationSMSEnabled, string extUserEvent_4_NotificationSMSTemplate, string extUserEvent_4_NotificationSMSTlfNumber1, string extUserEvent_4_NotificationSMSTlfNumber2, bool extApplyManualMileageReadingForNewRides, bool extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, string extSpeedLimitNotificationEmailSubjectTemplate, string extSpeedLimitNotificationEmailBodyTemplate, string extSpeedLimitNotificationEmailAddress1, string extSpeedLimitNotificationEmailAddress2, bool extUserEvent_3_NotificationEmailEnabled, string extUserEvent_3_NotificationEmailSubjectTemplate, string extUserEvent_3_NotificationEmailBodyTemplate, string extUserEvent_3_NotificationEmailAddress1, string extUserEvent_3_NotificationEmailAddress2, bool extUserEvent_4_NotificationEmailEnabled, string extUserEvent_4_NotificationEmailSubjectTemplate, string extUserEvent_4_NotificationEmailBodyTemplate, string extUserEvent_4_NotificationEmailAddress1, string extUserEvent_4_NotificationEmailAddress2, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km, string extRegNo) {
            // Forwards all 45 values unchanged and adds a null userState.
            this.UpdateDeviceBasicConfigAsync(extDeviceId, extDescription, extUserAlarmNotificationSMSEnabled, extUserAlarmNotificationSMSTemplate, extUserAlarmNotificationSMSTlfNumber1, extUserAlarmNotificationSMSTlfNumber2, extUserAlarmNotificationEmailEnabled, extUserAlarmNotificationEmailSubjectTemplate, extUserAlarmNotificationEmailBodyTemplate, extUserAlarmNotificationEmail1, extUserAlarmNotificationEmail2, extMergeRelatedRides, extMergeRelatedRidesIntervalS, extUserEvent_2_NotificationSMSEnabled, extUserEvent_2_NotificationSMSTemplate, extUserEvent_2_NotificationSMSTlfNumber1, extUserEvent_2_NotificationSMSTlfNumber2, extUserEvent_3_NotificationSMSEnabled, extUserEvent_3_NotificationSMSTemplate, extUserEvent_3_NotificationSMSTlfNumber1, extUserEvent_3_NotificationSMSTlfNumber2, extUserEvent_4_NotificationSMSEnabled, extUserEvent_4_NotificationSMSTemplate, extUserEvent_4_NotificationSMSTlfNumber1, extUserEvent_4_NotificationSMSTlfNumber2, extApplyManualMileageReadingForNewRides, extSpeedLimitNotificationEmailEnabled, extSpeedLimitKmH, extSpeedLimitNotificationEmailSubjectTemplate, extSpeedLimitNotificationEmailBodyTemplate, extSpeedLimitNotificationEmailAddress1, extSpeedLimitNotificationEmailAddress2, extUserEvent_3_NotificationEmailEnabled, extUserEvent_3_NotificationEmailSubjectTemplate, extUserEvent_3_NotificationEmailBodyTemplate, extUserEvent_3_NotificationEmailAddress1, extUserEvent_3_NotificationEmailAddress2, extUserEvent_4_NotificationEmailEnabled, extUserEvent_4_NotificationEmailSubjectTemplate, extUserEvent_4_NotificationEmailBodyTemplate, extUserEvent_4_NotificationEmailAddress1, extUserEvent_4_NotificationEmailAddress2, extEconomyFuelConsumptionLimit1_L100km, extEconomyFuelConsumptionLimit2_L100km, extRegNo, null);
        }
        
        /// <remarks/>
        public void UpdateDeviceBasicConfigAsync(System.Guid extDeviceId, string extDescription, bool extUserAlarmNotificationSMSEnabled, string extUserAlarmNotificationSMSTemplate, string extUserAlarmNotificationSMSTlfNumber1, string extUserAlarmNotificationSMSTlfNumber2, bool extUserAlarmNotificationEmailEnabled, string extUserAlarmNotificationEmailSubjectTemplate, string extUserAlarmNotificationEmailBodyTemplate, string extUserAlarmNotificationEmail1, string extUserAlarmNotificationEmail2, bool extMergeRelatedRides, int extMergeRelatedRidesIntervalS, bool extUserEvent_2_NotificationSMSEnabled, string extUserEvent_2_NotificationSMSTemplate, string extUserEvent_2_NotificationSMSTlfNumber1, string extUserEvent_2_NotificationSMSTlfNumber2, bool extUserEvent_3_NotificationSMSEnabled, string extUserEvent_3_NotificationSMSTemplate, string extUserEvent_3_NotificationSMSTlfNumber1, string extUserEvent_3_NotificationSMSTlfNumber2, bool extUserEvent_4_NotificationSMSEnabled, string extUserEvent_4_NotificationSMSTemplate, string extUserEvent_4_NotificationSMSTlfNumber1, string extUserEvent_4_NotificationSMSTlfNumber2, bool extApplyManualMileageReadingForNewRides, bool extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, string extSpeedLimitNotificationEmailSubjectTemplate, string extSpeedLimitNotificationEmailBodyTemplate, string extSpeedLimitNotificationEmailAddress1, string extSpeedLimitNotificationEmailAddress2, bool extUserEvent_3_NotificationEmailEnabled, string extUserEvent_3_NotificationEmailSubjectTemplate, string extUserEvent_3_NotificationEmailBodyTemplate, string extUserEvent_3_NotificationEmailAddress1, string extUserEvent_3_NotificationEmailAddress2, bool extUserEvent_4_NotificationEmailEnabled, string extUserEvent_4_NotificationEmailSubjectTemplate, string extUserEvent_4_NotificationEmailBodyTemplate, string extUserEvent_4_NotificationEmailAddress1, string extUserEvent_4_NotificationEmailAddress2, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km, string extRegNo, object userState) {
            // Caches the delegates the same way as the smaller operations.
            if ((this.onBeginUpdateDeviceBasicConfigDelegate == null)) {
                this.onBeginUpdateDeviceBasicConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.BeginOperationDelegate(this.OnBeginUpdateDeviceBasicConfig);
            }
            if ((this.onEndUpdateDeviceBasicConfigDelegate == null)) {
                this.onEndUpdateDeviceBasicConfigDelegate = new System.ServiceModel.ClientBase<WebUIServices>.EndOperationDelegate(this.OnEndUpdateDeviceBasicConfig);
            }
            if ((this.onUpdateDeviceBasicConfigCompletedDelegate == null)) {
                this.onUpdateDeviceBasicConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDeviceBasicConfigCompleted);
            }
            // Packs the 45 arguments so that each sits at the index OnBeginUpdateDeviceBasicConfig
            // reads. For example, extMergeRelatedRidesIntervalS is the 13th value, at index 12,
            // and extRegNo is the 45th, at index 44. Adding or moving a parameter needs the same
            // change here, in the unpacking method and in both forwarding calls.
            base.InvokeAsync(this.onBeginUpdateDeviceBasicConfigDelegate, new object[] {
                        extDeviceId,
                        extDescription,
                        extUserAlarmNotificationSMSEnabled,
                        extUserAlarmNotificationSMSTemplate,
                        extUserAlarmNotificationSMSTlfNumber1,
                        extUserAlarmNotificationSMSTlfNumber2,
                        extUserAlarmNotificationEmailEnabled,
                        extUserAlarmNotificationEmailSubjectTemplate,
                        extUserAlarmNotificationEmailBodyTemplate,
                        extUserAlarmNotificationEmail1,
                        extUserAlarmNotificationEmail2,
                        extMergeRelatedRides,
                        extMergeRelatedRidesIntervalS,
                        extUserEvent_2_NotificationSMSEnabled,
                        extUserEvent_2_NotificationSMSTemplate,
                        extUserEvent_2_NotificationSMSTlfNumber1,
                        extUserEvent_2_NotificationSMSTlfNumber2,
                        extUserEvent_3_NotificationSMSEnabled,
                        extUserEvent_3_NotificationSMSTemplate,
                        extUserEvent_3_NotificationSMSTlfNumber1,
                        extUserEvent_3_NotificationSMSTlfNumber2,
                        extUserEvent_4_NotificationSMSEnabled,
                        extUserEvent_4_NotificationSMSTemplate,
                        extUserEvent_4_NotificationSMSTlfNumber1,
                        extUserEvent_4_NotificationSMSTlfNumber2,
                        extApplyManualMileageReadingForNewRides,
                        extSpeedLimitNotificationEmailEnabled,
                        extSpeedLimitKmH,
                        extSpeedLimitNotificationEmailSubjectTemplate,
                        extSpeedLimitNotificationEmailBodyTemplate,
                        extSpeedLimitNotificationEmailAddress1,
                        extSpeedLimitNotificationEmailAddress2,
                        extUserEvent_3_NotificationEmailEnabled,
                        extUserEvent_3_NotificationEmailSubjectTemplate,
                        extUserEvent_3_NotificationEmailBodyTemplate,
                        extUserEvent_3_NotificationEmailAddress1,
                        extUserEvent_3_NotificationEmailAddress2,
                        extUserEvent_4_NotificationEmailEnabled,
                        extUserEvent_4_NotificationEmailSubjectTemplate,
                        extUserEvent_4_NotificationEmailBodyTemplate,
                        extUserEvent_4_NotificationEmailAddress1,
                        extUserEvent_4_NotificationEmailAddress2,
                        extEconomyFuelConsumptionLimit1_L100km,
                        extEconomyFuelConsumptionLimit2_L100km,
                        extRegNo}, this.onEndUpdateDeviceBasicConfigDelegate, this.onUpdateDeviceBasicConfigCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The operation takes no data arguments, so only callback and asyncState reach the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WebUIServices.BeginGetAllReportedAppointmentsForCurrentUser(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllReportedAppointmentsForCurrentUser(callback, asyncState);
        }
        
        /// <summary>
        /// Returns the channel's ReportedAppointment array as received. Whatever the channel
        /// yields, including null or an empty array, is passed to the caller unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[] WebUIServices.EndGetAllReportedAppointmentsForCurrentUser(System.IAsyncResult result) {
            return base.Channel.EndGetAllReportedAppointmentsForCurrentUser(result);
        }
        
        /// <summary>
        /// Begin delegate for GetAllReportedAppointmentsForCurrentUser. inValues is accepted to fit
        /// the BeginOperationDelegate signature but is never read, because the operation has no
        /// inputs.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllReportedAppointmentsForCurrentUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // VerifyCallbackEvents still runs before the channel call, as in every other begin
            // delegate in this class.
            this.VerifyCallbackEvents();
            // The interface cast reaches the explicit Begin implementation, which passes only the
            // callback and state on to the channel.
            return ((WebUIServices)(this)).BeginGetAllReportedAppointmentsForCurrentUser(callback, asyncState);
        }
    }
}
