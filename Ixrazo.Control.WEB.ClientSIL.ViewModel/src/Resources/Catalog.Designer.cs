namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources {
    using System;
    
    
    	/// <summary>
    	///   Třída pro vyhledávání lokalizovaných řetězců atd.
    	/// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Catalog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Catalog() {
        }
        /// <summary>
        ///   Vrací instanci ResourceManager pro tuto třídu, která je v mezipaměti.
        /// </summary>
        	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog", typeof(Catalog).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   Je pro všechny vyhledání zdrojů přepsána aktuální možnost CurrentUICulture vlastností
        ///   vyhledání aktuálního threadu.
        /// </summary>
        	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string About_IxrazoCopyright {
            get {
                return ResourceManager.GetString("About.IxrazoCopyright", resourceCulture);
            }
        }
        
        public static string About_IxrazoDescription {
            get {
                return ResourceManager.GetString("About.IxrazoDescription", resourceCulture);
            }
        }
        
        public static string About_CytedorCopyright {
            get {
                return ResourceManager.GetString("About.CytedorCopyright", resourceCulture);
            }
        }
        
        public static string About_SyvaNiascription {
            get {
                return ResourceManager.GetString("About.SyvaNiascription", resourceCulture);
            }
        }
        
        public static string Border_Workspace_DoYouKnowAllFunctions {
            get {
                return ResourceManager.GetString("Border.Workspace.DoYouKnowAllFunctions", resourceCulture);
            }
        }
        
        public static string Border_Workspace_NewFunctionWarning {
            get {
                return ResourceManager.GetString("Border.Workspace.NewFunctionWarning", resourceCulture);
            }
        }
        
        public static string BusyIndicator_AccessGenerallyDisabled_UserIsBadPayer {
            get {
                return ResourceManager.GetString("BusyIndicator.AccessGenerallyDisabled.UserIsBadPayer", resourceCulture);
            }
        }
        
        public static string BusyIndicator_DeletingPaymentCard {
            get {
                return ResourceManager.GetString("BusyIndicator.DeletingPaymentCard", resourceCulture);
            }
        }
        
        public static string BusyIndicator_DownloadingData {
            get {
                return ResourceManager.GetString("BusyIndicator.DownloadingData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_EditDeviceSettingsViewModel_LoadingRoutesData {
            get {
                return ResourceManager.GetString("BusyIndicator.EditDeviceSettingsViewModel.LoadingRoutesData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_ExportingRidesBookData {
            get {
                return ResourceManager.GetString("BusyIndicator.ExportingRidesBookData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_ImportingPaymentCardsData {
            get {
                return ResourceManager.GetString("BusyIndicator.ImportingPaymentCardsData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_LoadingAccountingReceiptsData {
            get {
                return ResourceManager.GetString("BusyIndicator.LoadingAccountingReceiptsData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_LoadingCANTelemetricDataReport {
            get {
                return ResourceManager.GetString("BusyIndicator.LoadingCANTelemetricDataReport", resourceCulture);
            }
        }
        
        public static string BusyIndicator_LoadingDeviceMileagesData {
            get {
                return ResourceManager.GetString("BusyIndicator.LoadingDeviceMileagesData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_LoadingEngineRPMLimitExceededListData {
            get {
                return ResourceManager.GetString("BusyIndicator.LoadingEngineRPMLimitExceededListData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_LoadingMonthlyFuelTankRestsData {
            get {
                return ResourceManager.GetString("BusyIndicator.LoadingMonthlyFuelTankRestsData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_LoadingRidesBookData {
            get {
                return ResourceManager.GetString("BusyIndicator.LoadingRidesBookData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_Monitoring_ReadingUsers {
            get {
                return ResourceManager.GetString("BusyIndicator.Monitoring.ReadingUsers", resourceCulture);
            }
        }
        
        public static string BusyIndicator_PreprocessingPaymentCardsData {
            get {
                return ResourceManager.GetString("BusyIndicator.PreprocessingPaymentCardsData", resourceCulture);
            }
        }
        
        public static string BusyIndicator_ProcessingAccountingReceipt {
            get {
                return ResourceManager.GetString("BusyIndicator.ProcessingAccountingReceipt", resourceCulture);
            }
        }
        
        public static string BusyIndicator_ProcessingDeviceMileage {
            get {
                return ResourceManager.GetString("BusyIndicator.ProcessingDeviceMileage", resourceCulture);
            }
        }
        
        public static string BusyIndicator_ProcessingMonthlyFuelTankRest {
            get {
                return ResourceManager.GetString("BusyIndicator.ProcessingMonthlyFuelTankRest", resourceCulture);
            }
        }
        
        public static string BusyIndicator_ReadingPaymentCards {
            get {
                return ResourceManager.GetString("BusyIndicator.ReadingPaymentCards", resourceCulture);
            }
        }
        
        public static string BusyIndicator_RidesBook_InitialDataLoading {
            get {
                return ResourceManager.GetString("BusyIndicator.RidesBook.InitialDataLoading", resourceCulture);
            }
        }
        
        public static string BusyIndicator_RidesBook_PreparingDataForDisplayInMap {
            get {
                return ResourceManager.GetString("BusyIndicator.RidesBook.PreparingDataForDisplayInMap", resourceCulture);
            }
        }
        
        public static string BusyIndicator_SavingPaymentCard {
            get {
                return ResourceManager.GetString("BusyIndicator.SavingPaymentCard", resourceCulture);
            }
        }
        
        public static string BusyIndicator_UpdatingWebUserGUISettings {
            get {
                return ResourceManager.GetString("BusyIndicator.UpdatingWebUserGUISettings", resourceCulture);
            }
        }
        
        public static string BusyIndicator_UploadingData {
            get {
                return ResourceManager.GetString("BusyIndicator.UploadingData", resourceCulture);
            }
        }
        
        public static string Button_OpenRidesBook {
            get {
                return ResourceManager.GetString("Button.OpenRidesBook", resourceCulture);
            }
        }
        
        public static string Button_SelectVehicle {
            get {
                return ResourceManager.GetString("Button.SelectVehicle", resourceCulture);
            }
        }
        
        public static string Caption_AddDriver {
            get {
                return ResourceManager.GetString("Caption.AddDriver", resourceCulture);
            }
        }
        
        public static string Caption_AddNewAutoExportSetting {
            get {
                return ResourceManager.GetString("Caption.AddNewAutoExportSetting", resourceCulture);
            }
        }
        
        public static string Caption_AddNewReportedAppointment {
            get {
                return ResourceManager.GetString("Caption.AddNewReportedAppointment", resourceCulture);
            }
        }
        
        public static string Caption_AddPaymentCard {
            get {
                return ResourceManager.GetString("Caption.AddPaymentCard", resourceCulture);
            }
        }
        
        public static string Caption_AddWebUser {
            get {
                return ResourceManager.GetString("Caption.AddWebUser", resourceCulture);
            }
        }
        
        public static string Caption_CAN_HIST_AcceleratorPedal {
            get {
                return ResourceManager.GetString("Caption.CAN_HIST_AcceleratorPedal", resourceCulture);
            }
        }
        
        public static string Caption_CAN_HIST_BrakePedal {
            get {
                return ResourceManager.GetString("Caption.CAN_HIST_BrakePedal", resourceCulture);
            }
        }
        
        public static string Caption_CAN_HIST_DecelerationMS_2 {
            get {
                return ResourceManager.GetString("Caption.CAN_HIST_DecelerationMS_2", resourceCulture);
            }
        }
        
        public static string Caption_CAN_HIST_RPMwithLoad {
            get {
                return ResourceManager.GetString("Caption.CAN_HIST_RPMwithLoad", resourceCulture);
            }
        }
        
        public static string Caption_CAN_HIST_Speed {
            get {
                return ResourceManager.GetString("Caption.CAN_HIST_Speed", resourceCulture);
            }
        }
        
        public static string Caption_ChangePassword {
            get {
                return ResourceManager.GetString("Caption.ChangePassword", resourceCulture);
            }
        }
        
        public static string Caption_CreateGuardedRouteFromArchiveData {
            get {
                return ResourceManager.GetString("Caption.CreateGuardedRouteFromArchiveData", resourceCulture);
            }
        }
        
        public static string Caption_EditAutoExportSetting {
            get {
                return ResourceManager.GetString("Caption.EditAutoExportSetting", resourceCulture);
            }
        }
        
        public static string Caption_EditDeviceEngineCounterCalibration {
            get {
                return ResourceManager.GetString("Caption.EditDeviceEngineCounterCalibration", resourceCulture);
            }
        }
        
        public static string Caption_EditDeviceFuelAccountingReceipt {
            get {
                return ResourceManager.GetString("Caption.EditDeviceFuelAccountingReceipt", resourceCulture);
            }
        }
        
        public static string Caption_EditDeviceMileage {
            get {
                return ResourceManager.GetString("Caption.EditDeviceMileage", resourceCulture);
            }
        }
        
        public static string Caption_EditDeviceMonthlyFuelTankRest {
            get {
                return ResourceManager.GetString("Caption.EditDeviceMonthlyFuelTankRest", resourceCulture);
            }
        }
        
        public static string Caption_EditDevicePermissions {
            get {
                return ResourceManager.GetString("Caption.EditDevicePermissions", resourceCulture);
            }
        }
        
        public static string Caption_EditDriver {
            get {
                return ResourceManager.GetString("Caption.EditDriver", resourceCulture);
            }
        }
        
        public static string Caption_EditExistingRoute {
            get {
                return ResourceManager.GetString("Caption.EditExistingRoute", resourceCulture);
            }
        }
        
        public static string Caption_EditNewRoute {
            get {
                return ResourceManager.GetString("Caption.EditNewRoute", resourceCulture);
            }
        }
        
        public static string Caption_EditPaymentCard {
            get {
                return ResourceManager.GetString("Caption.EditPaymentCard", resourceCulture);
            }
        }
        
        public static string Caption_EditReportedAppointment {
            get {
                return ResourceManager.GetString("Caption.EditReportedAppointment", resourceCulture);
            }
        }
        
        public static string Caption_EditWebUser {
            get {
                return ResourceManager.GetString("Caption.EditWebUser", resourceCulture);
            }
        }
        
        public static string Caption_MainWindow_DEFAULT {
            get {
                return ResourceManager.GetString("Caption.MainWindow.DEFAULT", resourceCulture);
            }
        }
        
        public static string Caption_MainWindow_CYTEDORCS {
            get {
                return ResourceManager.GetString("Caption.MainWindow.CYTEDORCS", resourceCulture);
            }
        }
        
        public static string Caption_MainWindow_SYVANIA {
            get {
                return ResourceManager.GetString("Caption.MainWindow.SYVANIA", resourceCulture);
            }
        }
        
        public static string Caption_MainWindow_CYTEDOREN {
            get {
                return ResourceManager.GetString("Caption.MainWindow.CYTEDOREN", resourceCulture);
            }
        }
        
        public static string Caption_MainWindow_BRAVETIX {
            get {
                return ResourceManager.GetString("Caption.MainWindow.BRAVETIX", resourceCulture);
            }
        }
        
        public static string Caption_NewDeviceFuelAccountingReceipt {
            get {
                return ResourceManager.GetString("Caption.NewDeviceFuelAccountingReceipt", resourceCulture);
            }
        }
        
        public static string Caption_NewDeviceMileage {
            get {
                return ResourceManager.GetString("Caption.NewDeviceMileage", resourceCulture);
            }
        }
        
        public static string Caption_NewDeviceMonthlyFuelTankRest {
            get {
                return ResourceManager.GetString("Caption.NewDeviceMonthlyFuelTankRest", resourceCulture);
            }
        }
        
        public static string Caption_OpenRidesBook {
            get {
                return ResourceManager.GetString("Caption.OpenRidesBook", resourceCulture);
            }
        }
        
        public static string Caption_SelectDevicesForAutomaticExport {
            get {
                return ResourceManager.GetString("Caption.SelectDevicesForAutomaticExport", resourceCulture);
            }
        }
        
        public static string Caption_SelectDevicesForBulkExport {
            get {
                return ResourceManager.GetString("Caption.SelectDevicesForBulkExport", resourceCulture);
            }
        }
        
        public static string Caption_SelectPaymentCardsForImport {
            get {
                return ResourceManager.GetString("Caption.SelectPaymentCardsForImport", resourceCulture);
            }
        }
        
        public static string Caption_SelectRouteForRouteChecking {
            get {
                return ResourceManager.GetString("Caption.SelectRouteForRouteChecking", resourceCulture);
            }
        }
        
        public static string Caption_SelectRoutesForImportFromKml {
            get {
                return ResourceManager.GetString("Caption.SelectRoutesForImportFromKml", resourceCulture);
            }
        }
        
        public static string Caption_SetWebUserPassword {
            get {
                return ResourceManager.GetString("Caption.SetWebUserPassword", resourceCulture);
            }
        }
        
        public static string Caption_ShowSubordinateUsersForDevice {
            get {
                return ResourceManager.GetString("Caption.ShowSubordinateUsersForDevice", resourceCulture);
            }
        }
        
        public static string DependencyInjectedPropertyIsntProperlyConfigured {
            get {
                return ResourceManager.GetString("DependencyInjectedPropertyIsntProperlyConfigured", resourceCulture);
            }
        }
        
        public static string DeviceCustomPlaceNamingOFF {
            get {
                return ResourceManager.GetString("DeviceCustomPlaceNamingOFF", resourceCulture);
            }
        }
        
        public static string DeviceCustomPlaceNamingON {
            get {
                return ResourceManager.GetString("DeviceCustomPlaceNamingON", resourceCulture);
            }
        }
        
        public static string DeviceCustomPlaceNamingON_ANOTHER_USER {
            get {
                return ResourceManager.GetString("DeviceCustomPlaceNamingON_ANOTHER_USER", resourceCulture);
            }
        }
        
        public static string DeviceCustomPlaceNamingUNDEFINED {
            get {
                return ResourceManager.GetString("DeviceCustomPlaceNamingUNDEFINED", resourceCulture);
            }
        }
        
        public static string DeviceInMapDetail_Ignition {
            get {
                return ResourceManager.GetString("DeviceInMapDetail.Ignition", resourceCulture);
            }
        }
        
        public static string DriverName_DriversNotLoaded {
            get {
                return ResourceManager.GetString("DriverName.DriversNotLoaded", resourceCulture);
            }
        }
        
        public static string DriverName_NotConfigured {
            get {
                return ResourceManager.GetString("DriverName.NotConfigured", resourceCulture);
            }
        }
        
        public static string DriverName_NotLoggedIn {
            get {
                return ResourceManager.GetString("DriverName.NotLoggedIn", resourceCulture);
            }
        }
        
        public static string Exception_CommunicationError {
            get {
                return ResourceManager.GetString("Exception.CommunicationError", resourceCulture);
            }
        }
        
        public static string Exception_ConnectionToServerFaulted {
            get {
                return ResourceManager.GetString("Exception.ConnectionToServerFaulted", resourceCulture);
            }
        }
        
        public static string Exception_InstallAppOOB {
            get {
                return ResourceManager.GetString("Exception.InstallAppOOB", resourceCulture);
            }
        }
        
        public static string Exception_InvalidDeviceType {
            get {
                return ResourceManager.GetString("Exception.InvalidDeviceType", resourceCulture);
            }
        }
        
        public static string Exception_InvalidDriverCardDataFormatHint {
            get {
                return ResourceManager.GetString("Exception.InvalidDriverCardDataFormatHint", resourceCulture);
            }
        }
        
        public static string Exception_InvalidDriverCardIdFormatHint {
            get {
                return ResourceManager.GetString("Exception.InvalidDriverCardIdFormatHint", resourceCulture);
            }
        }
        
        public static string Exception_InvalidEtloc50SMSNotificationPhoneNumber {
            get {
                return ResourceManager.GetString("Exception.InvalidEtloc50SMSNotificationPhoneNumber", resourceCulture);
            }
        }
        
        public static string FileFilter_CSV {
            get {
                return ResourceManager.GetString("FileFilter.CSV", resourceCulture);
            }
        }
        
        public static string FileFilter_Images {
            get {
                return ResourceManager.GetString("FileFilter.Images", resourceCulture);
            }
        }
        
        public static string FileFilter_KML {
            get {
                return ResourceManager.GetString("FileFilter.KML", resourceCulture);
            }
        }
        
        public static string FileFilter_MSExcel2007 {
            get {
                return ResourceManager.GetString("FileFilter.MSExcel2007", resourceCulture);
            }
        }
        
        public static string FileFilter_PaymentCardsDataBenzina {
            get {
                return ResourceManager.GetString("FileFilter.PaymentCardsDataBenzina", resourceCulture);
            }
        }
        
        public static string FileFilter_PaymentCardsDataCCS {
            get {
                return ResourceManager.GetString("FileFilter.PaymentCardsDataCCS", resourceCulture);
            }
        }
        
        public static string FileFilter_PaymentCardsDataJipek {
            get {
                return ResourceManager.GetString("FileFilter.PaymentCardsDataJipek", resourceCulture);
            }
        }
        
        public static string FileFilter_PaymentCardsDataMOL {
            get {
                return ResourceManager.GetString("FileFilter.PaymentCardsDataMOL", resourceCulture);
            }
        }
        
        public static string FileFilter_PaymentCardsDataOMV {
            get {
                return ResourceManager.GetString("FileFilter.PaymentCardsDataOMV", resourceCulture);
            }
        }
        
        public static string FileFilter_PaymentCardsDataShell {
            get {
                return ResourceManager.GetString("FileFilter.PaymentCardsDataShell", resourceCulture);
            }
        }
        
        public static string FileFilter_PDF {
            get {
                return ResourceManager.GetString("FileFilter.PDF", resourceCulture);
            }
        }
        
        public static string FileFilter_ZIP {
            get {
                return ResourceManager.GetString("FileFilter.ZIP", resourceCulture);
            }
        }
        
        public static string FunctionsDescriptionXML {
            get {
                return ResourceManager.GetString("FunctionsDescriptionXML", resourceCulture);
            }
        }
        
        public static string FunctionsDescriptionXML_ET {
            get {
                return ResourceManager.GetString("FunctionsDescriptionXML_ET", resourceCulture);
            }
        }
        
        public static string GroupBox_DeviceInMapDetail_RouteTemplate {
            get {
                return ResourceManager.GetString("GroupBox.DeviceInMapDetail.RouteTemplate", resourceCulture);
            }
        }
        
        public static string Legend_TrackFlag_ECActive {
            get {
                return ResourceManager.GetString("Legend.TrackFlag.ECActive", resourceCulture);
            }
        }
        
        public static string Menu_ShowDeviceZonePerDayInGoogleMap {
            get {
                return ResourceManager.GetString("Menu.ShowDeviceZonePerDayInGoogleMap", resourceCulture);
            }
        }
        
        public static string Menu_ShowDeviceZonePerDayInMap {
            get {
                return ResourceManager.GetString("Menu.ShowDeviceZonePerDayInMap", resourceCulture);
            }
        }
        
        public static string Menu_ShowRidesThroughStatePerDayInGoogleMap {
            get {
                return ResourceManager.GetString("Menu.ShowRidesThroughStatePerDayInGoogleMap", resourceCulture);
            }
        }
        
        public static string Menu_ShowRidesThroughStatePerDayInMap {
            get {
                return ResourceManager.GetString("Menu.ShowRidesThroughStatePerDayInMap", resourceCulture);
            }
        }
        
        public static string MonitoringTrackDescription {
            get {
                return ResourceManager.GetString("MonitoringTrackDescription", resourceCulture);
            }
        }
        
        public static string Msg_AnyDeviceSelected {
            get {
                return ResourceManager.GetString("Msg.AnyDeviceSelected", resourceCulture);
            }
        }
        
        public static string Msg_AnyPaymentCardForDataImportSelected {
            get {
                return ResourceManager.GetString("Msg.AnyPaymentCardForDataImportSelected", resourceCulture);
            }
        }
        
        public static string Msg_ApplyManualMileageReadingCanceled {
            get {
                return ResourceManager.GetString("Msg.ApplyManualMileageReadingCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ApplyManualMileageReadingError {
            get {
                return ResourceManager.GetString("Msg.ApplyManualMileageReadingError", resourceCulture);
            }
        }
        
        public static string Msg_ApplyManualMileageReadingSuccess {
            get {
                return ResourceManager.GetString("Msg.ApplyManualMileageReadingSuccess", resourceCulture);
            }
        }
        
        public static string Msg_AutoShowActiveRouteInMapRouteDataNotAvailableYet {
            get {
                return ResourceManager.GetString("Msg.AutoShowActiveRouteInMapRouteDataNotAvailableYet", resourceCulture);
            }
        }
        
        public static string Msg_CantGetRidesBookData {
            get {
                return ResourceManager.GetString("Msg.CantGetRidesBookData", resourceCulture);
            }
        }
        
        public static string Msg_CantImportPaymentsCardDataFile {
            get {
                return ResourceManager.GetString("Msg.CantImportPaymentsCardDataFile", resourceCulture);
            }
        }
        
        public static string Msg_CantInstallAppOOB {
            get {
                return ResourceManager.GetString("Msg.CantInstallAppOOB", resourceCulture);
            }
        }
        
        public static string Msg_CantReadReportedAppointmentForCopyFromServer {
            get {
                return ResourceManager.GetString("Msg.CantReadReportedAppointmentForCopyFromServer", resourceCulture);
            }
        }
        
        public static string Msg_CantReadReportedAppointmentForEditFromServer {
            get {
                return ResourceManager.GetString("Msg.CantReadReportedAppointmentForEditFromServer", resourceCulture);
            }
        }
        
        public static string Msg_CantReadRouteForEditFromServer {
            get {
                return ResourceManager.GetString("Msg.CantReadRouteForEditFromServer", resourceCulture);
            }
        }
        
        public static string Msg_ChangeDeviceGuardedRoutesSettingsCanceled {
            get {
                return ResourceManager.GetString("Msg.ChangeDeviceGuardedRoutesSettingsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ChangeDeviceGuardedRoutesSettingsError {
            get {
                return ResourceManager.GetString("Msg.ChangeDeviceGuardedRoutesSettingsError", resourceCulture);
            }
        }
        
        public static string Msg_ClearDevicesCustomPlaceNamesQuestion {
            get {
                return ResourceManager.GetString("Msg.ClearDevicesCustomPlaceNamesQuestion", resourceCulture);
            }
        }
        
        public static string Msg_CustomPlaceNameDefinitionChangedSaveChangesQuestion {
            get {
                return ResourceManager.GetString("Msg.CustomPlaceNameDefinitionChangedSaveChangesQuestion", resourceCulture);
            }
        }
        
        public static string Msg_CustomPlaceNameDefinitionSuccessfulyCreated {
            get {
                return ResourceManager.GetString("Msg.CustomPlaceNameDefinitionSuccessfulyCreated", resourceCulture);
            }
        }
        
        public static string Msg_CustomPlaceNameDefinitionSuccessfulyDeleted {
            get {
                return ResourceManager.GetString("Msg.CustomPlaceNameDefinitionSuccessfulyDeleted", resourceCulture);
            }
        }
        
        public static string Msg_CustomPlaceNameDefinitionSuccessfulyUpdated {
            get {
                return ResourceManager.GetString("Msg.CustomPlaceNameDefinitionSuccessfulyUpdated", resourceCulture);
            }
        }
        
        public static string Msg_DayReportDoesntContainAnyData {
            get {
                return ResourceManager.GetString("Msg.DayReportDoesntContainAnyData", resourceCulture);
            }
        }
        
        public static string Msg_DeleteAccountingReceiptQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteAccountingReceiptQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteAutomaticExportSettingQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteAutomaticExportSettingQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteCustomPlaceNameDefinitionQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteCustomPlaceNameDefinitionQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteDeviceAllMileagesCanceled {
            get {
                return ResourceManager.GetString("Msg.DeleteDeviceAllMileagesCanceled", resourceCulture);
            }
        }
        
        public static string Msg_DeleteDeviceAllMileagesError {
            get {
                return ResourceManager.GetString("Msg.DeleteDeviceAllMileagesError", resourceCulture);
            }
        }
        
        public static string Msg_DeleteDeviceAllMileagesQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteDeviceAllMileagesQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteDriverQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteDriverQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteMonthlyFuelRestQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteMonthlyFuelRestQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeletePaymentCardQuestion {
            get {
                return ResourceManager.GetString("Msg.DeletePaymentCardQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteReportedAppointmentQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteReportedAppointmentQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteRouteQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteRouteQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeleteUserQuestion {
            get {
                return ResourceManager.GetString("Msg.DeleteUserQuestion", resourceCulture);
            }
        }
        
        public static string Msg_DeviceAssignedToUserDoesntExists {
            get {
                return ResourceManager.GetString("Msg.DeviceAssignedToUserDoesntExists", resourceCulture);
            }
        }
        
        public static string Msg_DeviceForOpenPositionInGoogleMapNotSelected {
            get {
                return ResourceManager.GetString("Msg.DeviceForOpenPositionInGoogleMapNotSelected", resourceCulture);
            }
        }
        
        public static string Msg_DeviceForShowDataInMapDoesntExist {
            get {
                return ResourceManager.GetString("Msg.DeviceForShowDataInMapDoesntExist", resourceCulture);
            }
        }
        
        public static string Msg_DeviceForShowDayReportInMapDoesntExist {
            get {
                return ResourceManager.GetString("Msg.DeviceForShowDayReportInMapDoesntExist", resourceCulture);
            }
        }
        
        public static string Msg_DeviceForShowEcDataInMapDoesntExist {
            get {
                return ResourceManager.GetString("Msg.DeviceForShowEcDataInMapDoesntExist", resourceCulture);
            }
        }
        
        public static string Msg_DeviceForShowRideInMapDoesntExist {
            get {
                return ResourceManager.GetString("Msg.DeviceForShowRideInMapDoesntExist", resourceCulture);
            }
        }
        
        public static string Msg_DeviceForShowTraceInMapDoesntExist {
            get {
                return ResourceManager.GetString("Msg.DeviceForShowTraceInMapDoesntExist", resourceCulture);
            }
        }
        
        public static string Msg_DeviceIsAlreadyAssignedToPaymentCard {
            get {
                return ResourceManager.GetString("Msg.DeviceIsAlreadyAssignedToPaymentCard", resourceCulture);
            }
        }
        
        public static string Msg_DeviceTrackAlreadyInMap {
            get {
                return ResourceManager.GetString("Msg.DeviceTrackAlreadyInMap", resourceCulture);
            }
        }
        
        public static string Msg_EcDetailDataDoesntContainsAnyData {
            get {
                return ResourceManager.GetString("Msg.EcDetailDataDoesntContainsAnyData", resourceCulture);
            }
        }
        
        public static string Msg_ErrorLoadDeviceImage {
            get {
                return ResourceManager.GetString("Msg.ErrorLoadDeviceImage", resourceCulture);
            }
        }
        
        public static string Msg_ExportDataCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportDataError {
            get {
                return ResourceManager.GetString("Msg.ExportDataError", resourceCulture);
            }
        }
        
        public static string Msg_ExportDaysCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportDaysCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportDaysError {
            get {
                return ResourceManager.GetString("Msg.ExportDaysError", resourceCulture);
            }
        }
        
        public static string Msg_ExportedDataDownloadCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportedDataDownloadCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportedDataDownloadError {
            get {
                return ResourceManager.GetString("Msg.ExportedDataDownloadError", resourceCulture);
            }
        }
        
        public static string Msg_ExportEngineCounterCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportEngineCounterCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportEngineCounterError {
            get {
                return ResourceManager.GetString("Msg.ExportEngineCounterError", resourceCulture);
            }
        }
        
        public static string Msg_ExportMonthsCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportMonthsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportMonthsError {
            get {
                return ResourceManager.GetString("Msg.ExportMonthsError", resourceCulture);
            }
        }
        
        public static string Msg_ExportRidesCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportRidesCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportRidesError {
            get {
                return ResourceManager.GetString("Msg.ExportRidesError", resourceCulture);
            }
        }
        
        public static string Msg_ExportRidesThroughStateCanceled {
            get {
                return ResourceManager.GetString("Msg.ExportRidesThroughStateCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ExportRidesThroughStateError {
            get {
                return ResourceManager.GetString("Msg.ExportRidesThroughStateError", resourceCulture);
            }
        }
        
        public static string Msg_GetBaseStationsBasedDetailDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetBaseStationsBasedDetailDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetBaseStationsBasedDetailDataError {
            get {
                return ResourceManager.GetString("Msg.GetBaseStationsBasedDetailDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetCANReportChartDataPageCanceled {
            get {
                return ResourceManager.GetString("Msg.GetCANReportChartDataPageCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetCANReportChartDataPageError {
            get {
                return ResourceManager.GetString("Msg.GetCANReportChartDataPageError", resourceCulture);
            }
        }
        
        public static string Msg_GetCANTelemetricDataReportCanceled {
            get {
                return ResourceManager.GetString("Msg.GetCANTelemetricDataReportCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetCANTelemetricDataReportError {
            get {
                return ResourceManager.GetString("Msg.GetCANTelemetricDataReportError", resourceCulture);
            }
        }
        
        public static string Msg_GetDeviceExtendedConfigCanceled {
            get {
                return ResourceManager.GetString("Msg.GetDeviceExtendedConfigCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetDeviceExtendedConfigError {
            get {
                return ResourceManager.GetString("Msg.GetDeviceExtendedConfigError", resourceCulture);
            }
        }
        
        public static string Msg_GetDevicesCanceled {
            get {
                return ResourceManager.GetString("Msg.GetDevicesCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetDevicesError {
            get {
                return ResourceManager.GetString("Msg.GetDevicesError", resourceCulture);
            }
        }
        
        public static string Msg_GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCanceled {
            get {
                return ResourceManager.GetString("Msg.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetDeviceStatesArchiveAndOnLineByBaseStationLeavingError {
            get {
                return ResourceManager.GetString("Msg.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingError", resourceCulture);
            }
        }
        
        public static string Msg_GetDriversConfigDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetDriversConfigDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetDriversConfigDataError {
            get {
                return ResourceManager.GetString("Msg.GetDriversConfigDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetDriversError {
            get {
                return ResourceManager.GetString("Msg.GetDriversError", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookAvailableMonthsCanceled {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookAvailableMonthsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookAvailableMonthsError {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookAvailableMonthsError", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookAvailableMonthsInconsistentDayData {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookAvailableMonthsInconsistentDayData", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookDataError {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookDayReportDetailDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookDayReportDetailDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookDayReportDetailDataError {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookDayReportDetailDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookEcDetailDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookEcDetailDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookEcDetailDataError {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookEcDetailDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookRideDetailDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookRideDetailDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesBookRideDetailDataError {
            get {
                return ResourceManager.GetString("Msg.GetRidesBookRideDetailDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesDetailDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetRidesDetailDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetRidesDetailDataError {
            get {
                return ResourceManager.GetString("Msg.GetRidesDetailDataError", resourceCulture);
            }
        }
        
        public static string Msg_GetSubordinateDriversCanceled {
            get {
                return ResourceManager.GetString("Msg.GetSubordinateDriversCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetSubordinateDriversError {
            get {
                return ResourceManager.GetString("Msg.GetSubordinateDriversError", resourceCulture);
            }
        }
        
        public static string Msg_GetUserForEditCanceled {
            get {
                return ResourceManager.GetString("Msg.GetUserForEditCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetUserForEditError {
            get {
                return ResourceManager.GetString("Msg.GetUserForEditError", resourceCulture);
            }
        }
        
        public static string Msg_GetUsersConfigDataCanceled {
            get {
                return ResourceManager.GetString("Msg.GetUsersConfigDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_GetUsersConfigDataError {
            get {
                return ResourceManager.GetString("Msg.GetUsersConfigDataError", resourceCulture);
            }
        }
        
        public static string Msg_ImportPaymentCardsDataCanceled {
            get {
                return ResourceManager.GetString("Msg.ImportPaymentCardsDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ImportPaymentCardsDataError {
            get {
                return ResourceManager.GetString("Msg.ImportPaymentCardsDataError", resourceCulture);
            }
        }
        
        public static string Msg_ImportPaymentCardsDataSuccessful {
            get {
                return ResourceManager.GetString("Msg.ImportPaymentCardsDataSuccessful", resourceCulture);
            }
        }
        
        public static string Msg_InconsistentDriversData {
            get {
                return ResourceManager.GetString("Msg.InconsistentDriversData", resourceCulture);
            }
        }
        
        public static string Msg_InconsistentUsersData {
            get {
                return ResourceManager.GetString("Msg.InconsistentUsersData", resourceCulture);
            }
        }
        
        public static string Msg_IncreaseLocalStorageQuotaQuestion {
            get {
                return ResourceManager.GetString("Msg.IncreaseLocalStorageQuotaQuestion", resourceCulture);
            }
        }
        
        public static string Msg_LocalStorageIsntEnabled {
            get {
                return ResourceManager.GetString("Msg.LocalStorageIsntEnabled", resourceCulture);
            }
        }
        
        public static string Msg_LoginError {
            get {
                return ResourceManager.GetString("Msg.LoginError", resourceCulture);
            }
        }
        
        public static string Msg_LoginFailed {
            get {
                return ResourceManager.GetString("Msg.LoginFailed", resourceCulture);
            }
        }
        
        public static string Msg_MainPageNewVersionNoticeInBrowser {
            get {
                return ResourceManager.GetString("Msg.MainPageNewVersionNoticeInBrowser", resourceCulture);
            }
        }
        
        public static string Msg_MainPageNewVersionNoticeOutOBrowser {
            get {
                return ResourceManager.GetString("Msg.MainPageNewVersionNoticeOutOBrowser", resourceCulture);
            }
        }
        
        public static string Msg_NewAutoExportedDataFroDownloadAwailable {
            get {
                return ResourceManager.GetString("Msg.NewAutoExportedDataFroDownloadAwailable", resourceCulture);
            }
        }
        
        public static string Msg_NewVersionAvailable {
            get {
                return ResourceManager.GetString("Msg.NewVersionAvailable", resourceCulture);
            }
        }
        
        public static string Msg_NoDataForExportSelected {
            get {
                return ResourceManager.GetString("Msg.NoDataForExportSelected", resourceCulture);
            }
        }
        
        public static string Msg_OpenGoogleMapConfirmation {
            get {
                return ResourceManager.GetString("Msg.OpenGoogleMapConfirmation", resourceCulture);
            }
        }
        
        public static string Msg_ParseKmlDataError {
            get {
                return ResourceManager.GetString("Msg.ParseKmlDataError", resourceCulture);
            }
        }
        
        public static string Msg_PrepareDeviceTrackDataCanceled {
            get {
                return ResourceManager.GetString("Msg.PrepareDeviceTrackDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_PrepareDeviceTrackDataError {
            get {
                return ResourceManager.GetString("Msg.PrepareDeviceTrackDataError", resourceCulture);
            }
        }
        
        public static string Msg_PrepareRidesBookRideDetailDataOnExternalWEBasKMLCanceled {
            get {
                return ResourceManager.GetString("Msg.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCanceled", resourceCulture);
            }
        }
        
        public static string Msg_PrepareRidesBookRideDetailDataOnExternalWEBasKMLError {
            get {
                return ResourceManager.GetString("Msg.PrepareRidesBookRideDetailDataOnExternalWEBasKMLError", resourceCulture);
            }
        }
        
        public static string Msg_PreprocessPaymentCardsDataCanceled {
            get {
                return ResourceManager.GetString("Msg.PreprocessPaymentCardsDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_PreprocessPaymentCardsDataError {
            get {
                return ResourceManager.GetString("Msg.PreprocessPaymentCardsDataError", resourceCulture);
            }
        }
        
        public static string Msg_ProblemReadDeviceImage {
            get {
                return ResourceManager.GetString("Msg.ProblemReadDeviceImage", resourceCulture);
            }
        }
        
        public static string Msg_ReadAllSentSMSRecordsCanceled {
            get {
                return ResourceManager.GetString("Msg.ReadAllSentSMSRecordsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ReadAllSentSMSRecordsError {
            get {
                return ResourceManager.GetString("Msg.ReadAllSentSMSRecordsError", resourceCulture);
            }
        }
        
        public static string Msg_ReadDeviceAccountingReceiptsCanceled {
            get {
                return ResourceManager.GetString("Msg.ReadDeviceAccountingReceiptsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ReadDeviceAccountingReceiptsError {
            get {
                return ResourceManager.GetString("Msg.ReadDeviceAccountingReceiptsError", resourceCulture);
            }
        }
        
        public static string Msg_ReadDeviceMileagesCanceled {
            get {
                return ResourceManager.GetString("Msg.ReadDeviceMileagesCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ReadDeviceMileagesError {
            get {
                return ResourceManager.GetString("Msg.ReadDeviceMileagesError", resourceCulture);
            }
        }
        
        public static string Msg_ReadDeviceMonthlyFuelTankRestsCanceled {
            get {
                return ResourceManager.GetString("Msg.ReadDeviceMonthlyFuelTankRestsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ReadDeviceMonthlyFuelTankRestsError {
            get {
                return ResourceManager.GetString("Msg.ReadDeviceMonthlyFuelTankRestsError", resourceCulture);
            }
        }
        
        public static string Msg_ReadedUserDoesntMatchSelectedUser {
            get {
                return ResourceManager.GetString("Msg.ReadedUserDoesntMatchSelectedUser", resourceCulture);
            }
        }
        
        public static string Msg_ReadUsersInformationCanceled {
            get {
                return ResourceManager.GetString("Msg.ReadUsersInformationCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ReadUsersInformationError {
            get {
                return ResourceManager.GetString("Msg.ReadUsersInformationError", resourceCulture);
            }
        }
        
        public static string Msg_ReportedAppointmentPassed {
            get {
                return ResourceManager.GetString("Msg.ReportedAppointmentPassed", resourceCulture);
            }
        }
        
        public static string Msg_RideDoesntContainAnyData {
            get {
                return ResourceManager.GetString("Msg.RideDoesntContainAnyData", resourceCulture);
            }
        }
        
        public static string Msg_RouteDataNotAvailable {
            get {
                return ResourceManager.GetString("Msg.RouteDataNotAvailable", resourceCulture);
            }
        }
        
        public static string Msg_RouteSuccessfulyUpdated {
            get {
                return ResourceManager.GetString("Msg.RouteSuccessfulyUpdated", resourceCulture);
            }
        }
        
        public static string Msg_SendDevicePositionRequestCanceled {
            get {
                return ResourceManager.GetString("Msg.SendDevicePositionRequestCanceled", resourceCulture);
            }
        }
        
        public static string Msg_SendDevicePositionRequestCompletedOK {
            get {
                return ResourceManager.GetString("Msg.SendDevicePositionRequestCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_SendDevicePositionRequestError {
            get {
                return ResourceManager.GetString("Msg.SendDevicePositionRequestError", resourceCulture);
            }
        }
        
        public static string Msg_SendDevicePositionRequestQuestion {
            get {
                return ResourceManager.GetString("Msg.SendDevicePositionRequestQuestion", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddAutomaticExportItemCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddAutomaticExportItemCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddAutomaticExportItemError {
            get {
                return ResourceManager.GetString("Msg.ServerAddAutomaticExportItemError", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddAutomaticExportItemOK {
            get {
                return ResourceManager.GetString("Msg.ServerAddAutomaticExportItemOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddDriverCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddDriverCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddDriverCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerAddDriverCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddDriverError {
            get {
                return ResourceManager.GetString("Msg.ServerAddDriverError", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddNewReportedAppointmentCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddNewReportedAppointmentCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddNewReportedAppointmentCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerAddNewReportedAppointmentCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddNewReportedAppointmentError {
            get {
                return ResourceManager.GetString("Msg.ServerAddNewReportedAppointmentError", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddPaymentCardCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddPaymentCardCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddPaymentCardError {
            get {
                return ResourceManager.GetString("Msg.ServerAddPaymentCardError", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddRidesBookDeviceAccountingReceiptCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddRidesBookDeviceAccountingReceiptCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddRidesBookDeviceAccountingReceiptError {
            get {
                return ResourceManager.GetString("Msg.ServerAddRidesBookDeviceAccountingReceiptError", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddRidesBookDeviceMonthlyFuelTankRestCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddRidesBookDeviceMonthlyFuelTankRestCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddRidesBookDeviceMonthlyFuelTankRestError {
            get {
                return ResourceManager.GetString("Msg.ServerAddRidesBookDeviceMonthlyFuelTankRestError", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddUserCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerAddUserCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddUserCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerAddUserCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerAddUserError {
            get {
                return ResourceManager.GetString("Msg.ServerAddUserError", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeCustomEmailSenderAddressCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerChangeCustomEmailSenderAddressCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeCustomEmailSenderAddressCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerChangeCustomEmailSenderAddressCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeCustomEmailSenderAddressCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerChangeCustomEmailSenderAddressCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeNewsletterSettingsCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerChangeNewsletterSettingsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeNewsletterSettingsCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerChangeNewsletterSettingsCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeNewsletterSettingsError {
            get {
                return ResourceManager.GetString("Msg.ServerChangeNewsletterSettingsError", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeRidesBookCommonSettingsCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerChangeRidesBookCommonSettingsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeRidesBookCommonSettingsCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerChangeRidesBookCommonSettingsCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeRidesBookCommonSettingsError {
            get {
                return ResourceManager.GetString("Msg.ServerChangeRidesBookCommonSettingsError", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeUserPasswordCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerChangeUserPasswordCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeUserPasswordCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerChangeUserPasswordCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerChangeUserPasswordError {
            get {
                return ResourceManager.GetString("Msg.ServerChangeUserPasswordError", resourceCulture);
            }
        }
        
        public static string Msg_ServerClearDevicesCustomPlaceNamesForDevicesCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerClearDevicesCustomPlaceNamesForDevicesCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerClearDevicesCustomPlaceNamesForDevicesError {
            get {
                return ResourceManager.GetString("Msg.ServerClearDevicesCustomPlaceNamesForDevicesError", resourceCulture);
            }
        }
        
        public static string Msg_ServerClearDevicesCustomPlaceNamesForDevicesOK {
            get {
                return ResourceManager.GetString("Msg.ServerClearDevicesCustomPlaceNamesForDevicesOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerCreateCustomPlaceNameDefinitionCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerCreateCustomPlaceNameDefinitionCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerCreateCustomPlaceNameDefinitionError {
            get {
                return ResourceManager.GetString("Msg.ServerCreateCustomPlaceNameDefinitionError", resourceCulture);
            }
        }
        
        public static string Msg_ServerCreateRoutesCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerCreateRoutesCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerCreateRoutesCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerCreateRoutesCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteAutomaticExportItemCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteAutomaticExportItemCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteAutomaticExportItemError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteAutomaticExportItemError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteAutomaticExportItemOK {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteAutomaticExportItemOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteCustomPlaceNameDefinitionCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteCustomPlaceNameDefinitionCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteCustomPlaceNameDefinitionError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteCustomPlaceNameDefinitionError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteDriverCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteDriverCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteDriverCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteDriverCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteDriverError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteDriverError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeletePaymentCardCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeletePaymentCardCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeletePaymentCardError {
            get {
                return ResourceManager.GetString("Msg.ServerDeletePaymentCardError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteReportedAppointmentCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteReportedAppointmentCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteReportedAppointmentCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteReportedAppointmentCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteReportedAppointmentError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteReportedAppointmentError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteRidesBookDeviceAccountingReceiptCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteRidesBookDeviceAccountingReceiptCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteRidesBookDeviceAccountingReceiptError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteRidesBookDeviceAccountingReceiptError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteRidesBookDeviceMonthlyFuelTankRestCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteRidesBookDeviceMonthlyFuelTankRestCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteRidesBookDeviceMonthlyFuelTankRestError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteRidesBookDeviceMonthlyFuelTankRestError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteRouteCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteRouteCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteRouteError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteRouteError", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteUserCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteUserCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteUserCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteUserCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerDeleteUserError {
            get {
                return ResourceManager.GetString("Msg.ServerDeleteUserError", resourceCulture);
            }
        }
        
        public static string Msg_ServerEditUserCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerEditUserCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerEditUserCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerEditUserCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerEditUserError {
            get {
                return ResourceManager.GetString("Msg.ServerEditUserError", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetAutomaticallyExportedFilesInfoCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerGetAutomaticallyExportedFilesInfoCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetAutomaticallyExportedFilesInfoError {
            get {
                return ResourceManager.GetString("Msg.ServerGetAutomaticallyExportedFilesInfoError", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetAutomaticExportItem_ForEdit_Canceled {
            get {
                return ResourceManager.GetString("Msg.ServerGetAutomaticExportItem_ForEdit_Canceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetAutomaticExportItem_ForEdit_Error {
            get {
                return ResourceManager.GetString("Msg.ServerGetAutomaticExportItem_ForEdit_Error", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetAutomaticExportItem_ForEdit_Invalid {
            get {
                return ResourceManager.GetString("Msg.ServerGetAutomaticExportItem_ForEdit_Invalid", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetReportedAppointment_ForCopy_CompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerGetReportedAppointment_ForCopy_CompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetReportedAppointment_ForCopy_CompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerGetReportedAppointment_ForCopy_CompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetReportedAppointment_ForEdit_CompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerGetReportedAppointment_ForEdit_CompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetReportedAppointment_ForEdit_CompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerGetReportedAppointment_ForEdit_CompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetUserReportedAppointmentsCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerGetUserReportedAppointmentsCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetUserReportedAppointmentsCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerGetUserReportedAppointmentsCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetUserRoutesCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerGetUserRoutesCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerGetUserRoutesCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerGetUserRoutesCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadAllAutomaticExportItemsCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerReadAllAutomaticExportItemsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadAllAutomaticExportItemsError {
            get {
                return ResourceManager.GetString("Msg.ServerReadAllAutomaticExportItemsError", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadCustomPlaceNameDefinitionsCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerReadCustomPlaceNameDefinitionsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadCustomPlaceNameDefinitionsError {
            get {
                return ResourceManager.GetString("Msg.ServerReadCustomPlaceNameDefinitionsError", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadPaymentCardsCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerReadPaymentCardsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadPaymentCardsError {
            get {
                return ResourceManager.GetString("Msg.ServerReadPaymentCardsError", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadRouteForEditCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerReadRouteForEditCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerReadRouteForEditCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerReadRouteForEditCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerSetCustomPlaceNamingUserIDForDevicesCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerSetCustomPlaceNamingUserIDForDevicesCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerSetCustomPlaceNamingUserIDForDevicesError {
            get {
                return ResourceManager.GetString("Msg.ServerSetCustomPlaceNamingUserIDForDevicesError", resourceCulture);
            }
        }
        
        public static string Msg_ServerSetCustomPlaceNamingUserIDForDevicesOK {
            get {
                return ResourceManager.GetString("Msg.ServerSetCustomPlaceNamingUserIDForDevicesOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerSetUserPasswordCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerSetUserPasswordCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerSetUserPasswordCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerSetUserPasswordCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerSetUserPasswordError {
            get {
                return ResourceManager.GetString("Msg.ServerSetUserPasswordError", resourceCulture);
            }
        }
        
        public static string Msg_ServerStartCallbackCancelled {
            get {
                return ResourceManager.GetString("Msg.ServerStartCallbackCancelled", resourceCulture);
            }
        }
        
        public static string Msg_ServerStartCallbackError {
            get {
                return ResourceManager.GetString("Msg.ServerStartCallbackError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateAutomaticExportItemCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateAutomaticExportItemCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateAutomaticExportItemError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateAutomaticExportItemError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateAutomaticExportItemOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateAutomaticExportItemOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateCustomPlaceNameDefinitionCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateCustomPlaceNameDefinitionCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateCustomPlaceNameDefinitionError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateCustomPlaceNameDefinitionError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceBasicConfigCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceBasicConfigCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceBasicConfigCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceBasicConfigCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceBasicConfigCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceBasicConfigCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceEngineCounterCalibrationCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceEngineCounterCalibrationCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceEngineCounterCalibrationCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceEngineCounterCalibrationCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceEngineCounterCalibrationError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceEngineCounterCalibrationError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceExtendedConfigCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceExtendedConfigCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceExtendedConfigCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceExtendedConfigCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceExtendedConfigError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceExtendedConfigError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceFuelVolumePerOneTickCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceFuelVolumePerOneTickCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceFuelVolumePerOneTickCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDevicePermissionsCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDevicePermissionsCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDevicePermissionsCompletedCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDevicePermissionsCompletedCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDevicePermissionsCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDevicePermissionsCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceSMSNotificationLimitCompletedCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceSMSNotificationLimitCompletedCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceSMSNotificationLimitCompletedError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceSMSNotificationLimitCompletedError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDeviceSMSNotificationLimitCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDeviceSMSNotificationLimitCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDriverCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDriverCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDriverCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDriverCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateDriverError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateDriverError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdatePaymentCardCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdatePaymentCardCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdatePaymentCardError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdatePaymentCardError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateReportedAppointmentCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateReportedAppointmentCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateReportedAppointmentCompletedOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateReportedAppointmentCompletedOK", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateReportedAppointmentError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateReportedAppointmentError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateRidesBookDeviceAccountingReceiptCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateRidesBookDeviceAccountingReceiptCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateRidesBookDeviceAccountingReceiptError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateRidesBookDeviceAccountingReceiptError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateRidesBookDeviceMonthlyFuelTankRestCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateRidesBookDeviceMonthlyFuelTankRestCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateRidesBookDeviceMonthlyFuelTankRestError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateRidesBookDeviceMonthlyFuelTankRestError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateRouteCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateRouteCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateRouteError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateRouteError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCanceled {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCanceled", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeError {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeError", resourceCulture);
            }
        }
        
        public static string Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeOK {
            get {
                return ResourceManager.GetString("Msg.ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeOK", resourceCulture);
            }
        }
        
        public static string Msg_SetDevicesCustomPlaceNamesQuestion {
            get {
                return ResourceManager.GetString("Msg.SetDevicesCustomPlaceNamesQuestion", resourceCulture);
            }
        }
        
        public static string Msg_SetRidesReasonCanceled {
            get {
                return ResourceManager.GetString("Msg.SetRidesReasonCanceled", resourceCulture);
            }
        }
        
        public static string Msg_SetRidesReasonError {
            get {
                return ResourceManager.GetString("Msg.SetRidesReasonError", resourceCulture);
            }
        }
        
        public static string Msg_SetRidesTypeCanceled {
            get {
                return ResourceManager.GetString("Msg.SetRidesTypeCanceled", resourceCulture);
            }
        }
        
        public static string Msg_SetRidesTypeError {
            get {
                return ResourceManager.GetString("Msg.SetRidesTypeError", resourceCulture);
            }
        }
        
        public static string Msg_SetRideTypeToBusinessQuestion {
            get {
                return ResourceManager.GetString("Msg.SetRideTypeToBusinessQuestion", resourceCulture);
            }
        }
        
        public static string Msg_SetRideTypeToPrivateQuestion {
            get {
                return ResourceManager.GetString("Msg.SetRideTypeToPrivateQuestion", resourceCulture);
            }
        }
        
        public static string Msg_SomePaymentCardsAreUnassigned {
            get {
                return ResourceManager.GetString("Msg.SomePaymentCardsAreUnassigned", resourceCulture);
            }
        }
        
        public static string Msg_SwitchRidesBookMonthQuestion {
            get {
                return ResourceManager.GetString("Msg.SwitchRidesBookMonthQuestion", resourceCulture);
            }
        }
        
        public static string Msg_TrackPointForOpenPositionInGoogleMapNotSelected {
            get {
                return ResourceManager.GetString("Msg.TrackPointForOpenPositionInGoogleMapNotSelected", resourceCulture);
            }
        }
        
        public static string Msg_UpdateWEBUserGUISettingsCanceled {
            get {
                return ResourceManager.GetString("Msg.UpdateWEBUserGUISettingsCanceled", resourceCulture);
            }
        }
        
        public static string Msg_UpdateWEBUserGUISettingsError {
            get {
                return ResourceManager.GetString("Msg.UpdateWEBUserGUISettingsError", resourceCulture);
            }
        }
        
        public static string Msg_UploadPaymentCardsDataCanceled {
            get {
                return ResourceManager.GetString("Msg.UploadPaymentCardsDataCanceled", resourceCulture);
            }
        }
        
        public static string Msg_UploadPaymentCardsDataError {
            get {
                return ResourceManager.GetString("Msg.UploadPaymentCardsDataError", resourceCulture);
            }
        }
        
        public static string Msg_UserAutomaticallyLoggedOutBecauseInactivity {
            get {
                return ResourceManager.GetString("Msg.UserAutomaticallyLoggedOutBecauseInactivity", resourceCulture);
            }
        }
        
        public static string Msg_VehicleDoesntHaveRouteCheckingActive {
            get {
                return ResourceManager.GetString("Msg.VehicleDoesntHaveRouteCheckingActive", resourceCulture);
            }
        }
        
        public static string Msg_VehicleOutOfRoute {
            get {
                return ResourceManager.GetString("Msg.VehicleOutOfRoute", resourceCulture);
            }
        }
        
        public static string Msg_WorkspacePageNewVersionAfterLoginNoticeInBrowser {
            get {
                return ResourceManager.GetString("Msg.WorkspacePageNewVersionAfterLoginNoticeInBrowser", resourceCulture);
            }
        }
        
        public static string Msg_WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithDownloadLink {
            get {
                return ResourceManager.GetString("Msg.WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithDownloadLink", resourceCulture);
            }
        }
        
        public static string Msg_WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithoutDownloadLink {
            get {
                return ResourceManager.GetString("Msg.WorkspacePageNewVersionAfterLoginNoticeOutOBrowserWithoutDownloadLink", resourceCulture);
            }
        }
        
        public static string NewCustomPlaceNameDefinitionDescription {
            get {
                return ResourceManager.GetString("NewCustomPlaceNameDefinitionDescription", resourceCulture);
            }
        }
        
        public static string PaymentCardType_Benzina {
            get {
                return ResourceManager.GetString("PaymentCardType.Benzina", resourceCulture);
            }
        }
        
        public static string PaymentCardType_CCS {
            get {
                return ResourceManager.GetString("PaymentCardType.CCS", resourceCulture);
            }
        }
        
        public static string PaymentCardType_Jipek {
            get {
                return ResourceManager.GetString("PaymentCardType.Jipek", resourceCulture);
            }
        }
        
        public static string PaymentCardType_MOL {
            get {
                return ResourceManager.GetString("PaymentCardType.MOL", resourceCulture);
            }
        }
        
        public static string PaymentCardType_OMV {
            get {
                return ResourceManager.GetString("PaymentCardType.OMV", resourceCulture);
            }
        }
        
        public static string PaymentCardType_Shell {
            get {
                return ResourceManager.GetString("PaymentCardType.Shell", resourceCulture);
            }
        }
        
        public static string PlaceName_PrivateRide {
            get {
                return ResourceManager.GetString("PlaceName.PrivateRide", resourceCulture);
            }
        }
        
        public static string PositionsRequestProgress_Finished_OK {
            get {
                return ResourceManager.GetString("PositionsRequestProgress.Finished.OK", resourceCulture);
            }
        }
        
        public static string PositionsRequestProgress_Finished_Timeout {
            get {
                return ResourceManager.GetString("PositionsRequestProgress.Finished.Timeout", resourceCulture);
            }
        }
        
        public static string RadioBtn_BulkExportRidesThroughStateAndZones {
            get {
                return ResourceManager.GetString("RadioBtn.BulkExportRidesThroughStateAndZones", resourceCulture);
            }
        }
        
        public static string RadioBtn_ExportRidesThroughState {
            get {
                return ResourceManager.GetString("RadioBtn.ExportRidesThroughState", resourceCulture);
            }
        }
        
        public static string RadioBtn_ExportZones {
            get {
                return ResourceManager.GetString("RadioBtn.ExportZones", resourceCulture);
            }
        }
        
        public static string TabItem_Header_RidesBook {
            get {
                return ResourceManager.GetString("TabItem.Header.RidesBook", resourceCulture);
            }
        }
        
        public static string TabItem_Header_RidesBook_DeviceZones {
            get {
                return ResourceManager.GetString("TabItem.Header.RidesBook.DeviceZones", resourceCulture);
            }
        }
        
        public static string TabItem_Header_RidesBook_NotOpened {
            get {
                return ResourceManager.GetString("TabItem.Header.RidesBook_NotOpened", resourceCulture);
            }
        }
        
        public static string TabItem_Header_RidesBook_RidesThroughState {
            get {
                return ResourceManager.GetString("TabItem.Header.RidesBook.RidesThroughState", resourceCulture);
            }
        }
        
        public static string TabItem_Header_RidesBook_RidesThroughState_Rides {
            get {
                return ResourceManager.GetString("TabItem.Header.RidesBook.RidesThroughState.Rides", resourceCulture);
            }
        }
        
        public static string TabItem_Header_RidesBook_RidesThroughState_Zones {
            get {
                return ResourceManager.GetString("TabItem.Header.RidesBook.RidesThroughState.Zones", resourceCulture);
            }
        }
        
        public static string TrackFlag_LongStandingWithIgnitionOn_VehicleStart {
            get {
                return ResourceManager.GetString("TrackFlag.LongStandingWithIgnitionOn.VehicleStart", resourceCulture);
            }
        }
        
        public static string TrackFlag_LongStandingWithIgnitionOn_VehicleStop {
            get {
                return ResourceManager.GetString("TrackFlag.LongStandingWithIgnitionOn.VehicleStop", resourceCulture);
            }
        }
        
        public static string TrackFlag_RideBeginOrEnd {
            get {
                return ResourceManager.GetString("TrackFlag.RideBeginOrEnd", resourceCulture);
            }
        }
        
        public static string UnknownUserName {
            get {
                return ResourceManager.GetString("UnknownUserName", resourceCulture);
            }
        }
    }
}
