/*
 * Forwards calls of the WebUIServices contract from the client to the service, using WCF's
 * asynchronous Begin/End pattern. Every Begin method boxes its parameters into an object array in
 * the contract's parameter order. It then passes that array, the operation name, and the caller's
 * callback and state to ChannelBase.BeginInvoke, and returns the IAsyncResult it gets back. The
 * matching End method takes that IAsyncResult, calls EndInvoke with the same operation name and an
 * array sized to the operation's out parameters, and casts the returned object to the operation's
 * result type. The only ordering rule is that each End call must receive the IAsyncResult produced
 * by its own Begin call.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        private partial class WebUIServicesClientChannel : System.ServiceModel.ClientBase<WebUIServices>.ChannelBase<WebUIServices>, WebUIServices {
            /// <summary>
            /// Starts BulkExportRidesPerUser. BeginInvoke maps the array slots to contract
            /// parameters purely by position: slot 0 is the format, slot 1 the device ID array, and
            /// slots 2 and 3 the interval begin and end. Swapping the two DateTime slots would
            /// still compile and run, because both are boxed as object, but the interval would then
            /// be sent reversed.
            /// </summary>
            public System.IAsyncResult BeginBulkExportRidesPerUser(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.Guid[] extDeviceIDs, System.DateTime extIntervalBegin, System.DateTime extIntervalEnd, System.AsyncCallback callback, object asyncState) {
                // The length must equal the operation's number of input parameters, not counting
                // callback and asyncState; here that is four, so valid indices are 0 to 3.
                object[] _args = new object[4];
                _args[0] = extRequestedFormat;
                _args[1] = extDeviceIDs;
                _args[2] = extIntervalBegin;
                _args[3] = extIntervalEnd;
                // The callback runs when the call finishes. asyncState is handed back through the
                // returned IAsyncResult's AsyncState, which lets the caller connect the completion
                // to its own context before calling the End method.
                System.IAsyncResult _result = base.BeginInvoke("BulkExportRidesPerUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes BulkExportRidesPerUser. The IAsyncResult must be the one its Begin method
            /// returned, and the name passed to EndInvoke must be the same string used there. A
            /// failure of the remote call is raised from EndInvoke, inside this method, not from
            /// the Begin method.
            /// </summary>
            public string EndBulkExportRidesPerUser(System.IAsyncResult result) {
                // The operation has no out parameters, so EndInvoke gets a zero-length array with
                // nothing to fill.
                object[] _args = new object[0];
                // EndInvoke returns the reply as object. The reference cast lets a null reply
                // through as null and throws InvalidCastException for a reply of any other type.
                string _result = ((string)(base.EndInvoke("BulkExportRidesPerUser", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A single slot holds the requested export format, boxed because it is an enum value.
            /// </summary>
            public System.IAsyncResult BeginExportDevicesPerUserAndSubordinatedUsers(Ixrazo.Control.Interface.MILAVIK.ExportFormat extRequestedFormat, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extRequestedFormat;
                System.IAsyncResult _result = base.BeginInvoke("ExportDevicesPerUserAndSubordinatedUsers", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes the export started by BeginExportDevicesPerUserAndSubordinatedUsers and
            /// returns the service's string reply.
            /// </summary>
            public string EndExportDevicesPerUserAndSubordinatedUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("ExportDevicesPerUserAndSubordinatedUsers", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The Guid is a value type, so storing it in the object array boxes it; the boxed copy
            /// is what BeginInvoke sends.
            /// </summary>
            public System.IAsyncResult BeginSendDevicePositionRequest(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceId;
                System.IAsyncResult _result = base.BeginInvoke("SendDevicePositionRequest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the WatchedDeviceEvent the service produced for the device whose ID was
            /// given to BeginSendDevicePositionRequest. A null reply comes back as null.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent EndSendDevicePositionRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent)(base.EndInvoke("SendDevicePositionRequest", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same single-Guid shape as BeginSendDevicePositionRequest, but routed to
            /// GetDeviceExtendedConfig by the operation name string.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceExtendedConfig(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceId;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceExtendedConfig", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to one WatchedDeviceExtendedConfig. The cast throws if the service
            /// returns some other type.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig EndGetDeviceExtendedConfig(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig)(base.EndInvoke("GetDeviceExtendedConfig", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends one DateTime as its only input. Nothing here converts it between local time
            /// and UTC, so the value goes out exactly as the caller built it.
            /// </summary>
            public System.IAsyncResult BeginGetNewerThanDeviceExtendedConfig(System.DateTime extLastExtendeConfigDbVersion, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extLastExtendeConfigDbVersion;
                System.IAsyncResult _result = base.BeginInvoke("GetNewerThanDeviceExtendedConfig", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unlike every other End method in this class, this one has an out parameter. The
            /// operation yields extCompleted alongside the returned array, and EndInvoke writes
            /// out-parameter values into the array it is given, in the order of the out parameters.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig[] EndGetNewerThanDeviceExtendedConfig(out bool extCompleted, System.IAsyncResult result) {
                // One slot, for the single out parameter extCompleted. With a zero-length array,
                // as the other End methods use, the later read of _args[0] would throw
                // IndexOutOfRangeException.
                object[] _args = new object[1];
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig[] _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig[])(base.EndInvoke("GetNewerThanDeviceExtendedConfig", _args, result)));
                // The unbox must come after EndInvoke, because the slot holds null until EndInvoke
                // fills it, and unboxing null to bool throws NullReferenceException.
                extCompleted = ((bool)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Sends the whole WatchedDeviceExtendedConfig object as one argument rather than its
            /// fields separately.
            /// </summary>
            public System.IAsyncResult BeginUpdateDeviceExtendedConfig(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceExtendedConfig extDeviceExtendedConfig, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceExtendedConfig;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDeviceExtendedConfig", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// A void operation: EndInvoke's return value is ignored. The call only finishes the
            /// operation and surfaces any failure from it.
            /// </summary>
            public void EndUpdateDeviceExtendedConfig(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDeviceExtendedConfig", _args, result);
            }
            
            /// <summary>
            /// Two slots in contract order, the device ID first and the float volume second. Both
            /// are boxed, so swapping them would compile but mismatch at the service.
            /// </summary>
            public System.IAsyncResult BeginUpdateDeviceFuelVolumePerOneTick(System.Guid extDeviceId, float extFuelVolumePerOneTickCm3, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = extDeviceId;
                _args[1] = extFuelVolumePerOneTickCm3;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDeviceFuelVolumePerOneTick", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateDeviceFuelVolumePerOneTick; there is nothing to return, only a
            /// possible failure to raise.
            /// </summary>
            public void EndUpdateDeviceFuelVolumePerOneTick(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDeviceFuelVolumePerOneTick", _args, result);
            }
            
            /// <summary>
            /// Sends one RidesBookDeviceMileage object. The device it belongs to is carried inside
            /// that object, since no separate device ID is passed.
            /// </summary>
            public System.IAsyncResult BeginApplyManualMileageReading(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage extMileage, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extMileage;
                System.IAsyncResult _result = base.BeginInvoke("ApplyManualMileageReading", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes ApplyManualMileageReading; as with the other void operations, only the base
            /// call matters here.
            /// </summary>
            public void EndApplyManualMileageReading(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ApplyManualMileageReading", _args, result);
            }
            
            /// <summary>
            /// The device ID selects whose mileage records ReadDeviceMileages returns.
            /// </summary>
            public System.IAsyncResult BeginReadDeviceMileages(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceID;
                System.IAsyncResult _result = base.BeginInvoke("ReadDeviceMileages", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to an array of RidesBookDeviceMileage. A null reply stays null, so
            /// an empty result may arrive either as null or as a zero-length array, depending on
            /// the service.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage[] EndReadDeviceMileages(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage[] _result = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMileage[])(base.EndInvoke("ReadDeviceMileages", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Unlike the single-record operations, this takes only the device ID, so one call
            /// covers all mileage entries of that device.
            /// </summary>
            public System.IAsyncResult BeginDeleteDeviceAllMileages(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceID;
                System.IAsyncResult _result = base.BeginInvoke("DeleteDeviceAllMileages", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteDeviceAllMileages without a result.
            /// </summary>
            public void EndDeleteDeviceAllMileages(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteDeviceAllMileages", _args, result);
            }

            /// <summary>
            /// Sends the WebGUISettings object as the single argument of UpdateWEBUserGUISettings.
            /// No user ID is passed, so the settings are tied to whoever the call runs as.
            /// </summary>
            public System.IAsyncResult BeginUpdateWEBUserGUISettings(Ixrazo.Control.Interface.MILAVIK.WebGUISettings extGUISettings, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[1];
                _args[0] = extGUISettings;
                System.IAsyncResult _result = base.BeginInvoke("UpdateWEBUserGUISettings", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Completes UpdateWEBUserGUISettings; any remote error is raised by EndInvoke.
            /// </summary>
            public void EndUpdateWEBUserGUISettings(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                base.EndInvoke("UpdateWEBUserGUISettings", _args, result);
            }

            /// <summary>
            /// Three slots: device ID, the validity flag and the permissions array. This method
            /// forwards the array even when the flag is false, so how the flag is interpreted is
            /// left to the service.
            /// </summary>
            public System.IAsyncResult BeginUpdateDevicePermissions(System.Guid extDeviceId, bool extDevicePermissionsValid, Ixrazo.Control.Interface.MILAVIK.DevicePermision[] extDevicePermissions, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceId;
                _args[1] = extDevicePermissionsValid;
                _args[2] = extDevicePermissions;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDevicePermissions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateDevicePermissions with no return value.
            /// </summary>
            public void EndUpdateDevicePermissions(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDevicePermissions", _args, result);
            }
            
            /// <summary>
            /// Packs 45 arguments, the largest set in this class. Each slot index is fixed by the
            /// contract's parameter order, and the compiler cannot check it because every value
            /// becomes object. For example, extSpeedLimitKmH sits in slot 27, between its flag in
            /// 26 and its subject template in 28; shifting it by one would send an int where a
            /// string is expected.
            /// </summary>
            public System.IAsyncResult BeginUpdateDeviceBasicConfig(System.Guid extDeviceId, string extDescription, bool extUserAlarmNotificationSMSEnabled, string extUserAlarmNotificationSMSTemplate, string extUserAlarmNotificationSMSTlfNumber1, string extUserAlarmNotificationSMSTlfNumber2, bool extUserAlarmNotificationEmailEnabled, string extUserAlarmNotificationEmailSubjectTemplate, string extUserAlarmNotificationEmailBodyTemplate, string extUserAlarmNotificationEmail1, string extUserAlarmNotificationEmail2, bool extMergeRelatedRides, int extMergeRelatedRidesIntervalS, bool extUserEvent_2_NotificationSMSEnabled, string extUserEvent_2_NotificationSMSTemplate, string extUserEvent_2_NotificationSMSTlfNumber1, string extUserEvent_2_NotificationSMSTlfNumber2, bool extUserEvent_3_NotificationSMSEnabled, string extUserEvent_3_NotificationSMSTemplate, string extUserEvent_3_NotificationSMSTlfNumber1, string extUserEvent_3_NotificationSMSTlfNumber2, bool extUserEvent_4_NotificationSMSEnabled, string extUserEvent_4_NotificationSMSTemplate, string extUserEvent_4_NotificationSMSTlfNumber1, string extUserEvent_4_NotificationSMSTlfNumber2, bool extApplyManualMileageReadingForNewRides, bool extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, string extSpeedLimitNotificationEmailSubjectTemplate, string extSpeedLimitNotificationEmailBodyTemplate, string extSpeedLimitNotificationEmailAddress1, string extSpeedLimitNotificationEmailAddress2, bool extUserEvent_3_NotificationEmailEnabled, string extUserEvent_3_NotificationEmailSubjectTemplate, string extUserEvent_3_NotificationEmailBodyTemplate, string extUserEvent_3_NotificationEmailAddress1, string extUserEvent_3_NotificationEmailAddress2, bool extUserEvent_4_NotificationEmailEnabled, string extUserEvent_4_NotificationEmailSubjectTemplate, string extUserEvent_4_NotificationEmailBodyTemplate, string extUserEvent_4_NotificationEmailAddress1, string extUserEvent_4_NotificationEmailAddress2, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km, string extRegNo, System.AsyncCallback callback, object asyncState) {
                // Adding a parameter means raising this size and shifting indices to match its
                // place in the contract. If it goes after extRegNo, which is at 44, the size
                // becomes 46 and the new value goes in slot 45.
                object[] _args = new object[45];
                _args[0] = extDeviceId;
                _args[1] = extDescription;
                // Slots 2 to 10 form the alarm notification block: the SMS flag, template and two
                // numbers, then the email flag, subject, body and two addresses.
                _args[2] = extUserAlarmNotificationSMSEnabled;
                _args[3] = extUserAlarmNotificationSMSTemplate;
                _args[4] = extUserAlarmNotificationSMSTlfNumber1;
                _args[5] = extUserAlarmNotificationSMSTlfNumber2;
                _args[6] = extUserAlarmNotificationEmailEnabled;
                _args[7] = extUserAlarmNotificationEmailSubjectTemplate;
                _args[8] = extUserAlarmNotificationEmailBodyTemplate;
                _args[9] = extUserAlarmNotificationEmail1;
                _args[10] = extUserAlarmNotificationEmail2;
                // Slot 11 is the merge flag and slot 12 the merge interval, an int that the
                // parameter name marks as seconds.
                _args[11] = extMergeRelatedRides;
                _args[12] = extMergeRelatedRidesIntervalS;
                // Slots 13 to 24 repeat one four-slot pattern (flag, template, number 1, number 2)
                // for user events 2, 3 and 4, in that order.
                _args[13] = extUserEvent_2_NotificationSMSEnabled;
                _args[14] = extUserEvent_2_NotificationSMSTemplate;
                _args[15] = extUserEvent_2_NotificationSMSTlfNumber1;
                _args[16] = extUserEvent_2_NotificationSMSTlfNumber2;
                _args[17] = extUserEvent_3_NotificationSMSEnabled;
                _args[18] = extUserEvent_3_NotificationSMSTemplate;
                _args[19] = extUserEvent_3_NotificationSMSTlfNumber1;
                _args[20] = extUserEvent_3_NotificationSMSTlfNumber2;
                _args[21] = extUserEvent_4_NotificationSMSEnabled;
                _args[22] = extUserEvent_4_NotificationSMSTemplate;
                _args[23] = extUserEvent_4_NotificationSMSTlfNumber1;
                _args[24] = extUserEvent_4_NotificationSMSTlfNumber2;
                // Slot 25 carries a single flag between the SMS blocks and the speed-limit block.
                _args[25] = extApplyManualMileageReadingForNewRides;
                // Slots 26 to 31 cover speed-limit notification: the flag, the int limit, then the
                // subject, body and two addresses.
                _args[26] = extSpeedLimitNotificationEmailEnabled;
                _args[27] = extSpeedLimitKmH;
                _args[28] = extSpeedLimitNotificationEmailSubjectTemplate;
                _args[29] = extSpeedLimitNotificationEmailBodyTemplate;
                _args[30] = extSpeedLimitNotificationEmailAddress1;
                _args[31] = extSpeedLimitNotificationEmailAddress2;
                // Slots 32 to 41 repeat the five-slot email pattern (flag, subject, body, address
                // 1, address 2) for user events 3 and 4.
                _args[32] = extUserEvent_3_NotificationEmailEnabled;
                _args[33] = extUserEvent_3_NotificationEmailSubjectTemplate;
                _args[34] = extUserEvent_3_NotificationEmailBodyTemplate;
                _args[35] = extUserEvent_3_NotificationEmailAddress1;
                _args[36] = extUserEvent_3_NotificationEmailAddress2;
                _args[37] = extUserEvent_4_NotificationEmailEnabled;
                _args[38] = extUserEvent_4_NotificationEmailSubjectTemplate;
                _args[39] = extUserEvent_4_NotificationEmailBodyTemplate;
                _args[40] = extUserEvent_4_NotificationEmailAddress1;
                _args[41] = extUserEvent_4_NotificationEmailAddress2;
                // Slots 42 and 43 are the two doubles for the economy fuel consumption limits;
                // slot 44 is the registration text.
                _args[42] = extEconomyFuelConsumptionLimit1_L100km;
                _args[43] = extEconomyFuelConsumptionLimit2_L100km;
                _args[44] = extRegNo;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDeviceBasicConfig", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateDeviceBasicConfig. EndInvoke is called with an empty array because
            /// the operation has no out parameters.
            /// </summary>
            public void EndUpdateDeviceBasicConfig(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDeviceBasicConfig", _args, result);
            }
            
            /// <summary>
            /// An operation with no inputs still gets an array, here of length zero. Which
            /// appointments are returned depends only on the caller the service sees.
            /// </summary>
            public System.IAsyncResult BeginGetAllReportedAppointmentsForCurrentUser(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAllReportedAppointmentsForCurrentUser", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to an array of ReportedAppointment.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[] EndGetAllReportedAppointmentsForCurrentUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[] _result = ((Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[])(base.EndInvoke("GetAllReportedAppointmentsForCurrentUser", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The appointment's own Guid selects it; no device or user ID is sent.
            /// </summary>
            public System.IAsyncResult BeginGetReportedAppointment(System.Guid extAppointmentId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extAppointmentId;
                System.IAsyncResult _result = base.BeginInvoke("GetReportedAppointment", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns one ReportedAppointment, or null if the service replies with null.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.ReportedAppointment EndGetReportedAppointment(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.ReportedAppointment _result = ((Ixrazo.Control.Interface.MILAVIK.ReportedAppointment)(base.EndInvoke("GetReportedAppointment", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Creates an appointment from the whole object. The End method returns nothing, so any
            /// identifier the service assigns is not passed back through this call.
            /// </summary>
            public System.IAsyncResult BeginCreateNewReportedAppointment(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extNewAppointment, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extNewAppointment;
                System.IAsyncResult _result = base.BeginInvoke("CreateNewReportedAppointment", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CreateNewReportedAppointment; a creation failure surfaces here.
            /// </summary>
            public void EndCreateNewReportedAppointment(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CreateNewReportedAppointment", _args, result);
            }
            
            /// <summary>
            /// Sends the full appointment object. The service identifies the appointment from data
            /// inside it, since no separate ID argument is sent.
            /// </summary>
            public System.IAsyncResult BeginUpdateReportedAppointment(Ixrazo.Control.Interface.MILAVIK.ReportedAppointment extAppointment, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extAppointment;
                System.IAsyncResult _result = base.BeginInvoke("UpdateReportedAppointment", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateReportedAppointment without a result.
            /// </summary>
            public void EndUpdateReportedAppointment(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateReportedAppointment", _args, result);
            }
            
            /// <summary>
            /// Deletes by appointment Guid, the same key GetReportedAppointment uses.
            /// </summary>
            public System.IAsyncResult BeginDeleteReportedAppointment(System.Guid extAppointmentId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extAppointmentId;
                System.IAsyncResult _result = base.BeginInvoke("DeleteReportedAppointment", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteReportedAppointment.
            /// </summary>
            public void EndDeleteReportedAppointment(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteReportedAppointment", _args, result);
            }
            
            /// <summary>
            /// No arguments: the operation name alone tells the service what to record.
            /// </summary>
            public System.IAsyncResult BeginUpdateReportedAppointmentUserNoticeDateGMT(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("UpdateReportedAppointmentUserNoticeDateGMT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateReportedAppointmentUserNoticeDateGMT.
            /// </summary>
            public void EndUpdateReportedAppointmentUserNoticeDateGMT(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateReportedAppointmentUserNoticeDateGMT", _args, result);
            }
            
            /// <summary>
            /// Another argument-free operation, distinguished only by its name string.
            /// </summary>
            public System.IAsyncResult BeginUpdateNewFunctionUserNoticeTimeGMT(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("UpdateNewFunctionUserNoticeTimeGMT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateNewFunctionUserNoticeTimeGMT.
            /// </summary>
            public void EndUpdateNewFunctionUserNoticeTimeGMT(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateNewFunctionUserNoticeTimeGMT", _args, result);
            }
            
            /// <summary>
            /// The operation name is sent exactly as written. It must match the contract's name
            /// character for character, or the call cannot be routed.
            /// </summary>
            public System.IAsyncResult BeginUpdatUserHelpViewedLastTimeGMT(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("UpdatUserHelpViewedLastTimeGMT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke receives the same name string as the Begin method; the two must stay
            /// identical.
            /// </summary>
            public void EndUpdatUserHelpViewedLastTimeGMT(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdatUserHelpViewedLastTimeGMT", _args, result);
            }
            
            /// <summary>
            /// No inputs: the empty array is all BeginInvoke receives besides the callback and
            /// state.
            /// </summary>
            public System.IAsyncResult BeginSetNewWebNotificationNoticeConfirmationTimeGMT(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("SetNewWebNotificationNoticeConfirmationTimeGMT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SetNewWebNotificationNoticeConfirmationTimeGMT.
            /// </summary>
            public void EndSetNewWebNotificationNoticeConfirmationTimeGMT(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetNewWebNotificationNoticeConfirmationTimeGMT", _args, result);
            }

            /// <summary>
            /// Two slots, the flag first and then the email text. Both are forwarded whatever the
            /// flag's value, so an email is sent even when the flag is false.
            /// </summary>
            public System.IAsyncResult BeginChangeNewsletterSettings(bool extNewsletterActive, string extNewsletterEmail, System.AsyncCallback callback, object asyncState)
            {
                object[] _args = new object[2];
                _args[0] = extNewsletterActive;
                _args[1] = extNewsletterEmail;
                System.IAsyncResult _result = base.BeginInvoke("ChangeNewsletterSettings", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Completes ChangeNewsletterSettings.
            /// </summary>
            public void EndChangeNewsletterSettings(System.IAsyncResult result)
            {
                object[] _args = new object[0];
                base.EndInvoke("ChangeNewsletterSettings", _args, result);
            }
            
            /// <summary>
            /// Three slots: device ID, then the start and end of the ride data range, in that
            /// order.
            /// </summary>
            public System.IAsyncResult BeginPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.Guid extDeviceId, System.DateTime extRideDataBegin, System.DateTime extRideDataEnd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceId;
                _args[1] = extRideDataBegin;
                _args[2] = extRideDataEnd;
                System.IAsyncResult _result = base.BeginInvoke("PrepareRidesBookRideDetailDataOnExternalWEBasKML", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the string produced by PrepareRidesBookRideDetailDataOnExternalWEBasKML; a
            /// null reply stays null through the cast.
            /// </summary>
            public string EndPrepareRidesBookRideDetailDataOnExternalWEBasKML(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("PrepareRidesBookRideDetailDataOnExternalWEBasKML", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends four float calibrations for counters 2 to 5, so with the device ID the array
            /// needs five slots, indices 0 to 4.
            /// </summary>
            public System.IAsyncResult BeginUpdateDeviceEngineCounterCalibration_4ECInputs(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = extDeviceId;
                _args[1] = extEngineCounter2Calibration;
                _args[2] = extEngineCounter3Calibration;
                _args[3] = extEngineCounter4Calibration;
                _args[4] = extEngineCounter5Calibration;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDeviceEngineCounterCalibration_4ECInputs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the four-counter calibration update.
            /// </summary>
            public void EndUpdateDeviceEngineCounterCalibration_4ECInputs(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDeviceEngineCounterCalibration_4ECInputs", _args, result);
            }
            
            /// <summary>
            /// Like the four-counter variant, but adds counter 6, so the array grows to six slots
            /// and extEngineCounter6Calibration takes index 5.
            /// </summary>
            public System.IAsyncResult BeginUpdateDeviceEngineCounterCalibration_5ECInputs(System.Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = extDeviceId;
                _args[1] = extEngineCounter2Calibration;
                _args[2] = extEngineCounter3Calibration;
                _args[3] = extEngineCounter4Calibration;
                _args[4] = extEngineCounter5Calibration;
                _args[5] = extEngineCounter6Calibration;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDeviceEngineCounterCalibration_5ECInputs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the five-counter calibration update.
            /// </summary>
            public void EndUpdateDeviceEngineCounterCalibration_5ECInputs(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateDeviceEngineCounterCalibration_5ECInputs", _args, result);
            }
            
            /// <summary>
            /// Argument-free operation; its effect is decided entirely by the service.
            /// </summary>
            public System.IAsyncResult BeginPostponeUserNewsletterSettingsReminder(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("PostponeUserNewsletterSettingsReminder", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes PostponeUserNewsletterSettingsReminder.
            /// </summary>
            public void EndPostponeUserNewsletterSettingsReminder(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PostponeUserNewsletterSettingsReminder", _args, result);
            }
            
            /// <summary>
            /// Argument-free, like PostponeUserNewsletterSettingsReminder, but routed to a
            /// different operation name.
            /// </summary>
            public System.IAsyncResult BeginCancelUserNewsletterSettingsReminder(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("CancelUserNewsletterSettingsReminder", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes CancelUserNewsletterSettingsReminder.
            /// </summary>
            public void EndCancelUserNewsletterSettingsReminder(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CancelUserNewsletterSettingsReminder", _args, result);
            }
            
            /// <summary>
            /// No inputs; only the operation name is meaningful.
            /// </summary>
            public System.IAsyncResult BeginUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT.
            /// </summary>
            public void EndUpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT", _args, result);
            }
            
            /// <summary>
            /// The operation name is passed as written and must match the contract exactly. The int
            /// volume goes in slot 1 after the device ID.
            /// </summary>
            public System.IAsyncResult BeginUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.Guid extDeviceId, int extFuelTankVolumeML, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = extDeviceId;
                _args[1] = extFuelTankVolumeML;
                System.IAsyncResult _result = base.BeginInvoke("UpdateUpdateDeviceFMS_CAN_FuelTankVolume", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke uses the same name string as the Begin method above.
            /// </summary>
            public void EndUpdateUpdateDeviceFMS_CAN_FuelTankVolume(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateUpdateDeviceFMS_CAN_FuelTankVolume", _args, result);
            }
            
            /// <summary>
            /// The device ID selects whose accounting receipts are read.
            /// </summary>
            public System.IAsyncResult BeginReadRidesBookDeviceAccountingReceipts(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceID;
                System.IAsyncResult _result = base.BeginInvoke("ReadRidesBookDeviceAccountingReceipts", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to an array of RidesBookDeviceAccountingReceipt.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt[] EndReadRidesBookDeviceAccountingReceipts(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt[] _result = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt[])(base.EndInvoke("ReadRidesBookDeviceAccountingReceipts", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Adds a receipt by sending the whole object. Like the other Add operations here, the
            /// End method returns nothing.
            /// </summary>
            public System.IAsyncResult BeginAddRidesBookDeviceAccountingReceipt(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extReceipt;
                System.IAsyncResult _result = base.BeginInvoke("AddRidesBookDeviceAccountingReceipt", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes AddRidesBookDeviceAccountingReceipt.
            /// </summary>
            public void EndAddRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddRidesBookDeviceAccountingReceipt", _args, result);
            }
            
            /// <summary>
            /// Sends the full receipt object, which the service matches against its stored
            /// receipts.
            /// </summary>
            public System.IAsyncResult BeginUpdateRidesBookDeviceAccountingReceipt(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceAccountingReceipt extReceipt, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extReceipt;
                System.IAsyncResult _result = base.BeginInvoke("UpdateRidesBookDeviceAccountingReceipt", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateRidesBookDeviceAccountingReceipt.
            /// </summary>
            public void EndUpdateRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateRidesBookDeviceAccountingReceipt", _args, result);
            }
            
            /// <summary>
            /// Deletes by the receipt's own ID, not the device ID that
            /// ReadRidesBookDeviceAccountingReceipts takes.
            /// </summary>
            public System.IAsyncResult BeginDeleteRidesBookDeviceAccountingReceipt(System.Guid extReceiptID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extReceiptID;
                System.IAsyncResult _result = base.BeginInvoke("DeleteRidesBookDeviceAccountingReceipt", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteRidesBookDeviceAccountingReceipt.
            /// </summary>
            public void EndDeleteRidesBookDeviceAccountingReceipt(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteRidesBookDeviceAccountingReceipt", _args, result);
            }
            
            /// <summary>
            /// Same read-by-device shape as the receipt read, but for monthly fuel tank rests.
            /// </summary>
            public System.IAsyncResult BeginReadRidesBookDeviceMonthlyFuelTankRests(System.Guid extDeviceID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceID;
                System.IAsyncResult _result = base.BeginInvoke("ReadRidesBookDeviceMonthlyFuelTankRests", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to an array of RidesBookDeviceMonthlyFuelTankRest.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest[] EndReadRidesBookDeviceMonthlyFuelTankRests(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest[] _result = ((Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest[])(base.EndInvoke("ReadRidesBookDeviceMonthlyFuelTankRests", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Adds one fuel tank rest by sending the whole object.
            /// </summary>
            public System.IAsyncResult BeginAddRidesBookDeviceMonthlyFuelTankRest(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extFuelTankRest;
                System.IAsyncResult _result = base.BeginInvoke("AddRidesBookDeviceMonthlyFuelTankRest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes AddRidesBookDeviceMonthlyFuelTankRest.
            /// </summary>
            public void EndAddRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddRidesBookDeviceMonthlyFuelTankRest", _args, result);
            }
            
            /// <summary>
            /// Sends the whole fuel tank rest object to replace the stored one.
            /// </summary>
            public System.IAsyncResult BeginUpdateRidesBookDeviceMonthlyFuelTankRest(Ixrazo.Control.Interface.MILAVIK.RidesBookDeviceMonthlyFuelTankRest extFuelTankRest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extFuelTankRest;
                System.IAsyncResult _result = base.BeginInvoke("UpdateRidesBookDeviceMonthlyFuelTankRest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes UpdateRidesBookDeviceMonthlyFuelTankRest.
            /// </summary>
            public void EndUpdateRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateRidesBookDeviceMonthlyFuelTankRest", _args, result);
            }
            
            /// <summary>
            /// Deletes by the fuel tank rest's own ID.
            /// </summary>
            public System.IAsyncResult BeginDeleteRidesBookDeviceMonthlyFuelTankRest(System.Guid extFuelTankRestID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extFuelTankRestID;
                System.IAsyncResult _result = base.BeginInvoke("DeleteRidesBookDeviceMonthlyFuelTankRest", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes DeleteRidesBookDeviceMonthlyFuelTankRest.
            /// </summary>
            public void EndDeleteRidesBookDeviceMonthlyFuelTankRest(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteRidesBookDeviceMonthlyFuelTankRest", _args, result);
            }
            
            /// <summary>
            /// Three slots: the device ID, the array of ride IDs, and a single RidesBookRideReason
            /// value sent alongside the whole array. A call with an empty ride ID array still goes
            /// to the service.
            /// </summary>
            public System.IAsyncResult BeginSetRidesReason(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.Interface.MILAVIK.RidesBookRideReason extReason, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceID;
                _args[1] = extRidesID;
                _args[2] = extReason;
                System.IAsyncResult _result = base.BeginInvoke("SetRidesReason", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
