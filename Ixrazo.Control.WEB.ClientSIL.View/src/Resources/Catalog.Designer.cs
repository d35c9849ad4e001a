// Strongly typed access to Catalog.resx (the generated part of the resource file).
namespace Ixrazo.Control.WEB.ClientSIL.View.Resources {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Catalog {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Catalog() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog", typeof(Catalog).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ComnboBoxItem_RidesBookDriver_NullDriverName {
            get {
                return ResourceManager.GetString("ComnboBoxItem.RidesBookDriver.NullDriverName", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Friday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Friday", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Monday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Monday", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Saturday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Saturday", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Sunday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Sunday", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Thursday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Thursday", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Tuesday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Tuesday", resourceCulture);
            }
        }

        public static string Enum_DayOfWeek_Wednesday {
            get {
                return ResourceManager.GetString("Enum.DayOfWeek.Wednesday", resourceCulture);
            }
        }

        public static string Enum_DevicePermission_Device_Monitoring {
            get {
                return ResourceManager.GetString("Enum.DevicePermission.Device.Monitoring", resourceCulture);
            }
        }

        public static string Enum_DevicePermission_Device_RidesBook {
            get {
                return ResourceManager.GetString("Enum.DevicePermission.Device.RidesBook", resourceCulture);
            }
        }

        public static string Enum_DevicePermission_Device_WebSendPositionRequest {
            get {
                return ResourceManager.GetString("Enum.DevicePermission.Device.WebSendPositionRequest", resourceCulture);
            }
        }

        public static string Enum_DevicePermission_Device_Zones {
            get {
                return ResourceManager.GetString("Enum.DevicePermission.Device.Zones", resourceCulture);
            }
        }

        public static string Enum_ExportDataType_DAYS {
            get {
                return ResourceManager.GetString("Enum.ExportDataType.DAYS", resourceCulture);
            }
        }

        public static string Enum_ExportDataType_ENGINE_COUNTER {
            get {
                return ResourceManager.GetString("Enum.ExportDataType.ENGINE.COUNTER", resourceCulture);
            }
        }

        public static string Enum_ExportDataType_MONTHS {
            get {
                return ResourceManager.GetString("Enum.ExportDataType.MONTHS", resourceCulture);
            }
        }

        public static string Enum_ExportDataType_RIDES {
            get {
                return ResourceManager.GetString("Enum.ExportDataType.RIDES", resourceCulture);
            }
        }

        public static string Enum_ExportDataType_RIDES_THROUGH_STATE {
            get {
                return ResourceManager.GetString("Enum.ExportDataType.RIDES.THROUGH.STATE", resourceCulture);
            }
        }

        public static string Enum_PeriodicActionIntervalKind_DAILY {
            get {
                return ResourceManager.GetString("Enum.PeriodicActionIntervalKind.DAILY", resourceCulture);
            }
        }

        public static string Enum_PeriodicActionIntervalKind_MONTHLY {
            get {
                return ResourceManager.GetString("Enum.PeriodicActionIntervalKind.MONTHLY", resourceCulture);
            }
        }

        public static string Enum_PeriodicActionIntervalKind_WEEKLY {
            get {
                return ResourceManager.GetString("Enum.PeriodicActionIntervalKind.WEEKLY", resourceCulture);
            }
        }

        public static string Enum_ReceiptKind_ANOTHER {
            get {
                return ResourceManager.GetString("Enum.ReceiptKind.ANOTHER", resourceCulture);
            }
        }

        public static string Enum_ReceiptKind_DISCOUNT {
            get {
                return ResourceManager.GetString("Enum.ReceiptKind.DISCOUNT", resourceCulture);
            }
        }

        public static string Enum_ReceiptKind_FUEL {
            get {
                return ResourceManager.GetString("Enum.ReceiptKind.FUEL", resourceCulture);
            }
        }

        public static string Enum_ReceiptKind_GOODS {
            get {
                return ResourceManager.GetString("Enum.ReceiptKind.GOODS", resourceCulture);
            }
        }

