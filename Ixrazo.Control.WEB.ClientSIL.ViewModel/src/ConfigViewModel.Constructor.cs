/*
 * Builds the configuration screen's view model, which covers web users, drivers, devices, reported
 * appointments, automatic exports, SMS settings, guarded routes and custom place names. The
 * constructor takes its collaborators by injection and rejects any null one before storing it. It
 * then creates, for each server completion and each dialog-closed callback, a delegate plus a
 * wrapper around it; the wrapper, not the bare method, is what gets attached to event sources.
 * Last, it subscribes to device change notifications and to server place-name events, and fills
 * UserDevices with the devices that pass a filter. Because the wrappers must exist before anything
 * is subscribed, these steps have to stay in this order.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    using System.ComponentModel;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ServiceModel;
    using Autofac;
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.InterfaceSIL;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.WEB.ClientSIL.View;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.SilverlightMap;
    using Ixrazo.Utils.Silverlight.Interface;
    using Ixrazo.Utils.SysSIL;
    using Ixrazo.Utils.SysSIL.Portable.Interface;
    using DanielVaughan.Logging;


    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel, IViewModel<IConfigView>,
        IGeneralViewModel, IReinitializable {
        #region Constructor
        /// <summary>
        /// The first five arguments go straight to the base class, and that call runs before any
        /// line of this body. Every other argument is required: a null one throws
        /// ArgumentNullException named after that parameter. Once the checks pass, the constructor
        /// subscribes to events on extClientServices and on its Server, and it reads that object's
        /// device list, so the object must be ready to use when it is passed in.
        /// </summary>
        public ConfigViewModel(
                IConfigView extView, 
                IUIDispatcher extUIDispatcher, 
                IUserInactivityDetector extInactivityDetector, 
                IUserInactivityConfigurationProvider extUserInactivityConfig, 
                IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, 
                IClientViewModelServices extClientServices ,
                ISilViewModelGuiServices extClientGuiServices,
                ILog extLog,
                IRidesBookViewGUISettingsInfoServices extRBVGUISettingsInfoServices,
                IReportedAppointmentStateBrushFactory extRAStateBrushFactory,
                IGuardedRouteDataFactory extGuardedRouteDataFactory,
                IKmlDataParser extKmlDataParser,
                IGuardedRoutesDataProvider extRoutesDataProvider,
                IWebUserInfoItemFactory extWebUserInfoItemFactory,
                ICustomPlaceNameDefinitionTools extCustomPlaceNameDefinitionTools,
                IConversion extConversion
                )
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor) {
            // The lock object is created first, before any check that can throw, so it exists as
            // soon as the body starts.
            syncObj = new Object();

            // All null checks run before any field is assigned. If one of them fails, no service
            // is stored, no wrapper is built and no event is subscribed, so a failed construction
            // leaves nothing attached to the shared services.
            if (extClientServices == null) {
                throw new ArgumentNullException("extClientServices");
            }
            if (extClientGuiServices == null) {
                throw new ArgumentNullException("extClientGuiServices");
            }
            if (extLog == null) {
                throw new ArgumentNullException("extLog");
            }
            if (extRBVGUISettingsInfoServices == null) {
                throw new ArgumentNullException("extRBVGUISettingsInfoServices");
            }
            if (extRAStateBrushFactory == null) {
                throw new ArgumentNullException("extRAStateBrushFactory");
            }
            if (extGuardedRouteDataFactory == null) {
                throw new ArgumentNullException("extGuardedRouteDataFactory");
            }
            if (extKmlDataParser == null) {
                throw new ArgumentNullException("extKmlDataParser");
            }
            if (extRoutesDataProvider == null) {
                throw new ArgumentNullException("extRoutesDataProvider");
            }
            if (extWebUserInfoItemFactory == null) {
                throw new ArgumentNullException("extWebUserInfoItemFactory");
            }
            if (extCustomPlaceNameDefinitionTools == null) {
                throw new ArgumentNullException("extCustomPlaceNameDefinitionTools");
            }
            if (extConversion == null) {
                throw new ArgumentNullException("extConversion");
            }
            // The fields are assigned only after every argument has passed its check. Later code
            // in this constructor calls into clientServices (device list, Server, CurrentUser), so
            // this assignment has to come before those calls.
            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;
            log = extLog;
            rbVGUISettingsInfoServices = extRBVGUISettingsInfoServices;            
            raStateBrushFactory = extRAStateBrushFactory;
            guardedRouteDataFactory = extGuardedRouteDataFactory;
            kmlDataParser = extKmlDataParser;
            routesDataProvider = extRoutesDataProvider;
            webUserInfoItemFactory = extWebUserInfoItemFactory;
            customPlaceNameDefinitionTools = extCustomPlaceNameDefinitionTools;
            conversion = extConversion;
            
            // Each callback is built in two steps. First a delegate over the handler method is
            // stored in a field of this instance, so it stays reachable for as long as the view
            // model does. Then a wrapper is created from that stored delegate, and the wrapper is
            // what event sources receive. This pair handles the result of the subordinate-users
            // request.
            getSubordinateUsersFinishedReference = new EventHandler<GetSubordinateUsersCompletedEventArgs>(GetSubordinateUsersFinished);
            getSubordinateUsersFinishedWeakEvent = new WeakReferenceEventHandler<GetSubordinateUsersCompletedEventArgs>(getSubordinateUsersFinishedReference);
            
            // Dialog-closed callbacks use the Action form: they take the dialog's view model and
            // the MessageBoxResult, and they are wrapped with WeakReferenceEvent. Server
            // completions use the EventHandler form and are wrapped with
            // WeakReferenceEventHandler, as in the pair above.
            editWebUserFinishedReference = new Action<IEditWebUserViewModel, MessageBoxResult>(EditWebUserFinished);
            editWebUserFinishedWeakEvent = new WeakReferenceEvent<IEditWebUserViewModel, MessageBoxResult>(editWebUserFinishedReference);
            
            // Adding and editing a web user use the same dialog type, IEditWebUserViewModel. The
            // two are told apart only by which handler's wrapper is attached to the dialog.
            addWebUserFinishedReference = new Action<IEditWebUserViewModel, MessageBoxResult>(AddWebUserFinished);
            addWebUserFinishedWeakEvent = new WeakReferenceEvent<IEditWebUserViewModel, MessageBoxResult>(addWebUserFinishedReference);

            // Only the add-user completion carries its own result type. Delete and update below
            // use plain AsyncCompletedEventArgs, which carries only the error and cancellation
            // state.
            serverAddUserCompletedReference = new EventHandler<AddUserCompletedEventArgs>(ServerAddUserCompleted);
            serverAddUserCompletedWeakEventHandler = new WeakReferenceEventHandler<AddUserCompletedEventArgs>(serverAddUserCompletedReference);

            serverDeleteUserCompletedReference = new EventHandler<AsyncCompletedEventArgs>(ServerDeleteUserCompleted);
            serverDeleteUserCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverDeleteUserCompletedReference);
            
            serverUpdateUserCompletedReference = new EventHandler<AsyncCompletedEventArgs>(ServerUpdateUserCompleted);
            serverUpdateUserCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateUserCompletedReference);

            // This is the driver set: list loading, delete, add dialog, add on the server, add
            // with a fictious driver card ID, edit dialog and update on the server. Its handler
            // methods start with a lowercase letter, and they are referenced exactly as named.
            getSubordinateDriversFinishedReference = new EventHandler<GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversFinished);
            getSubordinateDriversFinishedWeakEvent = new WeakReferenceEventHandler<GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversFinishedReference);

            serverDeleteDriverCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverDeleteDriverCompleted);
            serverDeleteDriverCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverDeleteDriverCompletedReference);

            addDriverFinishedReference = new Action<IEditDriverViewModel, MessageBoxResult>(addDriverFinished);
            addDriverFinishedWeakEvent = new WeakReferenceEvent<IEditDriverViewModel, MessageBoxResult>(addDriverFinishedReference);

            serverAddDriverCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverAddDriverCompleted);
            serverAddDriverCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverAddDriverCompletedReference);

            // Adding a driver with a fictious driver card ID has a completion of its own, separate
            // from the plain add above, so the two server calls can be followed up differently.
            serverAddDriverFictiousDriverCardIDCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverAddDriverFictiousDriverCardIDCompleted);
            serverAddDriverFictiousDriverCardIDCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverAddDriverFictiousDriverCardIDCompletedReference);

            editDriverFinishedReference = new Action<IEditDriverViewModel, MessageBoxResult>(editDriverFinished);
            editDriverFinishedWeakEvent = new WeakReferenceEvent<IEditDriverViewModel, MessageBoxResult>(editDriverFinishedReference);

            serverUpdateDriverCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateDriverCompleted);
            serverUpdateDriverCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateDriverCompletedReference);

            // Changing a password and setting one use two different dialog types,
            // IChangePasswordViewModel and ISetWebUserPasswordViewModel. Each has its own dialog
            // callback and its own server completion below.
            editPasswordForChangeFinishedReference = new Action<IChangePasswordViewModel, MessageBoxResult>(editPasswordForChangeFinished);
            editPasswordForChangeFinishedWeakEvent = new WeakReferenceEvent<IChangePasswordViewModel, MessageBoxResult>(editPasswordForChangeFinishedReference);

            editPasswordForSetFinishedReference = new Action<ISetWebUserPasswordViewModel, MessageBoxResult>(editPasswordForSetFinished);
            editPasswordForSetFinishedWeakEvent = new WeakReferenceEvent<ISetWebUserPasswordViewModel, MessageBoxResult>(editPasswordForSetFinishedReference);

            serverChangeUserPasswordCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverChangeUserPasswordCompleted);
            serverChangeUserPasswordCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverChangeUserPasswordCompletedReference);

            serverSetUserPasswordCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverSetUserPasswordCompleted);
            serverSetUserPasswordCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverSetUserPasswordCompletedReference);

            // This wrapper is subscribed to clientServices.OnWatchedDeviceChanged near the end of
            // the constructor, so it must be created before that subscription.
            deviceChangedReference = new Action<WatchedDevice>(deviceChanged);
            deviceChangedWeakEvent = new WeakReferenceEvent<WatchedDevice>(deviceChangedReference);

            // Subscribed to clientServices.OnWatchedDevicesListChange near the end of the
            // constructor. It receives NotifyCollectionChangedEventArgs, so the handler learns how
            // the device list changed, not only that it changed.
            devicesListChangedReference = new EventHandler<NotifyCollectionChangedEventArgs>(devicesListChanged);
            devicesListChangedWeakEventHandler = new WeakReferenceEventHandler<NotifyCollectionChangedEventArgs>(devicesListChangedReference);

            // Each of these device dialogs (extended config, fuel volume per one tick,
            // permissions, rides book common settings, basic config) gets its own Finished
            // callback, typed to that dialog's view model interface.
            editDeviceExtendedConfigFinishedReference = new Action<IEditDeviceExtendedConfigViewModel, MessageBoxResult>(editDeviceExtendedConfigFinished);
            editDeviceExtendedConfigFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceExtendedConfigViewModel, MessageBoxResult>(editDeviceExtendedConfigFinishedReference);

            editDeviceFuelVolumePerOneTickFinishedReference = new Action<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult>(editDeviceFuelVolumePerOneTickFinished);
            editDeviceFuelVolumePerOneTickFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult>(editDeviceFuelVolumePerOneTickFinishedReference);

            editDevicePermissionsFinishedReference = new Action<IEditDevicePermissionsViewModel, MessageBoxResult>(editDevicePermissionsFinished);
            editDevicePermissionsFinishedWeakEvent = new WeakReferenceEvent<IEditDevicePermissionsViewModel, MessageBoxResult>(editDevicePermissionsFinishedReference);

            editRidesBookCommonSettingsFinishedReference = new Action<IEditRidesBookCommonSettingsViewModel, MessageBoxResult>(editRidesBookCommonSettingsFinished);
            editRidesBookCommonSettingsFinishedWeakEvent = new WeakReferenceEvent<IEditRidesBookCommonSettingsViewModel, MessageBoxResult>(editRidesBookCommonSettingsFinishedReference);

            editDeviceBasicConfigFinishedReference = new Action<IEditDeviceBasicConfigViewModel, MessageBoxResult>(editDeviceBasicConfigFinished);
            editDeviceBasicConfigFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceBasicConfigViewModel, MessageBoxResult>(editDeviceBasicConfigFinishedReference);

            // This completes the request that loads all reported appointments for the current
            // user.
            serverGetUserReportedAppointmentsCompletedReference = new EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>(serverGetUserReportedAppointmentsCompleted);
            serverGetUserReportedAppointmentsCompletedWeakEventHandler = new WeakReferenceEventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>(serverGetUserReportedAppointmentsCompletedReference);

            // The copy and edit completions share GetReportedAppointmentCompletedEventArgs.
            // Keeping two handlers lets the caller choose the follow-up, copy or edit, by which
            // wrapper it attaches to the request.
            serverGetReportedAppointment_ForCopy_CompletedReference = new EventHandler<GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForCopy_Completed);
            serverGetReportedAppointment_ForCopy_CompletedWeakEventHandler = new WeakReferenceEventHandler<GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForCopy_CompletedReference);

            serverGetReportedAppointment_ForEdit_CompletedReference = new EventHandler<GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForEdit_Completed);
            serverGetReportedAppointment_ForEdit_CompletedWeakEventHandler = new WeakReferenceEventHandler<GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForEdit_CompletedReference);
            
            // Create, update and delete of a reported appointment all report through
            // AsyncCompletedEventArgs, so each needs its own handler to know which operation just
            // finished.
            serverCreateNewReportedAppointmentCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverCreateNewReportedAppointmentCompleted);
            serverCreateNewReportedAppointmentCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverCreateNewReportedAppointmentCompletedReference);

            serverUpdateReportedAppointmentCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateReportedAppointmentCompleted);
            serverUpdateReportedAppointmentCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateReportedAppointmentCompletedReference);

            serverDeleteReportedAppointmentCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverDeleteReportedAppointmentCompleted);
            serverDeleteReportedAppointmentCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverDeleteReportedAppointmentCompletedReference);

            // Adding and editing a reported appointment use the same dialog type,
            // IEditReportedAppointmentViewModel. They are told apart only by the callback attached
            // to the dialog.
            addReportedAppointmentFinishedReference = new Action<IEditReportedAppointmentViewModel, MessageBoxResult>(addReportedAppointmentFinished);
            addReportedAppointmentFinishedWeakEvent = new WeakReferenceEvent<IEditReportedAppointmentViewModel, MessageBoxResult>(addReportedAppointmentFinishedReference);

            editReportedAppointmentFinishedReference = new Action<IEditReportedAppointmentViewModel, MessageBoxResult>(editReportedAppointmentFinished);
            editReportedAppointmentFinishedWeakEvent = new WeakReferenceEvent<IEditReportedAppointmentViewModel, MessageBoxResult>(editReportedAppointmentFinishedReference);

            // This dialog callback for newsletter settings pairs with the server completion below,
            // which handles the settings change sent to the server.
            editNewsletterSettingsFinishedReference = new Action<INewsletterSettingsViewModel, MessageBoxResult>(editNewsletterSettingsFinished);
            editNewsletterSettingsFinishedWeakEvent = new WeakReferenceEvent<INewsletterSettingsViewModel, MessageBoxResult>(editNewsletterSettingsFinishedReference);

            
            serverChangeNewsletterSettingsCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverChangeNewsletterSettingsCompleted);
            serverChangeNewsletterSettingsCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverChangeNewsletterSettingsCompletedReference);
            
            // Engine counter calibration has two dialog variants, one for 4 inputs and one for 5
            // inputs. Each has its own view model type, its own Finished callback and its own
            // server update completion.
            editDeviceEngineCounterCalibration_4ECInputsFinishedReference = new Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinished);
            editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinishedReference);

            editDeviceEngineCounterCalibration_5ECInputsFinishedReference = new Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_5ECInputsFinished);
            editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_5ECInputsFinishedReference);
            
            serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted);
            serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedReference);

            serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted);
            serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedReference);

            // The dialog callback and the server completion for the fuel tank volume setting that
            // goes with FMS_CAN.
            editDeviceFMS_CAN_FuelTankVolumeFinishedReference = new Action<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult>(editDeviceFMS_CAN_FuelTankVolumeFinished);
            editDeviceFMS_CAN_FuelTankVolumeFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult>(editDeviceFMS_CAN_FuelTankVolumeFinishedReference);

            serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceFMS_CAN_FuelTankVolumeCompleted);
            serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedReference);

            // Adding and editing an automatic export setting share
            // IEditAutomaticExportSettingViewModel, with separate callbacks. The completions that
            // follow cover reading all items, reading exported-file info, loading one item for
            // edit, and add, update and delete.
            addAutoExportSettingFinishedReference = new Action<IEditAutomaticExportSettingViewModel, MessageBoxResult>(addAutoExportSettingFinished);
            addAutoExportSettingFinishedWeakEvent = new WeakReferenceEvent<IEditAutomaticExportSettingViewModel, MessageBoxResult>(addAutoExportSettingFinishedReference);

            editAutoExportSettingFinishedReference = new Action<IEditAutomaticExportSettingViewModel, MessageBoxResult>(editAutoExportSettingFinished);
            editAutoExportSettingFinishedWeakEvent = new WeakReferenceEvent<IEditAutomaticExportSettingViewModel, MessageBoxResult>(editAutoExportSettingFinishedReference);

            serverReadAllAutomaticExportItemsCompletedReference = new EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs>(serverReadAllAutomaticExportItemsCompleted);
            serverReadAllAutomaticExportItemsCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadAllAutomaticExportItemsCompletedEventArgs>(serverReadAllAutomaticExportItemsCompletedReference);

            serverGetAutomaticallyExportedFilesInfoCompletedReference = new EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs>(serverGetAutomaticallyExportedFilesInfoCompleted);
            serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler = new WeakReferenceEventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs>(serverGetAutomaticallyExportedFilesInfoCompletedReference);

            serverGetAutomaticExportItem_ForEdit_CompletedReference = new EventHandler<GetAutomaticExportItemCompletedEventArgs>(serverGetAutomaticExportItem_ForEdit_Completed);
            serverGetAutomaticExportItem_ForEdit_CompletedWeakEventHandler = new WeakReferenceEventHandler<GetAutomaticExportItemCompletedEventArgs>(serverGetAutomaticExportItem_ForEdit_CompletedReference);

            serverAddAutomaticExportItemCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverAddAutomaticExportItemCompleted);
            serverAddAutomaticExportItemCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverAddAutomaticExportItemCompletedReference);

            serverUpdateAutomaticExportItemCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateAutomaticExportItemCompleted);
            serverUpdateAutomaticExportItemCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateAutomaticExportItemCompletedReference);

            serverDeleteAutomaticExportItemCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverDeleteAutomaticExportItemCompleted);
            serverDeleteAutomaticExportItemCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverDeleteAutomaticExportItemCompletedReference);

            // The server completion and the dialog callback for changing the custom email sender
            // address.
            serverChangeCustomEmailSenderAddressCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverChangeCustomEmailSenderAddressCompleted);
            serverChangeCustomEmailSenderAddressCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverChangeCustomEmailSenderAddressCompletedReference);

            changeCustomEmailSenderAddressFinishedReference = new Action<IChangeCustomEmailSenderAddressViewModel, MessageBoxResult>(changeCustomEmailSenderAddressFinished);
            changeCustomEmailSenderAddressFinishedWeakEvent = new WeakReferenceEvent<IChangeCustomEmailSenderAddressViewModel, MessageBoxResult>(changeCustomEmailSenderAddressFinishedReference);

            // The SMS notification limit has its own dialog callback and server update completion.
            // The Etloc50 SMS notification dialog has only a dialog callback here.
            editDeviceSMSNotificationLimitFinishedReference = new Action<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult>(editDeviceSMSNotificationLimitFinished);
            editDeviceSMSNotificationLimitFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult>(editDeviceSMSNotificationLimitFinishedReference);

            serverUpdateDeviceSMSNotificationLimitCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceSMSNotificationLimitCompleted);
            serverUpdateDeviceSMSNotificationLimitCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateDeviceSMSNotificationLimitCompletedReference);

            editEtloc50SMSNotificationFinishedReference = new Action<IEditEtloc50SMSNotificationViewModel, MessageBoxResult>(editEtloc50SMSNotificationFinished);
            editEtloc50SMSNotificationFinishedWeakEvent = new WeakReferenceEvent<IEditEtloc50SMSNotificationViewModel, MessageBoxResult>(editEtloc50SMSNotificationFinishedReference);

            // This completion receives the result of exporting devices per user and subordinated
            // users. It has its own event args type, so that operation returns data.
            serverExportDevicesPerUserAndSubordinatedUsersCompletedReference = new EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs>(serverExportDevicesPerUserAndSubordinatedUsersCompleted);
            serverExportDevicesPerUserAndSubordinatedUsersCompletedWeakEventHandler = new WeakReferenceEventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs>(serverExportDevicesPerUserAndSubordinatedUsersCompletedReference);

            // This completion receives the sent-SMS records read from the server.
            serverReadAllSentSMSRecordsCompletedReference = new EventHandler<ReadAllSentSMSRecordsCompletedEventArgs>(serverReadAllSentSMSRecordsCompleted);
            serverReadAllSentSMSRecordsCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadAllSentSMSRecordsCompletedEventArgs>(serverReadAllSentSMSRecordsCompletedReference);
            
            // MultipleSelectedUserDevices is created here, empty. UserDevices, which is filled
            // below, is not created in this constructor.
            MultipleSelectedUserDevices = new ObservableCollection<SelectedDeviceInfoItem>();

            // Although its field name ends in WeakEventHandler, this is a WeakReferenceEvent over
            // an Action that takes a GuardedRouteData array. It receives the owned and shared
            // routes read by the routes data provider.
            dataProviderReadOwnedAndSharedRoutesCompletedReference = new Action<GuardedRouteData[]>(dataProviderReadOwnedAndSharedRoutesCompleted);
            dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler = new WeakReferenceEvent<GuardedRouteData[]>(dataProviderReadOwnedAndSharedRoutesCompletedReference);

            // The route import steps: the callback for closing the route selection view before
            // imported routes are edited, the callback for editing a new route before import, and
            // the completion of the server call that creates routes and returns all routes for the
            // user.
            selectRouteViewClosed_EditRoutesBeforeImportRoutesData_Reference = new Action<ISelectRouteViewModel, MessageBoxResult>(selectRouteViewClosed_EditRoutesBeforeImportRoutesData);
            selectRouteViewClosed_EditRoutesBeforeImportRoutesData_WeakEvent = new WeakReferenceEvent<ISelectRouteViewModel, MessageBoxResult>(selectRouteViewClosed_EditRoutesBeforeImportRoutesData_Reference);

            editNewRouteBeforeImportFinishedReference = new Action<IEditRouteViewModel, MessageBoxResult>(editNewRouteBeforeImportFinished);
            editNewRouteBeforeImportFinishedWeakEvent = new WeakReferenceEvent<IEditRouteViewModel, MessageBoxResult>(editNewRouteBeforeImportFinishedReference);

            serverCreateRoutesCompletedReference = new EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRoutesCompleted);
            serverCreateRoutesCompletedWeakEventHandler = new WeakReferenceEventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRoutesCompletedReference);

            // The route edit sequence: load a route for edit, close the edit dialog, update on the
            // server. A separate completion handles route delete.
            serverReadRoute_ForEdit_CompletedReference = new EventHandler<ReadRouteCompletedEventArgs>(serverReadRoute_ForEdit_Completed);
            serverReadRoute_ForEdit_CompletedWeakEventHandler = new WeakReferenceEventHandler<ReadRouteCompletedEventArgs>(serverReadRoute_ForEdit_CompletedReference);
            
            editExistingRouteFinishedReference = new Action<IEditRouteViewModel, MessageBoxResult>(editExistingRouteFinished);
            editExistingRouteFinishedWeakEvent = new WeakReferenceEvent<IEditRouteViewModel, MessageBoxResult>(editExistingRouteFinishedReference);

            serverUpdateRouteCompletedReference = new EventHandler<UpdateRouteCompletedEventArgs>(serverUpdateRouteCompleted);
            serverUpdateRouteCompletedWeakEventHandler = new WeakReferenceEventHandler<UpdateRouteCompletedEventArgs>(serverUpdateRouteCompletedReference);

            serverDeleteRouteCompletedReference = new EventHandler<DeleteRouteCompletedEventArgs>(serverDeleteRouteCompleted);
            serverDeleteRouteCompletedWeakEventHandler = new WeakReferenceEventHandler<DeleteRouteCompletedEventArgs>(serverDeleteRouteCompletedReference);

            // A route built from rides book archive data has two parts: a callback for closing its
            // view, and a completion for the server call that creates the route and then returns
            // all routes for the user.
            guardedRouteFromArchiveDataViewViewClosedReference = new Action<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult>(guardedRouteFromArchiveDataViewViewClosed);
            guardedRouteFromArchiveDataViewViewClosedWeakEvent = new WeakReferenceEvent<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult>(guardedRouteFromArchiveDataViewViewClosedReference);

            serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference = new EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted);
            serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler = new WeakReferenceEventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference);
            

            // Custom place name definitions use separate completions for read, update, create and
            // delete. Delete uses plain AsyncCompletedEventArgs.
            serverReadCustomPlaceNameDefinitionsCompletedReference = new EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs>(serverReadCustomPlaceNameDefinitionsCompleted);
            serverReadCustomPlaceNameDefinitionsCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs>(serverReadCustomPlaceNameDefinitionsCompletedReference);

            updateCustomPlaceNameDefinitionCompletedReference = new EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs>(updateCustomPlaceNameDefinitionCompleted);
            updateCustomPlaceNameDefinitionCompletedWeakEventHandler = new WeakReferenceEventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs>(updateCustomPlaceNameDefinitionCompletedReference);

            createCustomPlaceNameDefinitionCompletedReference = new EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs>(createCustomPlaceNameDefinitionCompleted);
            createCustomPlaceNameDefinitionCompletedWeakEventHandler = new WeakReferenceEventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs>(createCustomPlaceNameDefinitionCompletedReference);

            deleteCustomPlaceNameDefinitionCompletedReference = new EventHandler<AsyncCompletedEventArgs>(deleteCustomPlaceNameDefinitionCompleted);
            deleteCustomPlaceNameDefinitionCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(deleteCustomPlaceNameDefinitionCompletedReference);
            // This completion handles loading a single subordinate user for edit. The handler name
            // is used exactly as it stands.
            serverkGetSubordinateUserForEditCompletedReference = new EventHandler<GetSubordinateUserCompletedEventArgs>(serverkGetSubordinateUserForEditCompleted);
            serverkGetSubordinateUserForEditCompletedWeakEventHandler = new WeakReferenceEventHandler<GetSubordinateUserCompletedEventArgs>(serverkGetSubordinateUserForEditCompletedReference);

            // Only these two wrappers are subscribed in the constructor, and only after every
            // wrapper above has been created. The other wrappers are not attached here. The
            // subscription comes before the device list is read, so a change raised after the
            // snapshot below still reaches the handlers.
            clientServices.OnWatchedDeviceChanged += deviceChangedWeakEvent.Event;
            clientServices.OnWatchedDevicesListChange += devicesListChangedWeakEventHandler.EventHandler;

            // If GetDevices returns null, UserDevices is left as it was. A device is added only if
            // its Config.UseState is Active and it is not a WiFiRouter. For example, a list
            // holding an active tracker, an inactive tracker and an active WiFi router adds
            // exactly one item, the active tracker.
            var allDevices = clientServices.GetDevices();
            if (allDevices != null) {
                foreach (WatchedDevice device in allDevices) {
                    if (device.Config.UseState == DeviceUseState.Active && device.DeviceType != WatchedDeviceType.WiFiRouter) {
                        // Each item is built with the view model's UIDispatcher, the device and
                        // clientServices.Server.CurrentUser. That user is read again for every
                        // added device, so all items see the same server object's current user.
                        UserDevices.Add(new SelectedDeviceInfoItem(UIDispatcher, device, clientServices.Server.CurrentUser));
                    }
                }
            }

            // These two handlers are attached as plain method groups, not through a weak wrapper.
            // The server object therefore holds delegates whose target is this view model.
            clientServices.Server.CustomPlaceNameDefinitionChangedReceived += onCustomPlaceNameDefinitionChanged;
            clientServices.Server.CustomPlaceNameDefinitionDeletedReceived += onCustomPlaceNameDefinitionDeleted;            
        }
        #endregion // Constructor

    }
}
