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
		AccessControl_View_Save_Edit_Build = 63,
		AcuTrackComputerEvents = 64,
		AddEditDelete = 65,
		AdjustCustomEmailSenderAddress = 66,
		AdministratePersistence = 67,
		AdministrateRAM = 68,
		AlarmMessages = 69,
		AllGeneralGraphs = 70,
		AutoDataExport = 71,
		CanCreateDriver = 72,
		CanCreateFileAutoexportForOwnDevice = 73,
		CanCreateUser = 74,
		CanEditOwnRoutes = 75,
		CanEditUserPermissionsForDevice = 76,
		CanFilterDeviceVisibilityOnWeb = 77,
		CanListenToSpeakerMonitoring = 78,
		CanListenToVehicleLongAsCallTaker = 79,
		CanManageRidesReporting = 80,
		CanMarkUserAsBadPayer = 81,
		CanReadAllSentSMSRecords = 82,
		CanSendSMS = 83,
		CanWriteAppointmensForDrivers = 84,
		CanWriteWebAccessUsers = 85,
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
		DevicesConfExtendedEdit = 116,
		DevicesConfWebEdit = 117,
		DevicesToDo = 118,
		DsplaySatelite = 119,
		EDIT_ROUTE = 120,
		EditCSAndAdjustments = 121,
		EditCurrentDevicePosition = 122,
		EditDeviceSettings = 123,
		EditUserVoltageLevelNotification = 124,
		FirstLevelUsersForDeviceShow = 125,
		GuardedRouteGarvovan = 126,
		GuardedRouteSettings = 127,
		GuardedRoutes = 128,
		ImagesList = 129,
		InterventionRouteManagement = 130,
		Limited_EditRegNo = 131,
		MONITORING_MAP_TRACES_BY_BASE_STATION = 132,
		MONITORING_MAP_TRACES_BY_RIDE = 133,
		ManageRidesBook = 134,
		Monitor = 135,
		MonitoringMapByBaseStationTraceShow = 136,
		MonitoringMapByRideTraceShow = 137,
		MonitoringMapDeviceSettingsChange = 138,
		MonitoringMapDeviceShow = 139,
		MonitoringMapGuardedRouteShow = 140,
		MonthlyFuelTankRests = 141,
		Newsletters = 142,
		OpenReport = 143,
		OutOfRoute_Edit = 144,
		PermissionRequestGuardedRoutes = 145,
		RIDE_ALARM_MONITORING = 146,
		RIDE_EC_MONITORING = 147,
		ReadAccountingReceipts = 148,
		ReadGuardedRoute = 149,
		RejestracjaPojazdu = 150,
		RemoveDeviceFromDB = 151,
		ReplaceCalculatedRidesAlgorithm = 152,
		ReportAppointments = 153,
		RideBookManagement = 154,
		RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties = 155,
		RidesBookReportCanOperateOnCANSensorsData = 156,
		RidesThroughStateView = 157,
		SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM = 158,
		SelectDevice = 159,
		SelectPhotoSnapshot = 160,
		SendEmails = 161,
		SetRideType = 162,
		ShareRoutesForAll = 163,
		ShareRoutesToSelf = 164,
		ShowPowerAndSpeedBorder = 165,
		SpatialPositionsDefinition = 166,
		SuperAdmin = 167,
		TakePhotoSnapshot = 168,
		TracesByBaseStation = 169,
		TripsReport = 170,
		UPO_CFG_EDIT_DEVICE_SMS_NOTIFICATION_LIMIT_SETTINGS = 171,
		UPO_CFG_EDIT_ETELOC50_SMS_NOTIFICATION_SETTINGS = 172,
		UPO_DRIVER_MANAGER = 173,
		UPO_USER_MANAGER = 174,
		UpdateGuardedRoute = 175,
		VIEW_UNITS_ALARMS = 176,
		VehicleRidesThroughStateStatistic = 177,
		VideoList = 178,
		ViewCARecords = 179,
		ViewCurentDevicePosition = 180,
		ViewDebugInfo = 181,
		ViewMonitoringReceivedMessages = 182,
		ViewRidesBook = 183,
		WEBUserCanAccessMileages = 184,
		WebUserImport = 185,
		ZmianaStatusuPojazdu = 186,
		eObjectDetailsRead_CAN = 187,

  }
}