        public static string Enum_ReceiptKind_SERVICE {
            get {
                return ResourceManager.GetString("Enum.ReceiptKind.SERVICE", resourceCulture);
            }
        }

        public static string Enum_RideType_BUSINESS {
            get {
                return ResourceManager.GetString("Enum.RideType.BUSINESS", resourceCulture);
            }
        }

        public static string Enum_RideType_PRIVATE {
            get {
                return ResourceManager.GetString("Enum.RideType.PRIVATE", resourceCulture);
            }
        }

        public static string Enum_RidesBookExportFormat_EXCEL_2007 {
            get {
                return ResourceManager.GetString("Enum.RidesBookExportFormat.EXCEL.2007", resourceCulture);
            }
        }

        public static string Enum_RidesBookExportFormat_PDF {
            get {
                return ResourceManager.GetString("Enum.RidesBookExportFormat.PDF", resourceCulture);
            }
        }

        public static string Enum_TrackItemEvent_EC_CHANGE {
            get {
                return ResourceManager.GetString("Enum.TrackItemEvent.EC.CHANGE", resourceCulture);
            }
        }

        public static string Enum_TrackItemEvent_LONG_STANDING_WITH_IGNITION {
            get {
                return ResourceManager.GetString("Enum.TrackItemEvent.LONG.STANDING.WITH.IGNITION", resourceCulture);
            }
        }

        public static string Enum_TrackItemEvent_NONE {
            get {
                return ResourceManager.GetString("Enum.TrackItemEvent.NONE", resourceCulture);
            }
        }

        public static string Enum_TrackItemEvent_RIDE_BEGIN_END {
            get {
                return ResourceManager.GetString("Enum.TrackItemEvent.RIDE.BEGIN.END", resourceCulture);
            }
        }

        public static string Enum_TrackItemEvent_RIDE_BEGIN_END_EC_CHANGE {
            get {
                return ResourceManager.GetString("Enum.TrackItemEvent.RIDE.BEGIN.END.EC.CHANGE", resourceCulture);
            }
        }

        public static string Enum_TrackItemEvent_RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION {
            get {
                return ResourceManager.GetString("Enum.TrackItemEvent.RIDE.BEGIN.END.LONG.STANDING.WITH.IGNITION", resourceCulture);
            }
        }

        public static string Enum_UserPermision_AETR {
            get {
                return ResourceManager.GetString("Enum.UserPermision.AETR", resourceCulture);
            }
        }

        public static string Enum_UserPermision_AssignDriverToRides {
            get {
                return ResourceManager.GetString("Enum.UserPermision.AssignDriverToRides", resourceCulture);
            }
        }

