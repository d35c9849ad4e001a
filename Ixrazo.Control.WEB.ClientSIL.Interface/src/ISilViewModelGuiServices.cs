/*
 * Central GUI service for the client. It hands out the main page, workspace and tab view models
 * and one property per dialog view model. It also provides message box and error pop-ups, file
 * dialogs, and map device detail view models. SetActiveViewModel records which view model is
 * current.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISilViewModelGuiServices
    {
        /// <summary>
        /// Accepts any IGeneralViewModel; the workspace, rides book, rides book map and password
        /// view models here implement it.
        /// </summary>
        void SetActiveViewModel(IGeneralViewModel extViewModel);

        /// <summary>
        /// Top-level view models; monitoring, rides book and config match the three tabs of
        /// IWorkspacePageView.
        /// </summary>
        IViewModel<IMainPageView> MainPageViewModel { get; }
        IWorkspacePageViewModel WorkspacePageViewModel { get; }
        IViewModel<IMonitoringView> MonitoringControlViewModel { get; }
        IRidesBookControlViewModel RidesBookControlViewModel { get; }
        IConfigViewModel ConfigControlViewModel { get; }
        IRidesBookMapViewModel RidesBookMapControlViewModel { get; }


        /// <summary>
        /// Dialog and child-window view models, one property each; only the extended device config
        /// editor is a method, since it takes the device type.
        /// </summary>
        ISelectDeviceViewModel SelectDeviceViewModel{ get; }
        IEditWebUserViewModel EditWebUserViewModel { get; }
        IEditDriverViewModel EditDriverViewModel { get; }
        ISetWebUserPasswordViewModel SetWebUserPasswordViewModel { get; }
        IChangePasswordViewModel ChangePasswordViewModel { get; }
        IRidesBookExportSettingsViewModel RidesBookExportSettingsViewModel { get; }
        IEditDeviceExtendedConfigViewModel GetEditDeviceExtendedConfigViewModel(WatchedDeviceType extDeviceType);
        IEditDeviceFuelVolumePerOneTickViewModel EditDeviceFuelVolumePerOneTickViewModel { get; }
        IEditDeviceMileageViewModel EditDeviceMileageViewModel { get; }
        IMonitoringViewMapDeviceContextMenu MonitoringViewMapDeviceContextMenu { get; }
        IEditRidesBookColumnsSettingsViewModel EditRidesBookColumnsSettingsViewModel { get; }
        IEditDevicePermissionsViewModel EditDevicePermissionsViewModel { get; }
        IEditRidesBookCommonSettingsViewModel EditRidesBookCommonSettingsViewModel { get; }
        IEditDeviceBasicConfigViewModel EditDeviceBasicConfigViewModel { get; }
        IEditReportedAppointmentViewModel EditReportedAppointmentViewModel { get; }
        IHelpViewModel HelpViewModel { get; }
        INewsletterSettingsViewModel NewsletterSettingsViewModel { get; }
        IEditDeviceEngineCounterCalibration_4ECInputsViewModel EditDeviceEngineCounterCalibration_4ECInputsViewModel { get; }
        IEditDeviceEngineCounterCalibration_5ECInputsViewModel EditDeviceEngineCounterCalibration_5ECInputsViewModel { get; }
        IEditMonitoringMapDevicesListColumnsSettingsViewModel EditMonitoringMapDevicesListColumnsSettingsViewModel { get; }
        INewsletterSettingsReminderViewModel NewsletterSettingsReminderViewModel { get; }        
        INewWebNotificationViewModel NewWebNotificationViewModel { get; }
        IEditDeviceFMS_CAN_FuelTankVolumeViewModel EditDeviceFMS_CAN_FuelTankVolumeViewModel { get; }
        IEditDeviceFuelAccountingReceiptViewModel EditDeviceFuelAccountingReceiptViewModel { get; }
        IEditDeviceMonthlyFuelTankRestViewModel EditDeviceMonthlyFuelTankRestViewModel { get; }
        ISelectRideReasonViewModel SelectRideReasonViewModel { get;  }
        IPaymentCardsManagementViewModel PaymentCardsManagementViewModel { get; }
        ISelectPaymentCardsViewModel SelectPaymentCardsViewModel { get; }
        IEditPaymentCardViewModel EditPaymentCardViewModel { get; }
        IEditAutomaticExportSettingViewModel EditAutoExportSettingViewModel { get; }

        /// <summary>
        /// Every message box helper returns void, so answers and close notifications come back only
        /// through the callbacks.
        /// </summary>
        void MessageBoxPopUpError(string extMessage);
        /// <summary>
        /// The answer arrives in extOnMessageBoxClosed; extDefaultResult supplies the default
        /// MessageBoxResult.
        /// </summary>
        void MessageBoxPopUpQuestion(string extMessage, MessageBoxResult extDefaultResult, Action<MessageBoxResult> extOnMessageBoxClosed);
        void MessageBoxPopUpInfo(string extMessage);
        /// <summary>
        /// Info overload with an Action for when the window closes.
        /// </summary>
        void MessageBoxPopUpInfo(string extMessage, Action extWindowClosed);
        /// <summary>
        /// Error pop-up that receives the Exception as well as the message text.
        /// </summary>
        void ErrorPopUpDialog(string extMessage, Exception extException);

        /// <summary>
        /// File dialog abstractions following the ShowDialog-then-read pattern of the platform
        /// dialogs.
        /// </summary>
        ISaveFileDialog SaveFileDialog { get; }
        IOpenFileDialog OpenFileDialog { get; }

        /// <summary>
        /// Generic over a view type constrained to IDeviceDetailInMapView, so the returned view
        /// model is typed to that view.
        /// </summary>
        IDeviceDetailInMapViewModel<viewType> MapDeviceDetailViewModel<viewType>() where viewType : IDeviceDetailInMapView;

        void AboutBoxPopUp();
        ISubordinateUsersForDeviceViewModel ShowSubordinateUsersForDeviceViewModel { get; }
        IChangeCustomEmailSenderAddressViewModel ChangeCustomEmailSenderAddressViewModel { get; }
        ISelectRouteViewModel SelectRouteViewModel { get; }
        IEditDeviceSettingsViewModel EditDeviceSettingsViewModel { get; }
        IEditRouteViewModel EditRouteViewModel { get; }
        IEditDeviceSMSNotificationLimitViewModel EditDeviceSMSNotificationLimitViewModel { get; }
        IEditEtloc50SMSNotificationViewModel EditEtloc50SMSNotificationViewModel { get; }
        IGuardedRouteFromArchiveDataViewModel GuardedRouteFromArchiveDataViewModel { get; }
        ISentSMSRecordsViewModel SentSMSRecordsViewModel { get; }
    }
}
