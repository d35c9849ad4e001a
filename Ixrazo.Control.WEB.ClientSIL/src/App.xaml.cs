/*
 * Bootstraps the browser client application: it reads start-up settings from the page query
 * string, builds a dependency container in two phases and then hands control to the main page view
 * model. The constructor parses the query string and creates an almost empty container, and the
 * Startup handler later sets the root visual and the logger and completes the container. The
 * completion first registers shared services, views and view models and then resolves local
 * storage to settle the client mode. It next registers the one main page view for that mode,
 * passes the start-up values to the shared client services, and calls every dependency check and
 * every runnable component. Unhandled exceptions are shown, logged and, outside a debugger,
 * rethrown into the hosting page as a JavaScript error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.SysSIL.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geodesy;
using Ixrazo.Utils.SysSIL.Portable.Geodesy.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;
using Ixrazo.Utils.SysSIL.Portable.Geometry.Interface;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Autofac;
using Autofac.Builder;
using Autofac.Modules;
using DanielVaughan.Logging;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.EditDeviceExtendedConfigViewModel;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.View.EditDeviceExtendedConfigView;
using Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView;
using System.Windows.Browser;
using Ixrazo.Control.WEB.ClientSIL.View.Intefrace;

namespace Ixrazo.Control.WEB.ClientSIL
{
  public partial class App : Application, ISilverlightApplication
  {
    /// <summary>
    /// Static logger assigned in Application_Startup just before the container is completed, so it
    /// is null until then; FinalizeIoCContainer both writes to it and registers it in the
    /// container.
    /// </summary>
    private static ILog log;
    /// <summary>
    /// Created in the constructor with only the collection module and extended later through
    /// builder.Build(container) calls, so every component lives in this one container.
    /// </summary>
    private IContainer iocContainer;
    /// <summary>
    /// Root visual created in Application_Startup; MainContent reads its grid, so that property
    /// only works after Startup has run.
    /// </summary>
    private AppPage appMainPage;

    /// <summary>
    /// The next six fields are filled by ProcessStartupParams in the browser only; out of browser
    /// they keep their default values (empty strings, false, the enums' zero values) except
    /// clientMode, which FinalizeIoCContainer then reads from local storage.
    /// </summary>
    private ClientModes clientMode;
    private LoginModes loginMode;
    private string userName = string.Empty;
    private string userPassword = string.Empty;
    private bool autoLogin;
    private bool oobEnabled;

    /// <summary>
    /// Query string parameters are read first, so the start-up fields already hold their values
    /// when the Startup event later completes the container.
    /// </summary>
    public App()
    {
      ProcessStartupParams();

      // The collection module lets the container resolve IEnumerable of a service, which
      // FinalizeIoCContainer relies on when it fetches all dependency checkers and runnable
      // components.
      ContainerBuilder builder = new ContainerBuilder();
      builder.RegisterModule(new ImplicitCollectionSupportModule());
      this.iocContainer = builder.Build(); // own container, which will be completed in Application_Startup()

      // The handlers are attached here and fire only after construction, so Application_Startup
      // can rely on the fields parsed above.
      this.Startup += this.Application_Startup;
      this.Exit += this.Application_Exit;
      this.UnhandledException += this.Application_UnhandledException;

      this.InitializeComponent();
    }

    /// <summary>
    /// Sets singleton objects form saved state if any and update the settings values.
    /// </summary>
    private void FinalizeIoCContainer()
    {
      // Any exception is logged and rethrown, so a failed start-up still reaches
      // Application_UnhandledException; this works only because log is assigned before this method
      // is called.
      try
      {
        // First phase: services, views and view models that do not depend on the client mode; they
        // are added to the existing container at the Build call below.
        ContainerBuilder builder;

        builder = new ContainerBuilder();
        // The running App instance is returned by the lambda rather than built by the container,
        // and its unset properties are filled while it is being activated.
        builder.Register<App>(c => this).As<ISilverlightApplication>().OnActivating(ActivatingHandler.InjectUnsetProperties).ExternallyOwned(); // ExternallyOwned protects against disposing by IoC container

        // SingletonScoped means one instance per container; InjectUnsetProperties fills the
        // component's still-unset properties right after it is created, which is how most
        // components below receive their dependencies.
        builder.Register<MainPageViewModel>().As<IViewModel<IMainPageView>>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<WorkspacePage>().As<IWorkspacePageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        // One component exposed under three services, so resolving any of these interfaces yields
        // the same singleton view model.
        builder.Register<WorkspacePageViewModel>().As<IViewModel<IWorkspacePageView>>().As<IWorkspacePageViewModel>().As<IReinitializable>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<RidesBookViewControl>().As<IRidesBookView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        // The two-type As form also gives one instance under both interfaces, so the rides book
        // view model and its day data provider are the same object.
        builder.Register<RidesBookViewModel>().As<IRidesBookControlViewModel, IRidesBookDayDataInfoProvider>().As<IReinitializable>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<RidesBookMapViewControl>().As<IRidesBookMapView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<RidesBookMapViewModel>().As<IRidesBookMapViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<ConfigViewControl>().As<IConfigView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<ConfigViewModel>().As<IConfigViewModel>().As<IReinitializable>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // Dialog-style view and view model pairs from here on are FactoryScoped, so each resolve
        // creates a fresh instance and no state from an earlier dialog is reused.
        builder.Register<SelectDevicePage>().As<ISelectDeviceView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SelectDeviceViewModel>().As<ISelectDeviceViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditWebUserPage>().As<IEditWebUserView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditWebUserViewModel>().As<IEditWebUserViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDriverPage>().As<IEditDriverView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDriverViewModel>().As<IEditDriverViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<ChangePasswordView>().As<IChangePasswordView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<ChangePasswordViewModel>().As<IChangePasswordViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<SetWebUserPasswordView>().As<ISetWebUserPasswordView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SetWebUserPasswordViewModel>().As<ISetWebUserPasswordViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceExtendedConfigViewLevel>().As<IEditDeviceExtendedConfigViewLevel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceExtendedConfigLevelViewModel>().As<IEditDeviceExtendedConfigLevelViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceExtendedConfigViewSXM>().As<IEditDeviceExtendedConfigViewSXM>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceExtendedConfigSXMViewModel>().As<IEditDeviceExtendedConfigSXMViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceExtendedConfigViewUniversal>().As<IEditDeviceExtendedConfigViewUniversal>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceExtendedConfigUniversalViewModel>().As<IEditDeviceExtendedConfigUniversalViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceExtendedConfigViewCytedor>().As<IEditDeviceExtendedConfigViewCytedor>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceExtendedConfigCytedorViewModel>().As<IEditDeviceExtendedConfigCytedorViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<RidesBookExportSettingsView>().As<IRidesBookExportSettingsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<RidesBookExportSettingsViewModel>().As<IRidesBookExportSettingsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        // Monitoring, like the workspace, rides book and config pairs, stays singleton, so
        // switching away and back reuses the same view and view model.
        builder.Register<MonitoringViewControl>().As<IMonitoringView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<MonitoringViewModel>().As<IViewModel<IMonitoringView>>().As<IReinitializable>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<DeviceDetailInMapViewLevel>().As<IDeviceDetailInMapViewLevel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        // Device detail view models are registered against a generic interface closed over their
        // view interface, so a consumer picks the variant by the view type it asks for.
        builder.Register<DeviceDetailInMapViewModelLevel>().As<IDeviceDetailInMapViewModel<IDeviceDetailInMapViewLevel>>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<DeviceDetailInMapViewUniversal>().As<IDeviceDetailInMapViewUniversal>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<DeviceDetailInMapViewModelUniversal>().As<IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal>>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<DeviceDetailInMapViewSXM>().As<IDeviceDetailInMapViewSXM>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<DeviceDetailInMapViewModelSXM>().As<IDeviceDetailInMapViewModel<IDeviceDetailInMapViewSXM>>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<DeviceDetailInMapViewCytedor>().As<IDeviceDetailInMapViewCytedor>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<DeviceDetailInMapViewModelCytedor>().As<IDeviceDetailInMapViewModel<IDeviceDetailInMapViewCytedor>>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<DeviceDetailInMapViewKKM>().As<IDeviceDetailInMapViewKKM>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<DeviceDetailInMapViewModelKKM>().As<IDeviceDetailInMapViewModel<IDeviceDetailInMapViewKKM>>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceFuelVolumePerOneTickView>().As<IEditDeviceFuelVolumePerOneTickView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceFuelVolumePerOneTickViewModel>().As<IEditDeviceFuelVolumePerOneTickViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceMileageView>().As<IEditDeviceMileageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceMileageViewModel>().As<IEditDeviceMileageViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<GuardedRouteFromArchiveDataView>().As<IGuardedRouteFromArchiveDataView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<GuardedRouteFromArchiveDataViewModel>().As<IGuardedRouteFromArchiveDataViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditRidesBookColumnsSettingsView>().As<IEditRidesBookColumnsSettingsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditRidesBookColumnsSettingsViewModel>().As<IEditRidesBookColumnsSettingsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDevicePermissionsView>().As<IEditDevicePermissionsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDevicePermissionsViewModel>().As<IEditDevicePermissionsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditRidesBookCommonSettingsView>().As<IEditRidesBookCommonSettingsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditRidesBookCommonSettingsViewModel>().As<IEditRidesBookCommonSettingsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceBasicConfigView>().As<IEditDeviceBasicConfigView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceBasicConfigViewModel>().As<IEditDeviceBasicConfigViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditReportedAppointmentView>().As<IEditReportedAppointmentView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditReportedAppointmentViewModel>().As<IEditReportedAppointmentViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditRouteView>().As<IEditRouteView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditRouteViewModel>().As<IEditRouteViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<HelpView>().As<IHelpView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<HelpViewModel>().As<IHelpViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<AboutBoxPopUp>().As<IAboutBoxView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<AboutBoxViewModel>().As<IAboutBoxViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<NewsletterSettingsView>().As<INewsletterSettingsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<NewsletterSettingsViewModel>().As<INewsletterSettingsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceEngineCounterCalibration_4ECInputsView>().As<IEditDeviceEngineCounterCalibration_4ECInputsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceEngineCounterCalibration_4ECInputsViewModel>().As<IEditDeviceEngineCounterCalibration_4ECInputsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceEngineCounterCalibration_5ECInputsView>().As<IEditDeviceEngineCounterCalibration_5ECInputsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceEngineCounterCalibration_5ECInputsViewModel>().As<IEditDeviceEngineCounterCalibration_5ECInputsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditMonitoringMapDevicesListColumnsSettingsView>().As<IEditMonitoringMapDevicesListColumnsSettingsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditMonitoringMapDevicesListColumnsSettingsViewModel>().As<IEditMonitoringMapDevicesListColumnsSettingsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<NewsletterSettingsReminderView>().As<INewsletterSettingsReminderView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<NewsletterSettingsReminderViewModel>().As<INewsletterSettingsReminderViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceFMS_CAN_FuelTankVolumeView>().As<IEditDeviceFMS_CAN_FuelTankVolumeView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceFMS_CAN_FuelTankVolumeViewModel>().As<IEditDeviceFMS_CAN_FuelTankVolumeViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceMonthlyFuelTankRestView>().As<IEditDeviceMonthlyFuelTankRestView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceMonthlyFuelTankRestViewModel>().As<IEditDeviceMonthlyFuelTankRestViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceFuelAccountingReceiptView>().As<IEditDeviceFuelAccountingReceiptView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceFuelAccountingReceiptViewModel>().As<IEditDeviceFuelAccountingReceiptViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<SelectRideReasonView>().As<ISelectRideReasonView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SelectRideReasonViewModel>().As<ISelectRideReasonViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<PaymentCardsManagementView>().As<IPaymentCardsManagementView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<PaymentCardsManagementViewModel>().As<IPaymentCardsManagementViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<SelectPaymentCardsView>().As<ISelectPaymentCardsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SelectPaymentCardsViewModel>().As<ISelectPaymentCardsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditPaymentCardView>().As<IEditPaymentCardView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditPaymentCardViewModel>().As<IEditPaymentCardViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditAutomaticExportSettingView>().As<IEditAutomaticExportSettingView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditAutomaticExportSettingViewModel>().As<IEditAutomaticExportSettingViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<SubordinateUsersForDeviceView>().As<ISubordinateUsersForDeviceView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SubordinateUsersForDeviceViewModel>().As<ISubordinateUsersForDeviceViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<ChangeCustomEmailSenderAddressView>().As<IChangeCustomEmailSenderAddressView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<ChangeCustomEmailSenderAddressViewModel>().As<IChangeCustomEmailSenderAddressViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<MonitoringViewMapDeviceContextMenu>().As<IMonitoringViewMapDeviceContextMenu>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        // One singleton behind three interfaces: values written through IClientViewModelServices
        // later in FinalizeIoCContainer are seen by anything resolving the inactivity interfaces.
        builder.Register<ClientViewModelServices>().As<IClientViewModelServices>().As<IUserInactivityConfigurationProvider>().As<IUserInactivityTimeoutProcessor>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<SilverlightCurrentAppServices>().As<ISilverlightCurrentAppServices>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<EditDeviceSettingsView>().As<IEditDeviceSettingsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceSettingsViewModel>().As<IEditDeviceSettingsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SelectRouteView>().As<ISelectRouteView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SelectRouteViewModel>().As<ISelectRouteViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EditDeviceSMSNotificationLimitView>().As<IEditDeviceSMSNotificationLimitView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditDeviceSMSNotificationLimitViewModel>().As<IEditDeviceSMSNotificationLimitViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditEtloc50SMSNotificationView>().As<IEditEtloc50SMSNotificationView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<EditEtloc50SMSNotificationViewModel>().As<IEditEtloc50SMSNotificationViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<SentSMSRecordsView>().As<ISentSMSRecordsView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<SentSMSRecordsViewModel>().As<ISentSMSRecordsViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<NewWebNotificationView>().As<INewWebNotificationView>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<NewWebNotificationViewModel>().As<INewWebNotificationViewModel>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<MapViewTrackItemContextMenu>().As<ITrackItemContextMenuRidesBookMap>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<MapViewTrackItemContextMenu>().As<ITrackItemContextMenuMonitoringMap>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // Server connectors are singletons, so all view models share one connector instance for
        // each of the two service interfaces.
        builder.Register<ServerWebServicesConnector>().As<IServerServices>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<ServerWebServicesFreeConnector>().As<IServerFreeServices>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<SilViewModelGuiServices>().As<ISilViewModelGuiServices>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<RidesBookRideFuelAccountingReceiptProcessor>().As<IRidesBookRideFuelAccountingReceiptProcessor>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<DriversConfigProvider>().As<IDriversConfigProvider>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<MapDayDataCache>().As<IMapDayDataCache>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // The UI dispatcher is a single shared instance for all components that need to marshal
        // work onto the UI thread.
        builder.Register<RuntimeUIDispatcher>().As<IUIDispatcher>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<PushpinImageFactory>().As<IPushpinImageFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<GuardedRouteDataBrushFactory>().As<IGuardedRouteDataBrushFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<RidesBookViewGUISettingsInfoServices>().As<IRidesBookViewGUISettingsInfoServices>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<MapDeviceBL>().As<IMapDeviceBL>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<DeviceStateBrushFactory>().As<IDeviceStateBrushFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<RideStateBrushFactory>().As<IRideStateBrushFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<PaymentCardStateBrushFactory>().As<IPaymentCardStateBrushFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<ReportedAppointmentStateBrushFactory>().As<IReportedAppointmentStateBrushFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // The external browser helper is FactoryScoped, so each consumer gets its own instance.
        builder.Register<ExternalWebBrowser>().As<IExternalWebBrowser>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<EngineCounterCalibrationConstantSelector>().As<IEngineCounterCalibrationConstantSelector>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<MonitoringViewGUISettingsInfoServices>().As<IMonitoringViewGUISettingsInfoServices>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<RidesBookColumnHeaders>().As<IRidesBookColumnHeaders>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<DeviceStateEventInfoItemFactory>().As<IDeviceStateEventInfoItemFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<WebUserInfoItemFactory>().As<IWebUserInfoItemFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        // Qualified with View. so the app's own dialog wrappers are registered rather than the
        // framework dialog classes of the same name.
        builder.Register<View.SaveFileDialog>().As<ISaveFileDialog>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();
        builder.Register<View.OpenFileDialog>().As<IOpenFileDialog>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<UserInactivityDetector>().As<IUserInactivityDetector>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // charts
        builder.Register<HistogramDataChartInfoFactory>().As<IHistogramDataChartInfoFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<ImageTools>().As<IImageTools>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<AsyncDataPagedCollectionViewFactory>().As<IAsyncDataPagedCollectionViewFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<RideTypeDetector>().As<IRideTypeDetector>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<GuardedRoutesDataProvider>().As<IGuardedRoutesDataProvider>().As<IReinitializable>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<GuardedRouteDataFactory>().As<IGuardedRouteDataFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<GuardedRouteDataBrushFactory>().As<IGuardedRouteDataBrushFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<CustomPlaceNameDefinitionTools>().As<ICustomPlaceNameDefinitionTools>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<ConversionInstantiable>().As<IConversion>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // The isolated storage wrapper is created per resolve, unlike the settings provider below,
        // which is one shared instance.
        builder.Register<IsolatedStorageFileWrapper>().As<IIsolatedStorageFile>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<WatchedDeviceExtendedConfigProvider>().As<IWatchedDeviceExtendedConfigProvider>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<MapDeviceTrackFactory>().As<IMapDeviceTrackFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<MapDeviceTrackItemFactory>().As<IMapDeviceTrackItemFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<BaseStationMapTracesManager>().As<IBaseStationMapTracesManager>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<BaseStationDetector>().As<IBaseStationDetector>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<OneTrackManagerFactory>().As<IOneTrackManagerFactory>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<GeodeticTools>().As<IGeodeticTools>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        // Loggers are registered per consumer type, so GeodeticTools and KmlDataParser each
        // resolve their own ILogger of their own type.
        builder.Register<DanielVaughanLogger<GeodeticTools>>().As<ILogger<GeodeticTools>>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<GeometryRoutines>().As<IGeometryRoutines>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        builder.Register<LocalStorageSettingsProvider>().As<ILocalStorageSettingsProvider>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // The AES provider is FactoryScoped, so each consumer receives a separate crypto instance.
        builder.Register<AesCryptoProvider>().As<ICryptoProvider128bit>().OnActivated(ActivatedHandler.InjectUnsetProperties).FactoryScoped();

        builder.Register<KmlDataParser>().As<IKmlDataParser>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();
        builder.Register<DanielVaughanLogger<KmlDataParser>>().As<ILogger<KmlDataParser>>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped();

        // The lambda reads the static log field at resolve time and the registration is externally
        // owned, so the container never disposes the logger.
        builder.Register<ILog>(c => log).As<ILog>().ExternallyOwned();

        // Adds the first-phase registrations to the existing container; the two Resolve calls just
        // below depend on this having happened.
        builder.Build(this.iocContainer);

        // Second phase: a fresh builder collects the mode-specific main page registration that can
        // only be chosen once local storage has been read.
        builder = new ContainerBuilder();
        ISilverlightCurrentAppServices silverlightCurrentAppServices = this.iocContainer.Resolve<ISilverlightCurrentAppServices>(); // ViewModel can store initial values in isolated storage so isolated storage must exist
        IClientViewModelServices clientViewModelServices = this.iocContainer.Resolve<IClientViewModelServices>();
        // Out of browser ProcessStartupParams reads no query string, so the mode saved by an
        // earlier in-browser run is used, or Standard when none was saved; in the browser the
        // query string value is saved for those later runs.
        if (silverlightCurrentAppServices.IsRunningOutOfBrowser)
        {
          if (clientViewModelServices.LocalStorage.ClientMode.HasValue)
          {
            this.clientMode = clientViewModelServices.LocalStorage.ClientMode.Value;
          }
          else
          {
            this.clientMode = ClientModes.Standard;
          }
        }
        else
        {
          clientViewModelServices.LocalStorage.ClientMode = this.clientMode;
        }

        // Exactly one IMainPageView is registered; Cytedor_DE uses MainPageSyvaNia, and Standard
        // or any other value falls to MainPage.
        switch (clientMode)
        {
          case ClientModes.Soldemex:
            {
              builder.Register<MainPageSoldemex>().As<IMainPageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped(); break;
            }
          case ClientModes.Cytedor_EN:
            {
              builder.Register<MainPageCytedorEN>().As<IMainPageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped(); break;
            }
          case ClientModes.Cytedor_CS:
            {
              builder.Register<MainPageCytedorCS>().As<IMainPageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped(); break;
            }
          case ClientModes.Cytedor_DE:
            {
              builder.Register<MainPageSyvaNia>().As<IMainPageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped(); break;
            }
          default:
            {
              builder.Register<MainPage>().As<IMainPageView>().OnActivated(ActivatedHandler.InjectUnsetProperties).SingletonScoped(); break;
            }
        }

        // Both AppendRegistration calls act on the container itself, not on builder, and run
        // before the final build and before the collections of these services are resolved below.
        AutofacUtility.AppendRegistration<ICheckInjectedDependencies>(this.iocContainer);

        AutofacUtility.AppendRegistration<IRunnableComponent>(this.iocContainer);

        // Completes the container with the chosen main page view; after this every service the
        // application uses can be resolved.
        builder.Build(this.iocContainer);

        // The start-up values go into the shared client services before any Check or Run call, so
        // those components see the final mode, login values and OOB flag.
        clientViewModelServices.ClientMode = this.clientMode;
        clientViewModelServices.LoginMode = this.loginMode;
        clientViewModelServices.InitialUserName = this.userName;
        clientViewModelServices.InitialUserPassword = this.userPassword;
        clientViewModelServices.InitialAutoLogin = this.autoLogin;
        clientViewModelServices.OOBEnabled = this.oobEnabled;

        // Resolving the collection activates every registered checker, so singletons among them
        // are created here if they do not exist yet.
        IEnumerable<ICheckInjectedDependencies> checkInjectedDependencies = this.iocContainer.Resolve<IEnumerable<ICheckInjectedDependencies>>();
        foreach (ICheckInjectedDependencies obj in checkInjectedDependencies)
        {
          // Each checker and each runnable component is logged with its full type name before its
          // call, so a start-up failure can be traced to the last component named.
          log.DebugFormat("ICheckInjectedDependencies.Check() called for: {0}", obj.GetType().FullName);
          obj.Check(); // also for services registering on the web server
        }

        // Runnable components are started only after every dependency check has passed; a failing
        // check throws into the catch below and no component runs.
        IEnumerable<IRunnableComponent> runnableComponents = this.iocContainer.Resolve<IEnumerable<IRunnableComponent>>();
        foreach (IRunnableComponent obj in runnableComponents)
        {
          log.DebugFormat("IRunnableComponent.Run() called for: {0}", obj.GetType().FullName);
          obj.Run();
        }
      }
      catch (Exception ex)
      {
        log.Error("exception during startup", ex);
        throw;
      }
    }

    /// <summary>
    /// Does nothing out of browser, where the page query string is not read. Each key is matched
    /// case-insensitively by upper-casing it, and a missing key gives a default KeyValuePair whose
    /// Key is null, which the null checks detect.
    /// </summary>
    private void ProcessStartupParams()
    {
      if (!Application.Current.IsRunningOutOfBrowser)
      {
        // CLIENTMODE
        var queryParam = HtmlPage.Document.QueryString.Where(cm => (cm.Key.ToUpper() == "CLIENTMODE")).FirstOrDefault();
        if (queryParam.Key != null && queryParam.Key.ToUpper() == "CLIENTMODE")
        {
          try
          {
            clientMode = (ClientModes)Enum.Parse(typeof(ClientModes), queryParam.Value, true);
          }
          catch
          {
            clientMode = ClientModes.Standard; // default
          }
        }
        else
        {
          clientMode = ClientModes.Standard; // default
        }

        // LOGINMODE
        queryParam = HtmlPage.Document.QueryString.Where(cm => (cm.Key.ToUpper() == "LOGINMODE")).FirstOrDefault();
        if (queryParam.Key != null && queryParam.Key.ToUpper() == "LOGINMODE")
        {
          try
          {
            loginMode = (LoginModes)Enum.Parse(typeof(LoginModes), queryParam.Value, true);
          }
          catch
          {
            loginMode = LoginModes.Standard; // default
          }
        }
        else
        {
          loginMode = LoginModes.Standard; // default
        }

        // USER
        queryParam = HtmlPage.Document.QueryString.Where(u => (u.Key.ToUpper() == "USER")).FirstOrDefault();
        if (queryParam.Key != null && queryParam.Key.ToUpper() == "USER")
        {
          try
          {
            userName = HttpUtility.UrlDecode(queryParam.Value);
          }
          catch
          {
            userName = string.Empty; // default
          }
        }
        else
        {
          userName = string.Empty; // default
        }

        // PASSWORD
        queryParam = HtmlPage.Document.QueryString.Where(p => (p.Key.ToUpper() == "PASSWORD")).FirstOrDefault();
        if (queryParam.Key != null && queryParam.Key.ToUpper() == "PASSWORD")
        {
          try
          {
            userPassword = HttpUtility.UrlDecode(queryParam.Value);
          }
          catch
          {
            userPassword = string.Empty; // default
          }
        }
        else
        {
          userPassword = string.Empty; // default
        }

        // AUTOLOGIN
        queryParam = HtmlPage.Document.QueryString.Where(al => (al.Key.ToUpper() == "AUTOLOGIN")).FirstOrDefault();
        if (queryParam.Key != null && queryParam.Key.ToUpper() == "AUTOLOGIN")
        {
          autoLogin = true;
        }
        else
        {
          autoLogin = false; // default
        }

        // OOBEnabled
        oobEnabled = true;
      }
    }

    /// <summary>
    /// The order matters: the root page must exist before log is created from its type, and log
    /// must exist before FinalizeIoCContainer, which logs and registers it.
    /// </summary>
    private void Application_Startup(object sender, StartupEventArgs e)
    {
      // Created before the container is completed, so MainContent already has a grid while
      // components are checked and run.
      this.appMainPage = new AppPage();
      Application.Current.RootVisual = this.appMainPage;

      // The logger is named after the AppPage type, so all entries from this class, including
      // unhandled exceptions, are logged under that name.
      log = LogManager.GetLog(this.appMainPage.GetType());
      this.FinalizeIoCContainer();

      ContainerBuilder builder = new ContainerBuilder();
      builder.Build(this.iocContainer);

      // Activating the main page view model is the last start-up step and hands control to the
      // view models.
      ISilViewModelGuiServices clientGuiServices = this.iocContainer.Resolve<ISilViewModelGuiServices>();
      clientGuiServices.SetActiveViewModel(clientGuiServices.MainPageViewModel);
    }

    /// <summary>
    /// Exposes the content grid of the root page; it throws if read before Application_Startup has
    /// created appMainPage.
    /// </summary>
    public Grid MainContent
    {
      get { return this.appMainPage._mainContent; }
    }

    private void Application_Exit(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The message box and the log entry appear in all cases; the exception is marked handled and
    /// rethrown into the page only when no debugger is attached, so under a debugger it stays
    /// unhandled.
    /// </summary>
    private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
    {
      MessageBox.Show("Application_UnhandledException: " + e.ExceptionObject.Message);
      log.Error("Unhandled EXCEPTION", e.ExceptionObject);

      if (!Debugger.IsAttached)
      {
        // This prevents the Silverlight plugin from crashing. According to MSDN:
        // --> Silverlight will crash unless you set this property to true in your
        // --> Application_UnhandledException method. If you do not want to handle
        // --> the exception completely you can set this property to true, show an
        // --> error in the Silverlight app, and then allow JavaScript to handle
        // --> the unhandled exception too.

        e.Handled = true;
        // Reporting is posted through the dispatcher, so ReportErrorToDOM runs later, after this
        // handler has returned.
        Deployment.Current.Dispatcher.BeginInvoke(() => this.ReportErrorToDOM(e));
      }
    }

    /// <summary>
    /// Works only in the browser, where a host page exists to receive the error; any exception
    /// while building or evaluating the script is caught and dropped, so reporting never raises a
    /// further exception here.
    /// </summary>
    private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
    {
      try
      {
        if (!Application.Current.IsRunningOutOfBrowser)
        {
          string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
          // Backslashes are doubled first so the later replacements are not escaped again; double
          // quotes become single quotes and CRLF, LF and CR each become a literal \n. Example: Bad
          // "x" followed by CRLF becomes Bad 'x'\n.
          errorMsg = errorMsg.Replace(@"\", @"\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\n");

          // The escaped text is placed inside a double-quoted JavaScript string, and the thrown
          // Error passes the failure on to the hosting page's own error handling.
          HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
