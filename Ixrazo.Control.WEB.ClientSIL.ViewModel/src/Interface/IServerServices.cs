/*
 * Declares the contract a view model uses to reach the server: logging in, managing users and
 * drivers, reading ride and device-state archives, exporting reports, and changing device
 * settings, fuel records, payment cards, routes and place names. Nearly every operation is a void
 * method ending in Async, paired with an event ending in Completed, so results can only come back
 * through that event. A caller must subscribe to the event before starting the request, or a fast
 * reply can be missed. A few calls take their handlers as arguments instead of raising an event. A
 * separate group of Received events has no request method at all; these events carry changes the
 * server pushes to the client.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Controls;
using System.ServiceModel;
using System.ComponentModel;
using System.IO;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.InterfaceSIL;
using System.ServiceModel.PollingDuplex;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
  {
  /// <summary>
  /// Operation groups are shown by regions. Completion events typed as AsyncCompletedEventArgs
  /// carry only the error, cancellation flag and user state. Events with their own args type are
  /// the ones that also return data.
  /// </summary>
  public interface IServerServices
    {
    //Login information operations
    bool UserLoggedIn { get; }
    /// <summary>
    /// UserName can be read and written, and UserPassword can only be written. Code working through
    /// this interface can set a password but can never read it back.
    /// </summary>
    string UserName { get; set; }
    string UserPassword { set; }
    /// <summary>
    /// CurrentUser is read-only here. Whatever fills it lies with the implementation, not with
    /// callers of this interface.
    /// </summary>
    WebUser CurrentUser { get; }
    /// <summary>
    /// This upload has no paired Completed event. Progress and completion go only to the two
    /// handlers passed in. The tuple couples the file stream to be sent with the card type that
    /// tells the server how to read it.
    /// </summary>
    void UploadPaymentCardDataAsync(Tuple<FileStream, PaymentCardType> extPaymentCardDataInfo, UploadProgressChangedEventHandler extUploadProgressHandler, UploadPaymentCardDataCompletedHandler extUploadCompletedHandler);

    #region GUI Login/Logout operations
    /// <summary>
    /// BeforeLogin is an Action&lt;object&gt;, not an EventHandler. Handlers get a single object
    /// argument and no EventArgs.
    /// </summary>
    event Action<object> BeforeLogin;
    /// <summary>
    /// LoginAsync takes no arguments. Any credentials it sends must come from state the
    /// implementation already holds, such as the values set through UserName and UserPassword, so
    /// set those before calling it.
    /// </summary>
    void LoginAsync();
    event EventHandler<LoginCompletedEventArgs> LoginCompleted;
    /// <summary>
    /// Logout is reported through its own event, so clean-up after logout belongs in a
    /// LogoutCompleted handler, not after this call returns.
    /// </summary>
    void LogoutAsync();
    event EventHandler<LogoutCompletedEventArgs> LogoutCompleted;
    #endregion

    #region Watched device users administration
    void GetSubordinateUsersAsync();
    /// <summary>
    /// This overload narrows the request to one device. Both overloads report through the same
    /// GetSubordinateUsersCompleted event, so a handler cannot tell from the event type which
    /// overload started the request.
    /// </summary>
    void GetSubordinateUsersAsync(Guid extDeviceID);
    /// <summary>
    /// Fetches a single user by ID. Its result arrives on GetSubordinateUserCompleted (singular),
    /// not on the list event above.
    /// </summary>
    void GetSubordinateUserAsync(Guid extUserID);
    event EventHandler<GetSubordinateUsersCompletedEventArgs> GetSubordinateUsersCompleted;
    event EventHandler<GetSubordinateUserCompletedEventArgs> GetSubordinateUserCompleted;
    #endregion

    #region Duplex contract specific methods
    /// <summary>
    /// These events have no request methods in this interface. Subscribers receive them whenever
    /// the implementation raises them, and keep receiving them for as long as they stay subscribed.
    /// ConnectionTestReceived uses the plain AsyncCompletedEventArgs, so it carries no payload
    /// beyond error, cancellation and user state.
    /// </summary>
    event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ConnectionTestReceived;
    event EventHandler<DeviceChangedReceivedEventArgs> DeviceChangedReceived;
    event EventHandler<DeviceExtendedConfigChangedReceivedEventArgs> DeviceExtendedConfigChangedReceived;
    event EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> NewWatchedDeviceRxEventReceived;
    event EventHandler<WebUserChangedReceivedEventArgs> WebUserChangedReceived;
    event EventHandler<GuardedRouteChangedReceivedEventArgs> GuardedRouteChangedReceived;
    /// <summary>
    /// AllGuardedRoutesForUserReceived delivers a whole route set, while
    /// GuardedRouteChangedReceived above delivers a single route change. A listener that keeps a
    /// local route list must handle both.
    /// </summary>
    event EventHandler<AllGuardedRoutesForUserReceivedEventArgs> AllGuardedRoutesForUserReceived;
    #endregion

    #region RidesBook Device Data Archivation operations

    //GetRidesBookDataAsync
    void GetRidesBookDataAsync(Guid extDeviceId, DateTime? extIntervalBegin, DateTime extIntervalEnd);
    /// <summary>
    /// The request method above takes a nullable interval begin but a required end. A handler must
    /// therefore cope with results for an interval that has no lower bound set.
    /// </summary>
    event EventHandler<GetRidesBookDataCompletedEventArgs> GetRidesBookDataCompleted;

    //GetRidesBookAvailableMonthsAsync
    void GetRidesBookAvailableMonthsAsync(Guid extDeviceId);
    /// <summary>
    /// Reports which months hold ride data for a device. Its result can be used to limit the
    /// intervals later passed to GetRidesBookDataAsync.
    /// </summary>
    event EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> GetRidesBookAvailableMonthsCompleted;

    #endregion RidesBook Device Data Archivation operations

    #region User CRUD operations
    /// <summary>
    /// Creates a user under the given parent user ID and sets the initial password in the same
    /// call. It is the only user CRUD call with a typed completion args class; delete, update and
    /// the password calls report through plain AsyncCompletedEventArgs.
    /// </summary>
    void AddUserAsync(Guid extParetnUserId, WebUser extUser, String extUserPassword);
    event EventHandler<AddUserCompletedEventArgs> AddUserCompleted;
    void DeleteUserAsync(Guid extUserId);
    event EventHandler<AsyncCompletedEventArgs> DeleteUserCompleted;
    /// <summary>
    /// Update takes the parent user ID along with the user object, so the server receives the
    /// placement in the hierarchy with every update.
    /// </summary>
    void UpdateUserAsync(Guid extParentUserID, WebUser extUser);
    event EventHandler<AsyncCompletedEventArgs> UpdateUserCompleted;
    /// <summary>
    /// ChangeUserPasswordAsync sends the old password with the new one. SetUserPasswordAsync below
    /// sends only the new value for a user ID.
    /// </summary>
    void ChangeUserPasswordAsync(Guid extUserId, String extOldPassword, String extNewPassword);
    event EventHandler<AsyncCompletedEventArgs> ChangeUserPasswordCompleted;
    void SetUserPasswordAsync(Guid extUserId, String extPassword);
    event EventHandler<AsyncCompletedEventArgs> SetUserPasswordCompleted;
    #endregion

    #region Driver CRUD operations
    /// <summary>
    /// GetAllDriversAsync and GetSubordinateDriversAsync take no arguments. They rely on the
    /// current login to decide scope and report through separate events.
    /// </summary>
    void GetAllDriversAsync();
    event EventHandler<GetAllDriversCompletedEventArgs> GetAllDriversCompleted;
    void GetSubordinateDriversAsync();
    event EventHandler<GetSubordinateDriversCompletedEventArgs> GetSubordinateDriversCompleted;
    void AddDriverAsync(RidesBookDriver extDriver);
    event EventHandler<AsyncCompletedEventArgs> AddDriverCompleted;
    /// <summary>
    /// Creates a driver from a name alone. No driver object is passed, unlike AddDriverAsync above.
    /// </summary>
    void AddDriverFictiousDriverCardIDAsync(string driverName);
    event EventHandler<AsyncCompletedEventArgs> AddDriverFictiousDriverCardIDCompleted;
    void UpdateDriverAsync(RidesBookDriver extDriver);
    event EventHandler<AsyncCompletedEventArgs> UpdateDriverCompleted;
    void DeleteDriverAsync(Guid extDriverID);
    event EventHandler<AsyncCompletedEventArgs> DeleteDriverCompleted;
    #endregion


    #region RidesBook Ride Detail Data operations

    /// <summary>
    /// Ride detail is requested by device and an exact begin/end pair. Both bounds are required
    /// here, unlike the nullable begin of GetRidesBookDataAsync.
    /// </summary>
    void GetRidesBookRideDetailDataAsync(Guid extDeviceId, DateTime extRideDataBegin, DateTime extRideDataEnd);
    event EventHandler<GetRidesBookRideDetailDataCompletedEventArgs> GetRidesBookRideDetailDataCompleted;

    #endregion RidesBook Ride Detail Data operations


    #region MICROSOFT EXCEL WORKBOOK V2003 EXPORT operations
    /// <summary>
    /// Every single-device export takes a format, a device, an interval and a caller-supplied
    /// Stream. The stream is the destination for the exported data, so the caller owns it and must
    /// keep it open until the matching Completed event fires.
    /// </summary>
    void ExportRidesAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<ExportRidesCompletedEventArgs> ExportRidesCompleted;

    /// <summary>
    /// This export has no device or interval arguments. Its scope is the current user and that
    /// user's subordinate users.
    /// </summary>
    void ExportDevicesPerUserAndSubordinatedUsersAsync(ExportFormat extRequestedFormat, Stream extExportedDataFile);
    event EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> ExportDevicesPerUserAndSubordinatedUsersCompleted;

    void ExportDaysAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<ExportDaysCompletedEventArgs> ExportDaysCompleted;

    void ExportMonthsAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<ExportMonthsCompletedEventArgs> ExportMonthsCompleted;

    /// <summary>
    /// Same shape as the other exports, plus a byte that selects which engine-counter input the
    /// report is built from.
    /// </summary>
    void ExportEngineCounterAsync(ExportFormat extRequestedFormat, Guid extDeviceId, byte extEngineCounterInput, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<ExportEngineCounterCompletedEventArgs> ExportEngineCounterCompleted;

    void ExportRidesThroughStateAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<ExportRidesThroughStateCompletedEventArgs> ExportRidesThroughStateCompleted;

    /// <summary>
    /// The two download calls raise no interface events. Completion and progress go to the
    /// OpenReadCompletedEventHandler and DownloadProgressChangedEventHandler from System.Net that
    /// are passed in, and data is written to the given stream.
    /// </summary>
    void DownloadExportedFileAsync(ExportFormat extRequestedFormat, String extFileName, OpenReadCompletedEventHandler extDownloadCompletedCallback, DownloadProgressChangedEventHandler extDownloadProgressCallback, Stream extExportedDataFile);
    /// <summary>
    /// Unlike DownloadExportedFileAsync, this call takes an explicit user ID and no ExportFormat.
    /// The file is identified by name and owner alone.
    /// </summary>
    void DownloadAutomaticallyExportedFileAsync(String extFileName, Guid extUserID, OpenReadCompletedEventHandler extDownloadCompletedCallback, DownloadProgressChangedEventHandler extDownloadProgressCallback, Stream extExportedDataFile);

    #endregion MICROSOFT EXCEL WORKBOOK V2003 EXPORT operations

    #region APPLICATION SERVICE Device operations

    /// <summary>
    /// Asks for a device's current position. The completion args show whether the request was sent;
    /// any position data may come back through the duplex events rather than this event.
    /// </summary>
    void SendDevicePositionRequestAsync(Guid extDeviceId);
    event EventHandler<SendDevicePositionRequestCompletedEventArgs> SendDevicePositionRequestCompleted;

    #endregion


    #region WatchedDeviceExtendedConfig operations
    /// <summary>
    /// Both overloads report through the single event below. The second overload also carries a
    /// caller-supplied object alongside the request.
    /// </summary>
    void GetDeviceExtendedConfigAsync_DirectServer(Guid extDeviceId);
    void GetDeviceExtendedConfigAsync_DirectServer(Guid extDeviceId, object userState);
    event EventHandler<GetDeviceExtendedConfigCompletedEventArgs> GetDeviceExtendedConfigCompleted_DirectServer;

    /// <summary>
    /// The DateTime argument is a version stamp. The request asks only for extended configs newer
    /// than it, so callers pass the stamp of the newest config they already hold.
    /// </summary>
    void GetNewerThanDeviceExtendedConfigAsync(DateTime extLastExtendeConfigDbVersion);
    event EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> GetNewerThanDeviceExtendedConfigCompleted;
    #endregion WatchedDeviceExtendedConfig operations

    #region Device configuration operations
    void UpdateDeviceExtendedConfigAsync(WatchedDeviceExtendedConfig extDeviceExtendedConfig); //!!! Výměna celého objektu je problém pokud by se v mezičase měnily položky na serveru z jiného zdroje!!!
    event EventHandler<AsyncCompletedEventArgs> UpdateDeviceExtendedConfigCompleted;

    /// <summary>
    /// Sets a single fuel-per-tick value for one device, in cubic centimetres as the parameter name
    /// states. It does not send a whole config object.
    /// </summary>
    void UpdateDeviceFuelVolumePerOneTickAsync(Guid extDeviceId, float extFuelVolumePerOneTickCm3);
    event EventHandler<AsyncCompletedEventArgs> UpdateDeviceFuelVolumePerOneTickCompleted;
    #endregion

    #region Mileage
    /// <summary>
    /// Both parameters are RidesBookDeviceMileage. The second one is the user state, so a caller
    /// can pass the same reading and recognise it again when the completion arrives.
    /// </summary>
    void ApplyManualMileageReadingAsync(RidesBookDeviceMileage extMileage, RidesBookDeviceMileage extUserState);
    event EventHandler<AsyncCompletedEventArgs> ApplyManualMileageReadingCompleted;
    void ReadDeviceMileagesAsync(Guid extDeviceID);
    event EventHandler<ReadDeviceMileagesCompletedEventArgs> ReadDeviceMileagesCompleted;
    /// <summary>
    /// Removes every mileage record of the device in one call. Nothing in the signature limits it
    /// to a range.
    /// </summary>
    void DeleteDeviceAllMileagesAsync(Guid extDeviceID);
    event EventHandler<AsyncCompletedEventArgs> DeleteDeviceAllMileagesCompleted;
    #endregion Mileage

    #region WebUser GUI operations
    /// <summary>
    /// Saves the GUI settings object as a whole. The completion carries no data back.
    /// </summary>
    void UpdateWEBUserGUISettingsAsync(WebGUISettings extGUISettings);
    event EventHandler<AsyncCompletedEventArgs> UpdateWEBUserGUISettingsCompleted;
    #endregion WebUser GUI operations


    #region DevicePermision operations
    /// <summary>
    /// Sends the validity flag together with the complete permission array for the device. The
    /// array therefore stands for the full set, not a change list.
    /// </summary>
    void UpdateDevicePermissionsAsync(Guid extDeviceId, bool extDevicePermissionsValid, DevicePermision[] extDevicePermissions);
    event EventHandler<AsyncCompletedEventArgs> UpdateDevicePermissionsCompleted;
    #endregion DevicePermision operations

    #region UpdateDeviceBasicConfigAsync
    /// <summary>
    /// All settings are passed positionally, and many neighbouring parameters share the types
    /// String or Boolean. Swapping two of them still compiles, so check the order against the
    /// parameter list whenever a call is changed. The call covers alarm SMS and email templates
    /// with two recipients each, user events 2–4, ride merging with its interval in seconds, speed
    /// limit in km/h, two fuel limits in litres per 100 km, and the registration number.
    /// </summary>
    void UpdateDeviceBasicConfigAsync(Guid extDeviceId, String extDescription, 
                                            Boolean extUserAlarmNotificationSMSEnabled, String extUserAlarmNotificationSMSTemplate, String extUserAlarmNotificationSMSTlfNumber1, String extUserAlarmNotificationSMSTlfNumber2, 
                                            Boolean extUserAlarmNotificationEmailEnabled, String extUserAlarmNotificationEmailSubjectTemplate, String extUserAlarmNotificationEmailBodyTemplate, String extUserAlarmNotificationEmail1, String extUserAlarmNotificationEmail2,
                                            Boolean extMergeRelatedRides, int extMergeRelatedRidesIntervalS,
                                            Boolean extUserEvent_2_NotificationSMSEnabled, String extUserEvent_2_NotificationSMSTemplate, String extUserEvent_2_NotificationSMSTlfNumber1, String extUserEvent_2_NotificationSMSTlfNumber2,
                                            Boolean extUserEvent_3_NotificationSMSEnabled, String extUserEvent_3_NotificationSMSTemplate, String extUserEvent_3_NotificationSMSTlfNumber1, String extUserEvent_3_NotificationSMSTlfNumber2,
                                            Boolean extUserEvent_4_NotificationSMSEnabled, String extUserEvent_4_NotificationSMSTemplate, String extUserEvent_4_NotificationSMSTlfNumber1, String extUserEvent_4_NotificationSMSTlfNumber2,
                                            Boolean extApplyManualMileageReadingForNewRides,
                                            Boolean extSpeedLimitNotificationEmailEnabled, int extSpeedLimitKmH, String extSpeedLimitNotificationEmailSubjectTemplate, String extSpeedLimitNotificationEmailBodyTemplate, String extSpeedLimitNotificationEmailAddress1, String extSpeedLimitNotificationEmailAddress2,
                                            Boolean extUserEvent_3_NotificationEmailEnabled, String extUserEvent_3_NotificationEmailSubjectTemplate, String extUserEvent_3_NotificationEmailBodyTemplate, String extUserEvent_3_NotificationEmailAddress1, String extUserEvent_3_NotificationEmailAddress2,
                                            Boolean extUserEvent_4_NotificationEmailEnabled, String extUserEvent_4_NotificationEmailSubjectTemplate, String extUserEvent_4_NotificationEmailBodyTemplate, String extUserEvent_4_NotificationEmailAddress1, String extUserEvent_4_NotificationEmailAddress2,
                                            double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km,
                                            String extRegNo);
    /// <summary>
    /// Reports only success or failure of the whole update. Nothing in the signature reports which
    /// settings were applied.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> UpdateDeviceBasicConfigCompleted;
    #endregion UpdateDeviceBasicConfigAsync

    #region Online Scheduling
    //GetAllReportedAppointmentsForCurrentUser
    void GetAllReportedAppointmentsForCurrentUserAsync();
    /// <summary>
    /// Reads every reported appointment of the logged-in user. No ID is passed, so the scope comes
    /// from the current login.
    /// </summary>
    event EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> GetAllReportedAppointmentsForCurrentUserCompleted;

    //GetReportedAppointment
    void GetReportedAppointmentAsync(Guid extAppointmentId);
    event EventHandler<GetReportedAppointmentCompletedEventArgs> GetReportedAppointmentCompleted;

    //CreateNewReportedAppointment
    void CreateNewReportedAppointmentAsync(ReportedAppointment extNewAppointment);
    /// <summary>
    /// Create, update and delete of appointments return nothing but status. After them, re-read
    /// through GetAllReportedAppointmentsForCurrentUserAsync if the local list must match the
    /// server.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> CreateNewReportedAppointmentCompleted;

    //UpdateReportedAppointment
    void UpdateReportedAppointmentAsync(ReportedAppointment extAppointment);
    event EventHandler<AsyncCompletedEventArgs> UpdateReportedAppointmentCompleted;

    //DeleteReportedAppointment
    void DeleteReportedAppointmentAsync(Guid extAppointmentId);
    event EventHandler<AsyncCompletedEventArgs> DeleteReportedAppointmentCompleted;
    #endregion


    #region WebUser
    //UpdateReportedAppointmentUserNoticeDateGMT
    void UpdateReportedAppointmentUserNoticeDateGMTAsync();
    /// <summary>
    /// This call and the notice-time calls that follow take no arguments. Each marks a per-user
    /// timestamp for the logged-in user, and the time is chosen on the server side.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> UpdateReportedAppointmentUserNoticeDateGMTCompleted;

    //UpdateNewFunctionUserNoticeTimeGMT
    void UpdateNewFunctionUserNoticeTimeGMTAsync();
    event EventHandler<AsyncCompletedEventArgs> UpdateNewFunctionUserNoticeTimeGMTCompleted;

    //UpdatUserHelpViewedLastTimeGMT
    void UpdatUserHelpViewedLastTimeGMTAsync();
    event EventHandler<AsyncCompletedEventArgs> UpdatUserHelpViewedLastTimeGMTCompleted;

    //ChangeNewsletterSettings
    void ChangeNewsletterSettingsAsync(Boolean extNewsletterActive, String extNewsletterEmail);
    /// <summary>
    /// Sends the active flag and the email address together, so turning the newsletter off still
    /// requires passing an email value.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> ChangeNewsletterSettingsCompleted;

    //PrepareRidesBookRideDetailDataOnExternalWEBasKML
    void PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(Guid extDeviceId, DateTime extRideDataBegin, DateTime extRideDataEnd);
    /// <summary>
    /// Takes the same device and interval arguments as GetRidesBookRideDetailDataAsync. Its
    /// completion args are typed, so this one returns data.
    /// </summary>
    event EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted;

    //UpdateDeviceEngineCounterCalibration_4ECInputs
    void UpdateDeviceEngineCounterCalibration_4ECInputsAsync(Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration);
    /// <summary>
    /// This variant calibrates four engine-counter inputs, numbered 2 to 5. The 5-input variant
    /// below adds counter 6, and each variant has its own completion event.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_4ECInputsCompleted;

    //UpdateDeviceEngineCounterCalibration_5ECInputs
    void UpdateDeviceEngineCounterCalibration_5ECInputsAsync(Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration);
    event EventHandler<AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_5ECInputsCompleted;

    //PostponeUserNewsletterSettingsReminder
    void PostponeUserNewsletterSettingsReminderAsync();
    event EventHandler<AsyncCompletedEventArgs> PostponeUserNewsletterSettingsReminderCompleted;

    //CancelUserNewsletterSettingsReminder
    void CancelUserNewsletterSettingsReminderAsync();
    event EventHandler<AsyncCompletedEventArgs> CancelUserNewsletterSettingsReminderCompleted;

    //Silverlight End User GUI servis - slGuiDoYouKnowAllFunctionsNoticeTimeGMT
    void UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync();
    event EventHandler<AsyncCompletedEventArgs> UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted;

    //UpdateUpdateDeviceFMS_CAN_FuelTankVolume
    void UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(Guid extDeviceId, int extFuelTankVolumeML);
    /// <summary>
    /// The tank volume is an int in millilitres. Convert litres before calling, for example 60 L
    /// becomes 60000.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted;
    #endregion

    #region NewWebNotification operations
    void SetNewWebNotificationNoticeConfirmationTimeGMTAsync();
    /// <summary>
    /// Takes no arguments. It confirms the web notification notice for the logged-in user.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> SetNewWebNotificationNoticeConfirmationTimeGMTCompleted;
    #endregion NewWebNotification operations

    #region Fuel and Fuel Tank operations
    //ReadRidesBookDeviceAccountingReceiptsAsync
    void ReadRidesBookDeviceAccountingReceiptsAsync(Guid extDeviceID);
    /// <summary>
    /// Receipts follow the same read/add/update/delete shape as the monthly tank rests below. Reads
    /// are per device ID, while deletes are per record ID.
    /// </summary>
    event EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> ReadRidesBookDeviceAccountingReceiptsCompleted;

    //AddRidesBookDeviceAccountingReceiptAsync
    void AddRidesBookDeviceAccountingReceiptAsync(RidesBookDeviceAccountingReceipt extReceipt);
    event EventHandler<AsyncCompletedEventArgs> AddRidesBookDeviceAccountingReceiptCompleted;

    //UpdateRidesBookDeviceAccountingReceiptAsync   
    void UpdateRidesBookDeviceAccountingReceiptAsync(RidesBookDeviceAccountingReceipt extReceipt);
    event EventHandler<AsyncCompletedEventArgs> UpdateRidesBookDeviceAccountingReceiptCompleted;

    //DeleteRidesBookDeviceAccountingReceiptAsync
    void DeleteRidesBookDeviceAccountingReceiptAsync(Guid extReceiptID);
    event EventHandler<AsyncCompletedEventArgs> DeleteRidesBookDeviceAccountingReceiptCompleted;

    //ReadRidesBookDeviceMonthlyFuelTankRestsAsync
    void ReadRidesBookDeviceMonthlyFuelTankRestsAsync(Guid extDeviceID);
    /// <summary>
    /// Reads all monthly fuel tank rest records of a device. Add and update send the whole record,
    /// and delete sends only its ID.
    /// </summary>
    event EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> ReadRidesBookDeviceMonthlyFuelTankRestsCompleted;

    //AddRidesBookDeviceMonthlyFuelTankRestAsync
    void AddRidesBookDeviceMonthlyFuelTankRestAsync(RidesBookDeviceMonthlyFuelTankRest extFuelTankRest);
    event EventHandler<AsyncCompletedEventArgs> AddRidesBookDeviceMonthlyFuelTankRestCompleted;

    //UpdateRidesBookDeviceMonthlyFuelTankRestAsync   
    void UpdateRidesBookDeviceMonthlyFuelTankRestAsync(RidesBookDeviceMonthlyFuelTankRest extFuelTankRest);
    event EventHandler<AsyncCompletedEventArgs> UpdateRidesBookDeviceMonthlyFuelTankRestCompleted;

    //DeleteRidesBookDeviceMonthlyFuelTankRestAsync
    void DeleteRidesBookDeviceMonthlyFuelTankRestAsync(Guid extFuelTankRestID);
    event EventHandler<AsyncCompletedEventArgs> DeleteRidesBookDeviceMonthlyFuelTankRestCompleted;
    #endregion Fuel and Fuel Tank operations

    #region RidesBook Rides Operations
    void SetRidesReasonAsync(Guid extDeviceId, Guid[] extRidesID, RidesBookRideReason extReason);
    /// <summary>
    /// Sets one reason for many rides of one device at once. Unlike SetRidesTypeAsync, it completes
    /// with typed args, so it returns a result.
    /// </summary>
    event EventHandler<SetRidesReasonCompletedEventArgs> SetRidesReasonCompleted; 
    #endregion RidesBook Rides Operations

    #region Rides Telemetry Report operations
    //GetCANTelemetricDataReport
    void GetCANTelemetricDataReportAsync(Guid extDeviceId, DateTime extReportDataBegin, DateTime extReportDataEnd);
    /// <summary>
    /// Builds the CAN telemetry report for a device over the given begin and end, and returns it in
    /// the completion args.
    /// </summary>
    event EventHandler<GetCANTelemetricDataReportCompletedEventArgs> GetCANTelemetricDataReportCompleted;
    #endregion Rides Telemetry Report operations

    #region Level Watched Device State Arch  operations
    //GetLevelWatchedDeviceStateArchivePaged
    void GetLevelWatchedDeviceStateArchivePagedAsync(Guid extDeviceId, DateTime extDataBegin, DateTime extDataEnd, Int32 extRequestedPageSize, Int32 extRequestedPageIndex, Object extUserObject);
    event EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> GetLevelWatchedDeviceStateArchivePagedCompleted;
    #endregion Level Watched Device State Arch operations


    #region Payment Card related operations
    //PreprocessPaymentCardData
    void PreprocessPaymentCardDataAsync(String extTransactionsFileName, PaymentCardType extCardType);
    /// <summary>
    /// Preprocessing names an uploaded transactions file and its card type. The resulting args can
    /// then guide which card IDs are passed to ImportPaymentCardDataAsync.
    /// </summary>
    event EventHandler<PreprocessPaymentCardDataCompletedEventArgs> PreprocessPaymentCardDataCompleted;

    //ImportPaymentCardData
    void ImportPaymentCardDataAsync(String extTransactionsFileName, PaymentCardType extCardType, Guid[] extCardIDsForImport);
    event EventHandler<ImportPaymentCardDataCompletedEventArgs> ImportPaymentCardDataCompleted;

    //AddPaymentCard
    void AddPaymentCardAsync(PaymentCard extNewCard);
    event EventHandler<AsyncCompletedEventArgs> AddPaymentCardCompleted;

    //UpdatePaymentCard
    void UpdatePaymentCardAsync(PaymentCard extCard);
    event EventHandler<AsyncCompletedEventArgs> UpdatePaymentCardCompleted;

    //DeletePaymentCard
    void DeletePaymentCardAsync(Guid extCardID);
    event EventHandler<AsyncCompletedEventArgs> DeletePaymentCardCompleted;

    //ReadAllPaymentCards
    void ReadAllPaymentCardsAsync();
    /// <summary>
    /// ReadAllPaymentCardsAsync takes no arguments. The cards returned depend on the current login.
    /// </summary>
    event EventHandler<ReadAllPaymentCardsCompletedEventArgs> ReadAllPaymentCardsCompleted;
    #endregion Payment Card related operations

    #region Level Watched Device State Archive  operations
    /// <summary>
    /// Each archive request carries its own request ID and an array of earlier request IDs to
    /// cancel. This lets a new query supersede queries still running, and the user state helps a
    /// handler match the reply to its request.
    /// </summary>
    void GetDeviceStatesArchiveAsync(Guid extDeviceId, DateTime extDataBegin, DateTime extDataEnd, Guid extRequestID, Guid[] extRequestIDsForCancel, Object extUserState);
    event EventHandler<GetDeviceStatesArchiveCompletedEventArgs> GetDeviceStatesArchiveCompleted;

    //GetRidesWithLazyData
    void GetRidesWithLazyDataAsync(Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd);
    /// <summary>
    /// Returns rides for a device and interval. Any deferred data on those rides is fetched through
    /// other calls.
    /// </summary>
    event EventHandler<GetRidesWithLazyDataCompletedEventArgs> GetRidesWithLazyDataCompleted;

    //GetDeviceStatesOfInProgressRide
    void GetDeviceStatesOfInProgressRideAsync(Guid extDeviceId);
    event EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs> GetDeviceStatesOfInProgressRideCompleted;

    /// <summary>
    /// Takes the same request-ID and cancel-list scheme as GetDeviceStatesArchiveAsync, but has no
    /// interval. The range is set by the base-station-leaving rule named in the method.
    /// </summary>
    void GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(Guid extDeviceID, Guid extRequestID, Guid[] extRequestIDsForCancel, Object extUserState);
    event EventHandler<GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs> GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted;

    /// <summary>
    /// This variant takes a single date instead of an interval, and uses the same request-ID,
    /// cancel-list and user-state arguments.
    /// </summary>
    void GetDeviceStatesArchiveByBaseStationForDateAsync(Guid extDeviceID, DateTime extDate, Guid extRequestID, Guid[] extRequestIDsForCancel, Object extUserState);
    event EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs> GetDeviceStatesArchiveByBaseStationForDateCompleted;
    #endregion Level Watched Device State Archive operations

    #region Bulk Report operations

    /// <summary>
    /// The bulk exports mirror the single-device exports, but take an array of device IDs. The
    /// results of all of them go into one caller-supplied stream.
    /// </summary>
    void BulkExportRidesAsync(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportRidesCompletedEventArgs> BulkExportRidesCompleted;

    void BulkExportDaysAsync(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportDaysCompletedEventArgs> BulkExportDaysCompleted;

    void BulkExportMonthsAsync(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportMonthsCompletedEventArgs> BulkExportMonthsCompleted;

    void BulkExportEngineCounterAsync(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, byte extEngineCounterInput, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportEngineCounterCompletedEventArgs> BulkExportEngineCounterCompleted;

    void BulkExportRidesThroughStateAsync(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportRidesThroughStateCompletedEventArgs> BulkExportRidesThroughStateCompleted;

    /// <summary>
    /// Per-user variant of the bulk ride export. Its arguments match BulkExportRidesAsync, and it
    /// completes through its own event.
    /// </summary>
    void BulkExportRidesPerUserAsync(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportRidesPerUserCompletedEventArgs> BulkExportRidesPerUserCompleted;

    #endregion Bulk Report operations

    #region AutomaticExportItem Operations
    /// <summary>
    /// Add, update and delete of automatic export items return only status. Read the list again
    /// through ReadAllAutomaticExportItemsAsync to see the server state.
    /// </summary>
    void AddAutomaticExportItemAsync(AutomaticExportItem extNewItem);
    event EventHandler<AsyncCompletedEventArgs> AddAutomaticExportItemCompleted;
   
    void UpdateAutomaticExportItemAsync(AutomaticExportItem extItem);
    event EventHandler<AsyncCompletedEventArgs> UpdateAutomaticExportItemCompleted;

    void DeleteAutomaticExportItemAsync(Guid extItemID);
    event EventHandler<AsyncCompletedEventArgs> DeleteAutomaticExportItemCompleted;

    void ReadAllAutomaticExportItemsAsync();
    event EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs> ReadAllAutomaticExportItemsCompleted;

    void GetAutomaticExportItemAsync(Guid extItemID);
    event EventHandler<GetAutomaticExportItemCompletedEventArgs> GetAutomaticExportItemCompleted;

    /// <summary>
    /// Lists the files already exported automatically. A name from this list, together with the
    /// user ID, is what DownloadAutomaticallyExportedFileAsync takes.
    /// </summary>
    void GetAutomaticallyExportedFilesInfoAsync();
    event EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs> GetAutomaticallyExportedFilesInfoCompleted;

    /// <summary>
    /// Unlike the other notice-time updates, this one takes the timestamp from the caller instead
    /// of using a no-argument call.
    /// </summary>
    void UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(DateTime extLastAutoExportedDataForDownloadReminderTimeGMT);
    event EventHandler<AsyncCompletedEventArgs> UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted;

    #endregion AutomaticExportItem Operations

    #region Ride operations
    /// <summary>
    /// Sets one ride type on many rides of a device. It reports only status, unlike
    /// SetRidesReasonAsync.
    /// </summary>
    void SetRidesTypeAsync(Guid extDeviceID, Guid[] extRidesID, RideType extRideType);
    event EventHandler<AsyncCompletedEventArgs> SetRidesTypeCompleted;
    #endregion Ride operations

    //ChangeCustomEmailSenderAddress
    void ChangeCustomEmailSenderAddressAsync(Guid extUserId, String extCustomEmailSenderAddress);
    /// <summary>
    /// Changes the sender address used for one user's emails. It takes the user ID explicitly
    /// instead of using the current login.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> ChangeCustomEmailSenderAddressCompleted;

    #region ixrazo24 private rest api
    /// <summary>
    /// Puts all listed vehicles into one file. There is no ExportFormat argument, so the output
    /// format is fixed by the server side.
    /// </summary>
    void BulkExportRidesAllVehiclesToOneFileAsync(Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd, Stream extExportedDataFile);
    event EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> BulkExportRidesAllVehiclesToOneFileCompleted;
    #endregion ixrazo24 private rest api

    #region RidesBook / Telemetry - Guarded Routes
    //ReadOwnedAndSharedRoutesAsync
    void ReadOwnedAndSharedRoutesAsync();
    /// <summary>
    /// Reads the routes the user owns together with the routes shared with the user.
    /// </summary>
    event EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs> ReadOwnedAndSharedRoutesCompleted;

    //CreateRoutesAndGetAllRoutesForUserAsync
    void CreateRoutesAndGetAllRoutesForUserAsync(GuardedRouteData[] extNewRoutes);
    /// <summary>
    /// Creates the given routes and, in the same round trip, returns every route of the user.
    /// Handlers can replace their local list from this result.
    /// </summary>
    event EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> CreateRoutesAndGetAllRoutesForUserCompleted;

    //ChangeDeviceRoutesConfigurationAsync
    void ChangeDeviceRoutesConfigurationAsync(Guid extDeviceID, GuardedRouteConfig extRoutesConfiguration);
    /// <summary>
    /// Sets the route configuration of one device. Only status comes back.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> ChangeDeviceRoutesConfigurationCompleted;

    //ReadRouteAsync
    void ReadRouteAsync(Guid extRouteID);
    event EventHandler<ReadRouteCompletedEventArgs> ReadRouteCompleted;

    //UpdateRouteAsync
    void UpdateRouteAsync(GuardedRouteData extRoute);
    /// <summary>
    /// Update and delete of a route have typed completion args, unlike most other update and delete
    /// calls in this interface.
    /// </summary>
    event EventHandler<UpdateRouteCompletedEventArgs> UpdateRouteCompleted;

    //DeleteRouteAsync
    void DeleteRouteAsync(Guid extRouteID);
    event EventHandler<DeleteRouteCompletedEventArgs> DeleteRouteCompleted;

    //CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync
    void CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(Guid extDeviceID, DateTime extArchiveDataBegin, DateTime extArchiveDataEnd, string extDescription);
    /// <summary>
    /// Builds a route from a device's recorded archive between the two times, gives it the
    /// description passed in, and then returns all routes of the user.
    /// </summary>
    event EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted;
    #endregion

    #region SMS Notification Limit
    //UpdateDeviceSMSNotificationLimitAsync
    void UpdateDeviceSMSNotificationLimitAsync(Guid extDeviceID, Int32 extDeviceSMSNotificationLimit);
    /// <summary>
    /// Sets the per-device SMS notification limit as an Int32. Only status comes back.
    /// </summary>
    event EventHandler<AsyncCompletedEventArgs> UpdateDeviceSMSNotificationLimitCompleted;

    //ReadAllSentSMSRecordsAsync
    void ReadAllSentSMSRecordsAsync(Guid extUserID);
    /// <summary>
    /// Reads the sent SMS records for the given user ID, which is passed explicitly.
    /// </summary>
    event EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> ReadAllSentSMSRecordsCompleted;

    #endregion SMS Notification Limit

    #region Custom Place Name Definitions
    void ReadCustomPlaceNameDefinitionsAsync();
    event EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> ReadCustomPlaceNameDefinitionsCompleted;

    /// <summary>
    /// The view-model container is passed along with the definition, so the completion handler can
    /// update the container that started the request.
    /// </summary>
    void CreateCustomPlaceNameDefinitionAsync(CustomPlaceNameDefinition extPlaceNameDefinition, CustomPlaceNameDefinitionViewModelContainer extPlaceNameDefinitionContainer); 
    event EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> CreateCustomPlaceNameDefinitionCompleted;

    void UpdateCustomPlaceNameDefinitionAsync(CustomPlaceNameDefinition extPlaceNameDefinition);
    event EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> UpdateCustomPlaceNameDefinitionCompleted;

    /// <summary>
    /// Delete also takes the container, while update does not; keep this in mind when wiring
    /// handlers.
    /// </summary>
    void DeleteCustomPlaceNameDefinitionAsync(Guid extPlaceNameDefinitionID, CustomPlaceNameDefinitionViewModelContainer extPlaceNameDefinitionContainer);
    event EventHandler<AsyncCompletedEventArgs> DeleteCustomPlaceNameDefinitionCompleted;

    /// <summary>
    /// Assigns one custom place-naming user ID to every device in the array in a single call.
    /// </summary>
    void SetCustomPlaceNamingUserIDForDevicesAsync(Guid extCustomPlaceNamingUserID, Guid[] extDevIDs);
    event EventHandler<AsyncCompletedEventArgs> SetCustomPlaceNamingUserIDForDevicesCompleted;
    #endregion Custom Place Name Definitions

    #region Duplex routines - Custom Place Name Definition
    /// <summary>
    /// Pushed events for place names, in the style of the duplex events above. Replaced carries a
    /// whole new set, while Changed and Deleted carry single items, so a local cache must handle
    /// all three.
    /// </summary>
    event EventHandler<CustomPlaceNameDefinitionsReplacedReceivedEventArgs> CustomPlaceNameDefinitionsReplacedReceived;
    event EventHandler<CustomPlaceNameDefinitionChangedReceivedEventArgs> CustomPlaceNameDefinitionChangedReceived;
    event EventHandler<CustomPlaceNameDefinitionDeletedReceivedEventArgs> CustomPlaceNameDefinitionDeletedReceived;
    #endregion Duplex routines - Custom Place Name Definition

    }
  }
