using System;
using System.Windows;
using System.Windows.Controls;
using Autofac;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
  /// <summary>
  /// View
  /// Part of silverlight main site ViewModel
  /// </summary>
  public class SilViewModelGuiServices : ISilViewModelGuiServices
  {
    /// <summary>
    /// The only source of view models, dialogs and the application object. Every member below
    /// resolves through it at call time, not in the constructor, so registrations only have to
    /// exist by the time a member is first used.
    /// </summary>
    private readonly IContainer iocContainer;

    /// <summary>
    /// One time geting configVM from container and keep it in memory
    /// </summary>
    private IConfigViewModel configVM = null;

    /// <summary>
    /// Object for blocking calls when creation config class.
    /// </summary>
    private object syncObj = new object();



    /// <summary>
    /// Creates this instance.
    /// </summary>
    public SilViewModelGuiServices(IContainer extIoCContainer)
    {
      // Failing here surfaces a missing container at construction, instead of on the first
      // property read later on.
      if (extIoCContainer == null) throw new ArgumentNullException("extIoCContainer");
      this.iocContainer = extIoCContainer;
    }



    #region ISilViewModelGuiServices

    /// <summary>
    /// Replaces the main content of the application with the view of the given view model.
    /// </summary>
    /// <param name="extViewModel">The view model whose view is shown.</param>
    public void SetActiveViewModel(IGeneralViewModel extViewModel)
    {
      // The application is resolved on every call instead of being stored, so this service does
      // not hold its own reference to it between calls.
      ISilverlightApplication silApp = iocContainer.Resolve<ISilverlightApplication>();

      // The content is cleared before the new view is added, so the main area only ever holds the
      // view of the last view model passed in. Without the clear, views would pile up on top of
      // each other.
      silApp.MainContent.Children.Clear();
      // The "as" cast gives null when the view model's View is not a UIElement, and that null is
      // what gets passed to Add.
      silApp.MainContent.Children.Add(extViewModel.View as UIElement);
    }

    /// <summary>
    /// Gets the main page view model.
    /// </summary>
    /// <value>The main page view model.</value>
    public IViewModel<IMainPageView> MainPageViewModel
    {
      // A fresh resolve on every read. Callers that need the same instance across reads should
      // keep the returned reference themselves.
      get { return iocContainer.Resolve<IViewModel<IMainPageView>>(); }
    }

    /// <summary>
    /// Gets the workspace page view model.
    /// </summary>
    /// <value>The workspace page view model.</value>
    public IWorkspacePageViewModel WorkspacePageViewModel
    {
      // Same per-read resolve as the other properties. Whether two reads give the same object
      // depends only on the container registration.
      get { return iocContainer.Resolve<IWorkspacePageViewModel>(); }
    }

    /// <summary>
    /// Gets the monitoring control view model.
    /// </summary>
    /// <value>The monitoring control view model.</value>
    public IViewModel<IMonitoringView> MonitoringControlViewModel
    {
      get { return iocContainer.Resolve<IViewModel<IMonitoringView>>(); }
    }

    /// <summary>
    /// Gets the rides book control view model.
    /// </summary>
    /// <value>The rides book control view model.</value>
    public IRidesBookControlViewModel RidesBookControlViewModel
    {
      get { return iocContainer.Resolve<IRidesBookControlViewModel>(); }
    }

    /// <summary>
    /// Gets the config control view model.
    /// </summary>
    /// <value>The config control view model.</value>
    public IConfigViewModel ConfigControlViewModel
    {
      get
      {
        // The lock makes concurrent first reads resolve the config view model only once, so every
        // caller shares one instance for the life of this service. All other properties resolve
        // again on each read, and their lifetime depends on how they are registered in the
        // container.
        lock (syncObj)
        {
          if (configVM == null)
          {
            // Resolved once and cached. Later changes to the container's registration for
            // IConfigViewModel have no effect after this line has run.
            configVM = iocContainer.Resolve<IConfigViewModel>();
          }

          return configVM;
        }
      }
    }

    /// <summary>
    /// Gets the rides book map control view model.
    /// </summary>
    /// <value>The rides book map control view model.</value>
    public IRidesBookMapViewModel RidesBookMapControlViewModel
    {
      get { return iocContainer.Resolve<IRidesBookMapViewModel>(); }
    }

    /// <summary>
    /// Gets the select device view model.
    /// </summary>
    /// <value>The select device view model.</value>
    public ISelectDeviceViewModel SelectDeviceViewModel
    {
      // Each read may give a new dialog view model, so state set on one instance is not seen
      // through a later read.
      get { return iocContainer.Resolve<ISelectDeviceViewModel>(); }
    }

    /// <summary>
    /// Gets the edit web user view model.
    /// </summary>
    /// <value>The edit web user view model.</value>
    public IEditWebUserViewModel EditWebUserViewModel
    {
      get { return iocContainer.Resolve<IEditWebUserViewModel>(); }
    }

    /// <summary>
    /// Gets the edit driver view model.
    /// </summary>
    /// <value>The edit driver view model.</value>
    public IEditDriverViewModel EditDriverViewModel
    {
      get { return iocContainer.Resolve<IEditDriverViewModel>(); }
    }

    /// <summary>
    /// Gets the set web user password view model.
    /// </summary>
    /// <value>The set web user password view model.</value>
    public ISetWebUserPasswordViewModel SetWebUserPasswordViewModel
    {
      get { return iocContainer.Resolve<ISetWebUserPasswordViewModel>(); }
    }

    /// <summary>
    /// Gets the change password view model.
    /// </summary>
    /// <value>The change password view model.</value>
    public IChangePasswordViewModel ChangePasswordViewModel
    {
      get { return iocContainer.Resolve<IChangePasswordViewModel>(); }
    }

    /// <summary>
    /// Gets the rides book export settings view model.
    /// </summary>
    /// <value>The rides book export settings view model.</value>
    public IRidesBookExportSettingsViewModel RidesBookExportSettingsViewModel
    {
      get { return iocContainer.Resolve<IRidesBookExportSettingsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device extended config view model.
    /// </summary>
    public IEditDeviceExtendedConfigViewModel GetEditDeviceExtendedConfigViewModel(WatchedDeviceType extDeviceType)
    {
      // Picks the extended-config view model by device type. ETLU and ET12U share the universal
      // view model. Any other value, including enum members added later, reaches the default
      // branch and throws. A new device type needs its own case here as well as a container
      // registration.
      switch (extDeviceType)
      {
        case WatchedDeviceType.LevelGC_072:
          return iocContainer.Resolve<IEditDeviceExtendedConfigLevelViewModel>();
        case WatchedDeviceType.SXMxx:
          return iocContainer.Resolve<IEditDeviceExtendedConfigSXMViewModel>();
        case WatchedDeviceType.Cytedor:
          return iocContainer.Resolve<IEditDeviceExtendedConfigCytedorViewModel>();
        case WatchedDeviceType.ETLU:
        case WatchedDeviceType.ET12U:
          return iocContainer.Resolve<IEditDeviceExtendedConfigUniversalViewModel>();
        default:
          // The caller gets an exception rather than null, so there is no need to check the result
          // for null.
          throw new ArgumentOutOfRangeException("extDeviceType");
      }
    }
    

    /// <summary>
    /// Gets the edit device fuel volume per one tick view model.
    /// </summary>
    /// <value>The edit device fuel volume per one tick view model.</value>
    public IEditDeviceFuelVolumePerOneTickViewModel EditDeviceFuelVolumePerOneTickViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceFuelVolumePerOneTickViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device mileage view model.
    /// </summary>
    /// <value>The edit device mileage view model.</value>
    public IEditDeviceMileageViewModel EditDeviceMileageViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceMileageViewModel>(); }
    }

    /// <summary>
    /// Gets the monitoring view map device context menu.
    /// </summary>
    /// <value>The monitoring view map device context menu.</value>
    public IMonitoringViewMapDeviceContextMenu MonitoringViewMapDeviceContextMenu
    {
      get { return iocContainer.Resolve<IMonitoringViewMapDeviceContextMenu>(); }
    }

    /// <summary>
    /// Gets the rides book columns settings view model.
    /// </summary>
    /// <value>The rides book columns settings view model.</value>
    public IEditRidesBookColumnsSettingsViewModel EditRidesBookColumnsSettingsViewModel
    {
      get { return iocContainer.Resolve<IEditRidesBookColumnsSettingsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device permissions view model.
    /// </summary>
    /// <value>The edit device permissions view model.</value>
    public IEditDevicePermissionsViewModel EditDevicePermissionsViewModel
    {
      get { return iocContainer.Resolve<IEditDevicePermissionsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit rides book common settings view model.
    /// </summary>
    /// <value>The edit rides book common settings view model.</value>
    public IEditRidesBookCommonSettingsViewModel EditRidesBookCommonSettingsViewModel
    {
      get { return iocContainer.Resolve<IEditRidesBookCommonSettingsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device basic config view model.
    /// </summary>
    /// <value>The edit device basic config view model.</value>
    public IEditDeviceBasicConfigViewModel EditDeviceBasicConfigViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceBasicConfigViewModel>(); }
    }

    /// <summary>
    /// Gets the edit reported appointment view model.
    /// </summary>
    /// <value>The edit reported appointment view model.</value>
    public IEditReportedAppointmentViewModel EditReportedAppointmentViewModel
    {
      get { return iocContainer.Resolve<IEditReportedAppointmentViewModel>(); }
    }

    /// <summary>
    /// Gets the help view model.
    /// </summary>
    /// <value>The help view model.</value>
    public IHelpViewModel HelpViewModel
    {
      get { return iocContainer.Resolve<IHelpViewModel>(); }
    }

    /// <summary>
    /// Gets the newsletter settings view model.
    /// </summary>
    /// <value>The newsletter settings view model.</value>
    public INewsletterSettingsViewModel NewsletterSettingsViewModel
    {
      get { return iocContainer.Resolve<INewsletterSettingsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device enginte counter calibration_4 ECinputs view model.
    /// </summary>
    /// <value>The edit device enginte counter calibration_4 ECinputs view model.</value>
    public IEditDeviceEngineCounterCalibration_4ECInputsViewModel EditDeviceEngineCounterCalibration_4ECInputsViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceEngineCounterCalibration_4ECInputsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device enginte counter calibration_5 ECinputs view model.
    /// </summary>
    /// <value>The edit device enginte counter calibration_5 ECinputs view model.</value>
    public IEditDeviceEngineCounterCalibration_5ECInputsViewModel EditDeviceEngineCounterCalibration_5ECInputsViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceEngineCounterCalibration_5ECInputsViewModel>(); }
    }
    
    /// <summary>
    /// Gets the edit monitoring map devices list columns settings view model.
    /// </summary>
    /// <value>The edit monitoring map devices list columns settings view model.</value>
    public IEditMonitoringMapDevicesListColumnsSettingsViewModel EditMonitoringMapDevicesListColumnsSettingsViewModel
    {
      get { return iocContainer.Resolve<IEditMonitoringMapDevicesListColumnsSettingsViewModel>(); }
    }

    /// <summary>
    /// Gets the newsletter settings reminder view model.
    /// </summary>
    /// <value>The newsletter settings reminder view model.</value>
    public INewsletterSettingsReminderViewModel NewsletterSettingsReminderViewModel
    {
      get { return iocContainer.Resolve<INewsletterSettingsReminderViewModel>(); }
    }

    /// <summary>
    /// Gets the new web notification view model.
    /// </summary>
    /// <value>The new web notification view model.</value>
    public INewWebNotificationViewModel NewWebNotificationViewModel
    {
      get { return iocContainer.Resolve<INewWebNotificationViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device FMS_CAN_ fuel tank volume view model.
    /// </summary>
    /// <value>The edit device FMS_CAN_ fuel tank volume view model.</value>
    public IEditDeviceFMS_CAN_FuelTankVolumeViewModel EditDeviceFMS_CAN_FuelTankVolumeViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceFMS_CAN_FuelTankVolumeViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device fuel accounting receipt view model.
    /// </summary>
    /// <value>The edit device fuel accounting receipt view model.</value>
    public IEditDeviceFuelAccountingReceiptViewModel EditDeviceFuelAccountingReceiptViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceFuelAccountingReceiptViewModel>(); }
    }

    /// <summary>
    /// Gets the edit device monthly fuel tank rest view model.
    /// </summary>
    /// <value>The edit device monthly fuel tank rest view model.</value>
    public IEditDeviceMonthlyFuelTankRestViewModel EditDeviceMonthlyFuelTankRestViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceMonthlyFuelTankRestViewModel>(); }
    }

    /// <summary>
    /// Gets the select ride reason view model.
    /// </summary>
    /// <value>The select ride reason view model.</value>
    public ISelectRideReasonViewModel SelectRideReasonViewModel
    {
      get { return iocContainer.Resolve<ISelectRideReasonViewModel>(); }
    }

    /// <summary>
    /// Gets the edit payment cards view model.
    /// </summary>
    /// <value>The edit payment cards view model.</value>
    public IPaymentCardsManagementViewModel PaymentCardsManagementViewModel
    {
      get { return iocContainer.Resolve<IPaymentCardsManagementViewModel>(); }
    }

    /// <summary>
    /// Gets the select payment cards view model.
    /// </summary>
    /// <value>The select payment cards view model.</value>
    public ISelectPaymentCardsViewModel SelectPaymentCardsViewModel
    {
      get { return iocContainer.Resolve<ISelectPaymentCardsViewModel>(); }
    }

    /// <summary>
    /// Gets the edit payment card view model.
    /// </summary>
    /// <value>The edit payment card view model.</value>
    public IEditPaymentCardViewModel EditPaymentCardViewModel
    {
      get { return iocContainer.Resolve<IEditPaymentCardViewModel>(); }
    }

    /// <summary>
    /// Gets the edit export setting view model.
    /// </summary>
    /// <value>The edit export setting view model.</value>
    public IEditAutomaticExportSettingViewModel EditAutoExportSettingViewModel
    {
      get { return iocContainer.Resolve<IEditAutomaticExportSettingViewModel>(); }
    }

    /// <summary>
    /// Shows the error provided.
    /// </summary>
    /// <param name="extMessage">The ext controller message.</param>
    public void MessageBoxPopUpError(string extMessage)
    {
      // create mode will instantiated view and viewmodel
      // but it is must Show() msgbox content
      MessageBoxPopUpError silChildWindowMsgBox = new MessageBoxPopUpError(extMessage);

      // This method returns as soon as Show is called and gives no result back. Callers that need
      // the outcome use the question overload with its callback.
      silChildWindowMsgBox.Show();
    }

    /// <summary>
    /// Shows the message provided.
    /// </summary>
    /// <param name="extMessage">The ext controller message.</param>
    /// <param name="extDefaultResult">A MessageBoxResult value that specifies the default result of the message box. The default is 'None'.</param>
    /// <param name="extOnMessageBoxClosed">On message box OK/YES/NO click call out</param>
    public void MessageBoxPopUpQuestion(string extMessage, MessageBoxResult extDefaultResult, Action<MessageBoxResult> extOnMessageBoxClosed)
    {
      // create mode will instantiated view and viewmodel
      // but it is must Show() msgbox content
      MessageBoxPopUpQuestion silChildWindowMsgBox = new MessageBoxPopUpQuestion(extMessage, extDefaultResult, extOnMessageBoxClosed);

      // The user's answer only arrives through extOnMessageBoxClosed. Code placed after this call
      // runs before the user has answered.
      silChildWindowMsgBox.Show();
    }

    /// <summary>
    /// Message box popup info
    /// </summary>
    /// <param name="extMessage">
    /// The ext message.
    /// </param>
    public void MessageBoxPopUpInfo(string extMessage)
    {
      // create mode will instantiated view and viewmodel
      // but it is must Show() msgbox content
      MessageBoxPopUpInfo silChildWindowMsgBox = new MessageBoxPopUpInfo(extMessage);

      silChildWindowMsgBox.Show();
    }

    /// <summary>
    /// Message box popup info
    /// </summary>
    /// <param name="extMessage">
    /// The ext message.
    /// </param>
    /// <param name="extWindowClosed">
    /// The ext window closed.
    /// </param>
    public void MessageBoxPopUpInfo(string extMessage, Action extWindowClosed)
    {
      // The callback goes to the popup, which decides when to invoke it. This method does not wait
      // for the popup to close.
      MessageBoxPopUpInfo silChildWindowMsgBox = new MessageBoxPopUpInfo(extMessage, extWindowClosed);

      silChildWindowMsgBox.Show();
    }

    public void ErrorPopUpDialog(string extMessage, Exception extException)
    {
      // The exception is passed along with the message so the dialog can show both. Nothing here
      // reads or logs the exception.
      ErrorPopUpDialog silChildWindowErrMsgBox = new ErrorPopUpDialog(extMessage, extException);

      // The window exists but nothing is displayed until Show is called.
      silChildWindowErrMsgBox.Show();
    }

    /// <summary>
    /// Gets the save file dialog.
    /// </summary>
    /// <value>The save file dialog.</value>
    public ISaveFileDialog SaveFileDialog
    {
      // The file dialog is resolved per read. Any state from a previous use depends on how it is
      // registered, not on this service.
      get { return iocContainer.Resolve<ISaveFileDialog>(); }
    }

    /// <summary>
    /// Gets the open file dialog.
    /// </summary>
    /// <value>The open file dialog.</value>
    public IOpenFileDialog OpenFileDialog
    {
      get { return iocContainer.Resolve<IOpenFileDialog>(); }
    }
    
    /// <summary>
    /// Gets the map device detail view model.
    /// </summary>
    /// <typeparam name="viewType">The ViewModel type.</typeparam>
    public IDeviceDetailInMapViewModel<viewType> MapDeviceDetailViewModel<viewType>() where viewType : IDeviceDetailInMapView
    {
      // Each closed generic type must be registered separately. A view type with no matching
      // registration fails on resolve, not when this code is compiled.
      return iocContainer.Resolve<IDeviceDetailInMapViewModel<viewType>>();
    }

    /// <summary>
    /// Shows the window dialog
    /// </summary>
    public void AboutBoxPopUp()
    {
      // The about box view model is resolved per call, and it is not returned. Callers cannot
      // reach it after it is shown.
      IAboutBoxViewModel aboutBoxViewModel = iocContainer.Resolve<IAboutBoxViewModel>();

      // Show is called on the view directly, so the view model must already expose a window-like
      // View when it comes out of the container.
      aboutBoxViewModel.View.Show();
    }

    /// <summary>
    /// Gets the show ssubordinate users for device view model.
    /// </summary>
    /// <value>The show ssubordinate users for device view model.</value>
    public ISubordinateUsersForDeviceViewModel ShowSubordinateUsersForDeviceViewModel
    {
      get
      {
        // A new resolve each time the property is read. Configure the returned instance before
        // showing it, and do not read the property again to reach the same dialog.
        return iocContainer.Resolve<ISubordinateUsersForDeviceViewModel>();
      }
    }

    /// <summary>
    /// Gets the change custom email sender address view model.
    /// </summary>
    /// <value>The change custom email sender address view model.</value>
    public IChangeCustomEmailSenderAddressViewModel ChangeCustomEmailSenderAddressViewModel
    {
      get
      {
        return iocContainer.Resolve<IChangeCustomEmailSenderAddressViewModel>();
      }
    }

    ///<summary>
    /// Gets the ISelectRouteViewModel
    ///</summary>
    public ISelectRouteViewModel SelectRouteViewModel
    {
      get { return iocContainer.Resolve<ISelectRouteViewModel>(); }
    }

    ///<summary>
    /// Gets the IEditDeviceSettingsViewModel
    ///</summary>
    public IEditDeviceSettingsViewModel EditDeviceSettingsViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceSettingsViewModel>(); }
    }

    ///<summary>
    /// Gets the IEditRouteViewModel
    ///</summary>
    public IEditRouteViewModel EditRouteViewModel
    {
      get { return iocContainer.Resolve<IEditRouteViewModel>(); }
    }

    /// <summary>
    /// Gets the IEditDeviceSMSNotificationLimitViewModel
    /// </summary>
    public IEditDeviceSMSNotificationLimitViewModel EditDeviceSMSNotificationLimitViewModel
    {
      get { return iocContainer.Resolve<IEditDeviceSMSNotificationLimitViewModel>(); }
    }

    /// <summary>
    /// Gets the IEditEtloc50SMSNotificationViewModel
    /// </summary>
    public IEditEtloc50SMSNotificationViewModel EditEtloc50SMSNotificationViewModel
    {
      get { return iocContainer.Resolve<IEditEtloc50SMSNotificationViewModel>(); }
    }

    /// <summary>
    /// Gets the IGuardedRouteFromArchiveDataViewModel
    /// </summary>
    public IGuardedRouteFromArchiveDataViewModel GuardedRouteFromArchiveDataViewModel
    {
      get { return iocContainer.Resolve<IGuardedRouteFromArchiveDataViewModel>(); }
    }

    /// <summary>
    /// Gets the ISentSmsRecordsViewModel
    /// </summary>
    public ISentSMSRecordsViewModel SentSMSRecordsViewModel
    {
      get { return iocContainer.Resolve<ISentSMSRecordsViewModel>(); }
    }
    #endregion
  }
}
