namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Permission codes are stored as explicit byte values, so existing numbers must never be
  /// reordered or reused; new entries take the next free value, and the byte type caps the set at
  /// 255.
  /// </summary>
  public enum UserPermision : byte
  {
    /// <summary>
    /// Odeslat žádost o polohu
    /// </summary>
    SendPositionRequest = 0,
    /// <summary>
    /// Odeslat ukončení poplachu
    /// </summary>
    SendAlarmEnd = 1,
    /// <summary>
    /// Kvitace událostí
    /// </summary>
    KvitaceEvent = 2,
    /// <summary>
    /// Zobrazit knihu jízd
    /// </summary>
    RidesBook = 3,
    /// <summary>
    /// Editace web. uživatelů
    /// </summary>
    WebUserEdit = 4,
    /// <summary>
    /// Editace ridičů v knize jízd
    /// </summary>
    RidesBookDriversEdit = 5,
    /// <summary>
    /// Zobrazit detailní monitoring
    /// </summary>
    Monitoring = 6,
    /// <summary>
    /// Web.formulář - Odeslat žádost o polohu
    /// </summary>
    WebSendPositionRequest = 7,
    /// <summary>
    /// Editace rozšířené konfigurace "Ekologie"
    /// </summary>
    DeviceExtendedConfigEdit = 8,
    /// <summary>
    /// Editace konfigurace čtečky karet a rej.značky WEB
    /// </summary>
    DeviceConfigWebEdit = 9,

    /// <summary>
    /// Editace celkových ujetých km a pojezdu i v detailním výpisu
    /// </summary>
    EditDeviceMileages = 10,
    /// <summary>
    /// Označit uživatele jako dlužník
    /// </summary>
    MarkUserAsBadPayer = 11,
    /// <summary>
    /// Rezervace zadané ve WEB formu
    /// </summary>
    ReportedAppointments = 12,
    /// <summary>
    /// Záznam výdajů za PHM
    /// </summary>
    ExpensesRegistration = 13,
    /// <summary>
    /// Změna oprávnění u přiřazených zařízení
    /// </summary>
    DevicePermissionsEdit = 14,

    /// <summary>
    /// Výpis času v jízdě
    /// </summary>
    RidesThroughState = 15,

    /// <summary>
    /// Změna výstupů
    /// </summary>
    SendChangeOutputs = 16,

    /// <summary>
    /// Zobrazit CAN v mapé vlastnosti u zařízení
    /// </summary>
    WebMapDeviceInfoCANVisible = 17,
		/// <summary>
		/// Změna kontroly vjezdu
		/// </summary>
		SendChangePrimaryBordersCheck = 18,
		/// <summary>
		/// Povolení odeslat data pro knihu jízd
		/// </summary>
		SendChangeSendRidesBookData = 19,
		/// <summary>
		/// Změna service režimu
		/// </summary>
		SendChangeServiceMode = 20,
		/// <summary>
		/// Změna Eu roaming režimu
		/// </summary>
		SendChangeEURoaming = 21,
		/// <summary>
		/// Změna kontroly Stání
		/// </summary>
		SendChangeStandPlaceCheck = 22,
		/// <summary>
		/// Zobrazení stavu Alarmu na Webu
		/// </summary>
		ShowAlarmStateOnWeb = 23,
		/// <summary>
		/// Import platebních údajů karet
		/// </summary>
		PaymentCardDataImport = 24,
    /// <summary>
    /// Zobrazit trasy v Monitoringu v mapé podle sakutečně ujetých jízd
    /// </summary>
    TracesInMonitoringMapByRides = 25,
    /// <summary>
    /// Zobrazit trasy v Monitoringu v mapé podle sakutečně ujetých jízd
    /// </summary>
    TracesInMonitoringMapByBaseStations = 26,
    /// <summary>
    /// Zobrazit informační příznaky (begin, end, inputs, ignition a další) na tratích archivu v mapě
    /// </summary>
    InfoFlagsOnTracesInMap = 27,
    /// <summary>
    /// Zobrazit seznam událostí zadaných ostatním monitoringem na trasách v mapě archivu vozidla
    /// </summary>
    ImportantEventListForTracesFromArchive = 28,
		/// <summary>
		/// Flags the user account as a demo account.
		/// </summary>
		MarkUserAsDemo = 29,
		/// <summary>
		/// Allows automatic exports.
		/// </summary>
		AutomaticExport = 30,

		/// <summary>
		/// Allows changing the ride type of recorded rides.
		/// </summary>
		ChangeRideType = 31,
		/// <summary>
		/// Allows registering for the newsletter.
		/// </summary>
		NewsletterRegistration = 32,
		/// <summary>
		/// Zobrazit pod užvateli přiřazená vozidla
		/// </summary>
		ShowSubordinateUsersForDevice = 33,
		/// <summary>
		/// Allows a custom sender address for outgoing email.
		/// </summary>
		CustomEmailSenderAddress = 34,
		/// <summary>
		/// Allows customizing how a device is shown in the map.
		/// </summary>
		CustomizeShowDeviceInMap = 35,
		/// <summary>
		/// Allows coloring rides in the rides book by date.
		/// </summary>
		RidesBookRideColorByDate = 36,
		/// <summary>
		/// Allows managing routes, while RoutesUse only allows using them.
		/// </summary>
		RoutesManagement = 37,
		RoutesUse = 38,
		DeviceRoutesConfiguration = 39,
		ShowRouteAlarmOnWeb = 40,
		/// <summary>
		/// SMS event notifications, with their limit set separately by
		/// EventNotificationSMSLimitConfig.
		/// </summary>
		EventNotificationSMS = 41,
		EventNotificationSMSLimitConfig = 42,
		CustomPlaceNameDefinitionsManagement = 43,
		SchenkerRoutes = 44,
		DeviceRegNoWebEdit = 45,
		/// <summary>
		/// Sending SMS through the external system integration web service, whose monthly batch
		/// limit is changed by the next permission.
		/// </summary>
		SendSMSExternalSystemIntegrationWS = 46,
		ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit = 47,
		OutOfHomeCountryNotification = 48,
		DeviceDrivingTimes = 49,
		DeviceLongTermCommunicationFailureNotification = 50,
		ExportToGPX = 51,
		/// <summary>
		/// Marks the user as unable to change rides book column settings.
		/// </summary>
		MarkUserAsCantChangeRidesBookColumnsSettings = 52,
		AETR = 53,
		EditCustomMapPoints = 54,
		ShowCustomMapPoints = 55,
		/// <summary>
		/// Allows managing Teltonika beacons.
		/// </summary>
		TeltonikaBeaconManagement = 56,
		NoDriverIdNotification = 57,
		ControlRoomSuperAdmin = 58,
		CustomPlaceNameDefinitionsShow = 59,
		/// <summary>
		/// Ride begin and end notifications, matching the TelegramSubscriptionEvents values.
		/// </summary>
		RideBeginEndTelegramNotification = 60,
		PagersHistory = 61,
		/// <summary>
		/// Allows assigning drivers to rides.
		/// </summary>
		AssignDriverToRides = 62,
		// Names used by the newer code, numbered after the existing members.
		AddEditDelete = 65,
		AdministratePersistence = 67,
		AdministrateRAM = 68,
		AlarmMessages = 69,
		AllGeneralGraphs = 70,
		CanListenToVehicleLongAsCallTaker = 79,
		CanReadAllSentSMSRecords = 82,
		Chat = 86,
		CreateGuardedRoute = 87,
		DetailDataTracking = 88,
		DetailDataTrackingSecond = 89,
		DeviceAlarms = 90,
		DeviceAlarmsSummaryReport = 91,
		DeviceCounters = 92,
		DeviceCurrentConfiguration = 93,
		DeviceDateRangeReport = 94,
		DeviceEvents = 95,
		DeviceEventsSummaryReport = 96,
		DeviceInformation = 97,
		DeviceLastPositionDataExport = 98,
		DeviceLog = 99,
		DeviceMileages = 100,
		DeviceMovementReport = 101,
		DevicePersonalMessages = 102,
		DevicePositionRequest = 103,
		DeviceRemoteControlSMS = 104,
		DeviceRouteDataExport = 105,
		DeviceRoutes = 106,
		DeviceScheduledServerCommands = 107,
		DeviceSensorsSettings = 108,
		DeviceServerCommands = 109,
		DeviceServerCommandsLog = 110,
		DeviceSettlementSettings = 111,
		DeviceTechnicalInformation = 112,
		DeviceTechnicalInformationReport = 113,
		DeviceTrackingSMS = 114,
		DeviceTsm = 115,
		DsplaySatelite = 119,
		EditCurrentDevicePosition = 122,
		EditDeviceSettings = 123,
		EditUserVoltageLevelNotification = 124,
		GuardedRoutes = 128,
		ImagesList = 129,
		InterventionRouteManagement = 130,
		MonitoringMapGuardedRouteShow = 140,
		MonthlyFuelTankRests = 141,
		OpenReport = 143,
		OutOfRoute_Edit = 144,
		PermissionRequestGuardedRoutes = 145,
		ReadGuardedRoute = 149,
		RejestracjaPojazdu = 150,
		RemoveDeviceFromDB = 151,
		ReplaceCalculatedRidesAlgorithm = 152,
		RidesBookReportCanOperateOnCANSensorsData = 156,
		SelectDevice = 159,
		SelectPhotoSnapshot = 160,
		ShareRoutesForAll = 163,
		ShareRoutesToSelf = 164,
		ShowPowerAndSpeedBorder = 165,
		SuperAdmin = 167,
		TakePhotoSnapshot = 168,
		TracesByBaseStation = 169,
		TripsReport = 170,
		UpdateGuardedRoute = 175,
		VideoList = 178,
		ViewCurentDevicePosition = 180,
		ViewMonitoringReceivedMessages = 182,
		ViewRidesBook = 183,
		WEBUserCanAccessMileages = 184,
		ZmianaStatusuPojazdu = 186,
		// Other names the code uses for the members above.
		// The configuration's web users and drivers (list, add, edit, delete).
		CanCreateUser = WebUserEdit,
		CanWriteWebAccessUsers = WebUserEdit,
		UPO_USER_MANAGER = WebUserEdit,
		CanCreateDriver = RidesBookDriversEdit,
		CanListenToSpeakerMonitoring = RidesBookDriversEdit,
		UPO_DRIVER_MANAGER = RidesBookDriversEdit,
		// The monitoring tab (the rides book tab beside it reads RidesBook).
		Monitor = Monitoring,
		// The vehicle configuration: extended config, basic (web) config and its registration number, device
		// permissions, SMS notifications and their limit, custom place names.
		DevicesConfExtendedEdit = DeviceExtendedConfigEdit,
		DevicesConfWebEdit = DeviceConfigWebEdit,
		Limited_EditRegNo = DeviceRegNoWebEdit,
		CanEditUserPermissionsForDevice = DevicePermissionsEdit,
		UPO_CFG_EDIT_ETELOC50_SMS_NOTIFICATION_SETTINGS = EventNotificationSMS,
		UPO_CFG_EDIT_DEVICE_SMS_NOTIFICATION_LIMIT_SETTINGS = EventNotificationSMSLimitConfig,
		SpatialPositionsDefinition = CustomPlaceNameDefinitionsManagement,
		// The rides book: mileage edits, fuel receipts and tank rests, rides through states, ride type,
		// payment card import and the cards it uses.
		ManageRidesBook = EditDeviceMileages,
		ReadAccountingReceipts = ExpensesRegistration,
		RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties = ExpensesRegistration,
		RidesThroughStateView = RidesThroughState,
		VehicleRidesThroughStateStatistic = RidesThroughState,
		DevicesToDo = RidesThroughState,
		SetRideType = ChangeRideType,
		RideBookManagement = ChangeRideType,
		WebUserImport = PaymentCardDataImport,
		AccessControl_View_Save_Edit_Build = PaymentCardDataImport,
		// The user-edit dialog's bad-payer flag; the SMS a user sends (their records carry the price that dialog sets).
		CanMarkUserAsBadPayer = MarkUserAsBadPayer,
		CanSendSMS = SendSMSExternalSystemIntegrationWS,
		// Reported appointments: loading, showing and writing them; automatic exports: the tab and its settings.
		ReportAppointments = ReportedAppointments,
		CanManageRidesReporting = ReportedAppointments,
		CanWriteAppointmensForDrivers = ReportedAppointments,
		AutoDataExport = AutomaticExport,
		CanCreateFileAutoexportForOwnDevice = AutomaticExport,
		// The newsletter dialog and the newsletter reminder; the custom e-mail sender address.
		Newsletters = NewsletterRegistration,
		SendEmails = NewsletterRegistration,
		AdjustCustomEmailSenderAddress = CustomEmailSenderAddress,
		// The maps: alarm state and out-of-route alarm (vehicle icon, legend), CAN in the vehicle's detail,
		// the trace mode, the info flags the track item factory adds (extAddInfoFlagsToMap) and their legend
		// texts, the archive map's event list, the vehicles chosen for the map, a vehicle's users and route settings.
		VIEW_UNITS_ALARMS = ShowAlarmStateOnWeb,
		RIDE_ALARM_MONITORING = ShowAlarmStateOnWeb,
		SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM = ShowRouteAlarmOnWeb,
		eObjectDetailsRead_CAN = WebMapDeviceInfoCANVisible,
		MONITORING_MAP_TRACES_BY_RIDE = TracesInMonitoringMapByRides,
		MonitoringMapByRideTraceShow = TracesInMonitoringMapByRides,
		MONITORING_MAP_TRACES_BY_BASE_STATION = TracesInMonitoringMapByBaseStations,
		MonitoringMapByBaseStationTraceShow = TracesInMonitoringMapByBaseStations,
		EditCSAndAdjustments = InfoFlagsOnTracesInMap,
		ViewDebugInfo = InfoFlagsOnTracesInMap,
		AcuTrackComputerEvents = InfoFlagsOnTracesInMap,
		RIDE_EC_MONITORING = InfoFlagsOnTracesInMap,
		ViewCARecords = ImportantEventListForTracesFromArchive,
		MonitoringMapDeviceShow = CustomizeShowDeviceInMap,
		CanFilterDeviceVisibilityOnWeb = CustomizeShowDeviceInMap,
		FirstLevelUsersForDeviceShow = ShowSubordinateUsersForDevice,
		MonitoringMapDeviceSettingsChange = DeviceRoutesConfiguration,
		GuardedRouteSettings = DeviceRoutesConfiguration,
		GuardedRouteGarvovan = SchenkerRoutes,
		// Adding, editing and deleting guarded routes, and the routes editor.
		EDIT_ROUTE = RoutesManagement,
		CanEditOwnRoutes = RoutesManagement,

  }
}
