/*
 * Holds permission names as string constants, each value spelled exactly like its field name. The
 * class is sealed and has only a private constructor, so it cannot be instantiated or derived from
 * and serves purely as a holder for the constants.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public sealed class UserPermisionString
    {
        /// <summary>
        /// Private, so no instance can be created from outside. Every member is a const reached
        /// through the type name.
        /// </summary>
        private UserPermisionString()
        {
        }

        /// <summary>
        /// Because these are const, each value is copied into referencing assemblies at compile
        /// time. A changed literal therefore takes effect in those assemblies only after they are
        /// rebuilt.
        /// </summary>
        public const string SendPositionRequest = "SendPositionRequest";
        public const string SendAlarmEnd = "SendAlarmEnd";
        public const string KvitaceEvent = "KvitaceEvent";
        public const string RidesBook = "RidesBook";
        public const string WebUserEdit = "WebUserEdit";
        public const string RidesBookDriversEdit = "RidesBookDriversEdit";
        public const string Monitoring = "Monitoring";
        public const string WebSendPositionRequest = "WebSendPositionRequest";
        public const string DeviceExtendedConfigEdit = "DeviceExtendedConfigEdit";
        public const string DeviceConfigWebEdit = "DeviceConfigWebEdit";
        public const string EditDeviceMileages = "EditDeviceMileages";
        public const string MarkUserAsBadPayer = "MarkUserAsBadPayer";
        public const string ReportedAppointments = "ReportedAppointments";
        public const string ExpensesRegistration = "ExpensesRegistration";
        public const string DevicePermissionsEdit = "DevicePermissionsEdit";
        public const string RidesThroughState = "RidesThroughState";
        /// <summary>
        /// This constant and the next five all start with SendChange followed by the setting name.
        /// </summary>
        public const string SendChangeOutputs = "SendChangeOutputs";
        public const string WebMapDeviceInfoCANVisible = "WebMapDeviceInfoCANVisible";
        public const string SendChangePrimaryBordersCheck = "SendChangePrimaryBordersCheck";
        public const string SendChangeSendRidesBookData = "SendChangeSendRidesBookData";
        public const string SendChangeServiceMode = "SendChangeServiceMode";
        public const string SendChangeEURoaming = "SendChangeEURoaming";
        public const string SendChangeStandPlaceCheck = "SendChangeStandPlaceCheck";
        public const string ShowAlarmStateOnWeb = "ShowAlarmStateOnWeb";
        public const string PaymentCardDataImport = "PaymentCardDataImport";
        /// <summary>
        /// This constant and the next one share the TracesInMonitoringMapBy prefix. As plain
        /// strings they are still distinct values with no link beyond their text.
        /// </summary>
        public const string TracesInMonitoringMapByRides = "TracesInMonitoringMapByRides";
        public const string TracesInMonitoringMapByBaseStations = "TracesInMonitoringMapByBaseStations";
        public const string InfoFlagsOnTracesInMap = "InfoFlagsOnTracesInMap";
        public const string ImportantEventListForTracesFromArchive = "ImportantEventListForTracesFromArchive";
        public const string MarkUserAsDemo = "MarkUserAsDemo";
        public const string AutomaticExport = "AutomaticExport";
        public const string ChangeRideType = "ChangeRideType";
        public const string NewsletterRegistration = "NewsletterRegistration";
        public const string ShowSubordinateUsersForDevice = "ShowSubordinateUsersForDevice";
        public const string CustomEmailSenderAddress = "CustomEmailSenderAddress";
        public const string CustomizeShowDeviceInMap = "CustomizeShowDeviceInMap";
        public const string RidesBookRideColorByDate = "RidesBookRideColorByDate";
        /// <summary>
        /// RoutesManagement and RoutesUse are separate values. Holding one says nothing about the
        /// other unless code checks both.
        /// </summary>
        public const string RoutesManagement = "RoutesManagement";
        public const string RoutesUse = "RoutesUse";
        public const string DeviceRoutesConfiguration = "DeviceRoutesConfiguration";
        public const string ShowRouteAlarmOnWeb = "ShowRouteAlarmOnWeb";
        public const string EventNotificationSMS = "EventNotificationSMS";
        public const string EventNotificationSMSLimitConfig = "EventNotificationSMSLimitConfig";
        public const string CustomPlaceNameDefinitionsManagement = "CustomPlaceNameDefinitionsManagement";
        public const string GarvovanRoutes = "GarvovanRoutes";
        public const string DeviceRegNoWebEdit = "DeviceRegNoWebEdit";
        public const string SendSMSExternalSystemIntegrationWS = "SendSMSExternalSystemIntegrationWS";
        /// <summary>
        /// The lowercase "monthly" inside this value is part of the string. An ordinal comparison
        /// would not match a differently cased spelling.
        /// </summary>
        public const string ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit = "ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit";
        public const string OutOfHomeCountryNotification = "OutOfHomeCountryNotification";
        public const string DeviceDrivingTimes = "DeviceDrivingTimes";
        public const string DeviceLongTermCommunicationFailureNotification = "DeviceLongTermCommunicationFailureNotification";
        public const string ExportToGPX = "ExportToGPX";
        public const string MarkUserAsCantChangeRidesBookColumnsSettings = "MarkUserAsCantChangeRidesBookColumnsSettings";
        /// <summary>
        /// A short all-capital value that still matches its field name exactly, like every other
        /// entry.
        /// </summary>
        public const string AETR = "AETR";
        public const string EditCustomMapPoints = "EditCustomMapPoints";
        public const string ShowCustomMapPoints = "ShowCustomMapPoints";
        public const string TeltonikaBeaconManagement = "TeltonikaBeaconManagement";
        public const string NoDriverIdNotification = "NoDriverIdNotification";
        public const string ControlRoomSuperAdmin = "ControlRoomSuperAdmin";
        public const string CustomPlaceNameDefinitionsShow = "CustomPlaceNameDefinitionsShow";
        public const string RideBeginEndTelegramNotification = "RideBeginEndTelegramNotification";
        public const string PagersHistory = "PagersHistory";
        /// <summary>
        /// Every value in this class equals its field name, so a new entry keeps the pattern by
        /// using its own name as its value.
        /// </summary>
        public const string AssignDriverToRides = "AssignDriverToRides";
    }
}