        public static string Enum_UserPermision_AutomaticExport {
            get {
                return ResourceManager.GetString("Enum.UserPermision.AutomaticExport", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ChangeRideType {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ChangeRideType", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ControlRoomSuperAdmin {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ControlRoomSuperAdmin", resourceCulture);
            }
        }

        public static string Enum_UserPermision_CustomEmailSenderAddress {
            get {
                return ResourceManager.GetString("Enum.UserPermision.CustomEmailSenderAddress", resourceCulture);
            }
        }

        public static string Enum_UserPermision_CustomPlaceNameDefinitionsManagement {
            get {
                return ResourceManager.GetString("Enum.UserPermision.CustomPlaceNameDefinitionsManagement", resourceCulture);
            }
        }

        public static string Enum_UserPermision_CustomPlaceNameDefinitionsShow {
            get {
                return ResourceManager.GetString("Enum.UserPermision.CustomPlaceNameDefinitionsShow", resourceCulture);
            }
        }

        public static string Enum_UserPermision_CustomizeShowDeviceInMap {
            get {
                return ResourceManager.GetString("Enum.UserPermision.CustomizeShowDeviceInMap", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DeviceConfigWebEdit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DeviceConfigWebEdit", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DeviceDrivingTimes {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DeviceDrivingTimes", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DeviceExtendedConfigEdit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DeviceExtendedConfigEdit", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DeviceLongTermCommunicationFailureNotification {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DeviceLongTermCommunicationFailureNotification", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DevicePermissionsEdit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DevicePermissionsEdit", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DeviceRegNoWebEdit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DeviceRegNoWebEdit", resourceCulture);
            }
        }

        public static string Enum_UserPermision_DeviceRoutesConfiguration {
            get {
                return ResourceManager.GetString("Enum.UserPermision.DeviceRoutesConfiguration", resourceCulture);
            }
        }

        public static string Enum_UserPermision_EditCustomMapPoints {
            get {
                return ResourceManager.GetString("Enum.UserPermision.EditCustomMapPoints", resourceCulture);
            }
        }

        public static string Enum_UserPermision_EditDeviceMileages {
            get {
                return ResourceManager.GetString("Enum.UserPermision.EditDeviceMileages", resourceCulture);
            }
        }

        public static string Enum_UserPermision_EventNotificationSMS {
            get {
                return ResourceManager.GetString("Enum.UserPermision.EventNotificationSMS", resourceCulture);
            }
        }

        public static string Enum_UserPermision_EventNotificationSMSLimitConfig {
            get {
                return ResourceManager.GetString("Enum.UserPermision.EventNotificationSMSLimitConfig", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ExpensesRegistration {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ExpensesRegistration", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ExportToGPX {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ExportToGPX", resourceCulture);
            }
        }

        public static string Enum_UserPermision_GarvovanRoutes {
            get {
                return ResourceManager.GetString("Enum.UserPermision.GarvovanRoutes", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ImportantEventListForTracesFromArchive {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ImportantEventListForTracesFromArchive", resourceCulture);
            }
        }

        public static string Enum_UserPermision_InfoFlagsOnTracesInMap {
            get {
                return ResourceManager.GetString("Enum.UserPermision.InfoFlagsOnTracesInMap", resourceCulture);
            }
        }

        public static string Enum_UserPermision_KvitaceEvent {
            get {
                return ResourceManager.GetString("Enum.UserPermision.KvitaceEvent", resourceCulture);
            }
        }

        public static string Enum_UserPermision_MarkUserAsBadPayer {
            get {
                return ResourceManager.GetString("Enum.UserPermision.MarkUserAsBadPayer", resourceCulture);
            }
        }

        public static string Enum_UserPermision_MarkUserAsCantChangeRidesBookColumnsSettings {
            get {
                return ResourceManager.GetString("Enum.UserPermision.MarkUserAsCantChangeRidesBookColumnsSettings", resourceCulture);
            }
        }

        public static string Enum_UserPermision_MarkUserAsDemo {
            get {
                return ResourceManager.GetString("Enum.UserPermision.MarkUserAsDemo", resourceCulture);
            }
        }

        public static string Enum_UserPermision_Monitoring {
            get {
                return ResourceManager.GetString("Enum.UserPermision.Monitoring", resourceCulture);
            }
        }

        public static string Enum_UserPermision_NewsletterRegistration {
            get {
                return ResourceManager.GetString("Enum.UserPermision.NewsletterRegistration", resourceCulture);
            }
        }

        public static string Enum_UserPermision_NoDriverIdNotification {
            get {
                return ResourceManager.GetString("Enum.UserPermision.NoDriverIdNotification", resourceCulture);
            }
        }

        public static string Enum_UserPermision_OutOfHomeCountryNotification {
            get {
                return ResourceManager.GetString("Enum.UserPermision.OutOfHomeCountryNotification", resourceCulture);
            }
        }

        public static string Enum_UserPermision_PagersHistory {
            get {
                return ResourceManager.GetString("Enum.UserPermision.PagersHistory", resourceCulture);
            }
        }

        public static string Enum_UserPermision_PaymentCardDataImport {
            get {
                return ResourceManager.GetString("Enum.UserPermision.PaymentCardDataImport", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ReportedAppointments {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ReportedAppointments", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RideBeginEndTelegramNotification {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RideBeginEndTelegramNotification", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RidesBook {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RidesBook", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RidesBookDriversEdit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RidesBookDriversEdit", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RidesBookRideColorByDate {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RidesBookRideColorByDate", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RidesThroughStateAndZones {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RidesThroughStateAndZones", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RoutesManagement {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RoutesManagement", resourceCulture);
            }
        }

        public static string Enum_UserPermision_RoutesUse {
            get {
                return ResourceManager.GetString("Enum.UserPermision.RoutesUse", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendAlarmEnd {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendAlarmEnd", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendChangeEURoaming {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendChangeEURoaming", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendChangeOutputs {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendChangeOutputs", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendChangePrimaryBordersCheck {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendChangePrimaryBordersCheck", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendChangeSendRidesBookData {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendChangeSendRidesBookData", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendChangeServiceMode {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendChangeServiceMode", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendChangeStandPlaceCheck {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendChangeStandPlaceCheck", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendPositionRequest {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendPositionRequest", resourceCulture);
            }
        }

        public static string Enum_UserPermision_SendSMSExternalSystemIntegrationWS {
            get {
                return ResourceManager.GetString("Enum.UserPermision.SendSMSExternalSystemIntegrationWS", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ShowAlarmStateOnWeb {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ShowAlarmStateOnWeb", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ShowCustomMapPoints {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ShowCustomMapPoints", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ShowRouteAlarmOnWeb {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ShowRouteAlarmOnWeb", resourceCulture);
            }
        }

        public static string Enum_UserPermision_ShowSubordinateUsersForDevice {
            get {
                return ResourceManager.GetString("Enum.UserPermision.ShowSubordinateUsersForDevice", resourceCulture);
            }
        }

        public static string Enum_UserPermision_TeltonikaBeaconManagement {
            get {
                return ResourceManager.GetString("Enum.UserPermision.TeltonikaBeaconManagement", resourceCulture);
            }
        }

        public static string Enum_UserPermision_TracesInMonitoringMapByBaseStations {
            get {
                return ResourceManager.GetString("Enum.UserPermision.TracesInMonitoringMapByBaseStations", resourceCulture);
            }
        }

        public static string Enum_UserPermision_TracesInMonitoringMapByRides {
            get {
                return ResourceManager.GetString("Enum.UserPermision.TracesInMonitoringMapByRides", resourceCulture);
            }
        }

        public static string Enum_UserPermision_WebMapDeviceInfoCANVisible {
            get {
                return ResourceManager.GetString("Enum.UserPermision.WebMapDeviceInfoCANVisible", resourceCulture);
            }
        }

        public static string Enum_UserPermision_WebSendPositionRequest {
            get {
                return ResourceManager.GetString("Enum.UserPermision.WebSendPositionRequest", resourceCulture);
            }
        }

        public static string Enum_UserPermision_WebUserEdit {
            get {
                return ResourceManager.GetString("Enum.UserPermision.WebUserEdit", resourceCulture);
            }
        }

        public static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }

        public static string GridColumn_MonitoringDevicesList_Description {
            get {
                return ResourceManager.GetString("GridColumn.MonitoringDevicesList.Description", resourceCulture);
            }
        }

        public static string GridColumn_MonitoringDevicesList_PlaceName {
            get {
                return ResourceManager.GetString("GridColumn.MonitoringDevicesList.PlaceName", resourceCulture);
            }
        }

        public static string GridColumn_MonitoringDevicesList_ModemID {
            get {
                return ResourceManager.GetString("GridColumn.MonitoringDevicesList.ModemID", resourceCulture);
            }
        }

        public static string TabItem_Header_Setting {
            get {
                return ResourceManager.GetString("TabItem.Header.Setting", resourceCulture);
            }
        }

        public static string TabItem_Header_Config_AutomaticExports {
            get {
                return ResourceManager.GetString("TabItem.Header.Config.AutomaticExports", resourceCulture);
            }
        }

        public static string GroupBox_Config_AutomaticExports_Downloads {
            get {
                return ResourceManager.GetString("GroupBox.Config.AutomaticExports.Downloads", resourceCulture);
            }
        }
    }
}
