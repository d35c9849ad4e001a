/*
 * Builds the configuration screen's view model. The constructor stores eleven injected services,
 * sets up the user device list view, and subscribes a handler to each server completion and dialog
 * result that this screen reacts to, across users, drivers, passwords, devices, reported
 * appointments, environment settings, automatic export, routes and place-name areas. Each
 * subscription uses a field pair: a delegate bound to a handler method, plus a wrapper whose
 * member is what actually joins the event. Server results arrive through ServiceCommander
 * completion events, dialog results through events on dialog view model types, and device and
 * route data through events on the injected clientServices and routesDataProvider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region ConfigViewModel_definition

    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel, IViewModel<IConfigView>, IGeneralViewModel, IReinitializable
    {
        /// <summary>
        /// Lock object, created once in the constructor so that every later lock in this class uses
        /// the same instance.
        /// </summary>
        private object syncObj;

        #region Init
        //---------------------------------------------------------------------

        private DanielVaughan.Logging.ILog log;

        /// <summary>
        /// Services injected through the constructor. They are only stored here; nothing in the
        /// constructor calls them.
        /// </summary>
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        private IRidesBookViewGUISettingsInfoServices rbVGUISettingsInfoServices;
        private IReportedAppointmentStateBrushFactory raStateBrushFactory;
        private IGuardedRouteDataFactory guardedRouteDataFactory;
        private IKmlDataParser kmlDataParser;
        /// <summary>
        /// Of the stored services, this one and clientServices are the two whose events the
        /// constructor joins; the others are only assigned.
        /// </summary>
        private IGuardedRoutesDataProvider routesDataProvider;
        private IWebUserInfoItemFactory webUserInfoItemFactory;
        private ICustomPlaceNameDefinitionTools customPlaceNameDefinitionTools;
        private IConversion conversion;

        #region Event references

        /// <summary>
        /// Every subscription below uses the same pattern of a delegate in a "Reference" field plus
        /// a weak wrapper built from it. The wrapper is what gets attached to a static event such
        /// as ServiceCommander or a dialog view model's event. The "Reference" field holds the only
        /// strong reference to the delegate, tying its lifetime to this view model. Do not turn
        /// these fields into locals, or the delegate loses its only strong reference once the
        /// constructor returns.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUsersCompletedEventArgs> getSubordinateUsersFinishedReference;
        /// <summary>
        /// Wrapper built from the delegate in the field above. Its EventHandler member, not the
        /// delegate itself, is what gets added to CommandGetSubordinateUsersCompleted.
        /// </summary>
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUsersCompletedEventArgs> getSubordinateUsersFinishedWeakEvent;
        /// <summary>
        /// Dialog-result handlers receive two things: the view model of the dialog that closed, and
        /// the MessageBoxResult it closed with. The handler can therefore read the entered values
        /// and check how the dialog ended.
        /// </summary>
        private Action<IEditWebUserViewModel, MessageBoxResult> editWebUserFinishedReference;
        /// <summary>
        /// Action-typed delegates are wrapped in WeakReferenceEvent and attached through its Event
        /// member. EventHandler-typed delegates use WeakReferenceEventHandler and its EventHandler
        /// member instead.
        /// </summary>
        private WeakReferenceEvent<IEditWebUserViewModel, MessageBoxResult> editWebUserFinishedWeakEvent;
        /// <summary>
        /// Same signature as the edit-user pair, but joined to
        /// EditWebUserViewModel.AddWebUserFinishedEvent and bound to AddWebUserFinished.
        /// </summary>
        private Action<IEditWebUserViewModel, MessageBoxResult> addWebUserFinishedReference;
        private WeakReferenceEvent<IEditWebUserViewModel, MessageBoxResult> addWebUserFinishedWeakEvent;
        /// <summary>
        /// The add-user completion has its own args class, AddUserCompletedEventArgs, unlike the
        /// delete and update completions below, which use plain AsyncCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.AddUserCompletedEventArgs> serverAddUserCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.AddUserCompletedEventArgs> serverAddUserCompletedWeakEventHandler;
        /// <summary>
        /// AsyncCompletedEventArgs exposes only Error, Cancelled and UserState, so a delete
        /// completion carries no data other than whether and how the call ended.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverDeleteUserCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverDeleteUserCompletedWeakEventHandler;
        /// <summary>
        /// Bound to ServerUpdateUserCompleted and joined to CommandUpdateUserCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateUserCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateUserCompletedWeakEventHandler;
        /// <summary>
        /// Completion of the subordinate drivers request, bound to getSubordinateDriversFinished.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateDriversCompletedEventArgs> getSubordinateDriversFinishedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateDriversCompletedEventArgs> getSubordinateDriversFinishedWeakEvent;
        /// <summary>
        /// The "serverk" spelling is how the name stands. The handler stored here is
        /// OnGetSubordinateDriverForEditCompleted, although the event it is attached to is
        /// CommandGetSubordinateUserCompleted.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUserCompletedEventArgs> serverkGetSubordinateUserForEditCompletedReference;
        /// <summary>
        /// Wraps the delegate for serverkGetSubordinateUserForEditCompleted. Its event is the
        /// singular CommandGetSubordinateUserCompleted, not the plural users completion.
        /// </summary>
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUserCompletedEventArgs> serverkGetSubordinateUserForEditCompletedWeakEventHandler;
        /// <summary>
        /// Bound to serverDeleteDriverCompleted; its wrapper joins
        /// CommandDeleteUserDriverCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverDeleteDriverCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverDeleteDriverCompletedWeakEventHandler;
        /// <summary>
        /// The add and edit driver references are attached to the same EditDriverFinishedEvent (see
        /// the Drivers subscriptions). Both handlers therefore receive every driver dialog result.
        /// </summary>
        private Action<IEditDriverViewModel, MessageBoxResult> addDriverFinishedReference;
        /// <summary>
        /// Wrapper for addDriverFinished. It is attached to
        /// EditDriverViewModel.EditDriverFinishedEvent before the edit wrapper is.
        /// </summary>
        private WeakReferenceEvent<IEditDriverViewModel, MessageBoxResult> addDriverFinishedWeakEvent;
        /// <summary>
        /// Plain driver add, kept separate from the fictitious card ID add; its handler is
        /// serverAddDriverCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverAddDriverCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverAddDriverCompletedWeakEventHandler;
        /// <summary>
        /// The field keeps the "Fictious" spelling of the event it joins,
        /// CommandAddUserDriverFictiousDriverCardIDCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverAddDriverFictiousDriverCardIDCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverAddDriverFictiousDriverCardIDCompletedWeakEventHandler;
        /// <summary>
        /// Delegate for editDriverFinished. It has the same Action signature as addDriverFinished
        /// because both join one event.
        /// </summary>
        private Action<IEditDriverViewModel, MessageBoxResult> editDriverFinishedReference;
        private WeakReferenceEvent<IEditDriverViewModel, MessageBoxResult> editDriverFinishedWeakEvent;
        /// <summary>
        /// Completion of a driver update, delivered through CommandUpdateUserDriverCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateDriverCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateDriverCompletedWeakEventHandler;
        /// <summary>
        /// Result of the change-password dialog, typed as IChangePasswordViewModel.
        /// </summary>
        private Action<IChangePasswordViewModel, MessageBoxResult> editPasswordForChangeFinishedReference;
        private WeakReferenceEvent<IChangePasswordViewModel, MessageBoxResult> editPasswordForChangeFinishedWeakEvent;
        /// <summary>
        /// Result of the set-password dialog, typed as ISetWebUserPasswordViewModel, a different
        /// interface from the change dialog.
        /// </summary>
        private Action<ISetWebUserPasswordViewModel, MessageBoxResult> editPasswordForSetFinishedReference;
        private WeakReferenceEvent<ISetWebUserPasswordViewModel, MessageBoxResult> editPasswordForSetFinishedWeakEvent;
        /// <summary>
        /// The change and set flows complete on two separate ServiceCommander events, so a change
        /// result never reaches the set handler.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverChangeUserPasswordCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverChangeUserPasswordCompletedWeakEventHandler;
        /// <summary>
        /// Completion of setting a password, bound to serverSetUserPasswordCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverSetUserPasswordCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverSetUserPasswordCompletedWeakEventHandler;
        /// <summary>
        /// Collection-change args from clientServices.OnWatchedDevicesListChange, which describe
        /// how the watched device list changed.
        /// </summary>
        private EventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs> devicesListChangedReference;
        private WeakReferenceEventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs> devicesListChangedWeakEventHandler;
        /// <summary>
        /// Extended device configuration dialog result. The static event it joins is declared on
        /// EditDeviceExtendedConfig_General_ViewModel.
        /// </summary>
        private Action<IEditDeviceExtendedConfigViewModel, MessageBoxResult> editDeviceExtendedConfigFinishedReference;
        private WeakReferenceEvent<IEditDeviceExtendedConfigViewModel, MessageBoxResult> editDeviceExtendedConfigFinishedWeakEvent;
        /// <summary>
        /// Single-argument Action: clientServices passes the WatchedDevice that changed, and
        /// deviceChanged receives it.
        /// </summary>
        private Action<WatchedDevice> deviceChangedReference;
        private WeakReferenceEvent<WatchedDevice> deviceChangedWeakEvent;
        /// <summary>
        /// Dialog result for the fuel volume per tick setting, bound to
        /// editDeviceFuelVolumePerOneTickFinished.
        /// </summary>
        private Action<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult> editDeviceFuelVolumePerOneTickFinishedReference;
        private WeakReferenceEvent<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult> editDeviceFuelVolumePerOneTickFinishedWeakEvent;
        /// <summary>
        /// Dialog result for device permissions, bound to editDevicePermissionsFinished.
        /// </summary>
        private Action<IEditDevicePermissionsViewModel, MessageBoxResult> editDevicePermissionsFinishedReference;
        private WeakReferenceEvent<IEditDevicePermissionsViewModel, MessageBoxResult> editDevicePermissionsFinishedWeakEvent;
        /// <summary>
        /// Dialog result for the trip log common settings, bound to
        /// editRidesBookCommonSettingsFinished.
        /// </summary>
        private Action<IEditRidesBookCommonSettingsViewModel, MessageBoxResult> editRidesBookCommonSettingsFinishedReference;
        private WeakReferenceEvent<IEditRidesBookCommonSettingsViewModel, MessageBoxResult> editRidesBookCommonSettingsFinishedWeakEvent;
        /// <summary>
        /// Newsletter dialog result. The server completion for the same setting is the
        /// serverChangeNewsletterSettings pair further down.
        /// </summary>
        private Action<INewsletterSettingsViewModel, MessageBoxResult> editNewsletterSettingsFinishedReference;
        private WeakReferenceEvent<INewsletterSettingsViewModel, MessageBoxResult> editNewsletterSettingsFinishedWeakEvent;
        /// <summary>
        /// Dialog result for the basic device configuration, bound to
        /// editDeviceBasicConfigFinished.
        /// </summary>
        private Action<IEditDeviceBasicConfigViewModel, MessageBoxResult> editDeviceBasicConfigFinishedReference;
        private WeakReferenceEvent<IEditDeviceBasicConfigViewModel, MessageBoxResult> editDeviceBasicConfigFinishedWeakEvent;
        /// <summary>
        /// List load for the reported appointments, with its own args type,
        /// GetAllReportedAppointmentsForCurrentUserCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> serverGetUserReportedAppointmentsCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> serverGetUserReportedAppointmentsCompletedWeakEventHandler;
        /// <summary>
        /// The copy pair and the edit pair below share GetReportedAppointmentCompletedEventArgs.
        /// Only the event each one joins tells the two loads apart.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs> serverGetReportedAppointment_ForCopy_CompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs> serverGetReportedAppointment_ForCopy_CompletedWeakEventHandler;
        /// <summary>
        /// Edit-load delegate, bound to serverGetReportedAppointment_ForEdit_Completed.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs> serverGetReportedAppointment_ForEdit_CompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs> serverGetReportedAppointment_ForEdit_CompletedWeakEventHandler;
        /// <summary>
        /// Create, update and delete completions for appointments carry no typed data, only
        /// AsyncCompletedEventArgs.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverCreateNewReportedAppointmentCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverCreateNewReportedAppointmentCompletedWeakEventHandler;
        /// <summary>
        /// Update completion, bound to serverUpdateReportedAppointmentCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateReportedAppointmentCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateReportedAppointmentCompletedWeakEventHandler;
        /// <summary>
        /// Delete completion, bound to serverDeleteReportedAppointmentCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverDeleteReportedAppointmentCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverDeleteReportedAppointmentCompletedWeakEventHandler;
        /// <summary>
        /// Add dialog result, bound to addReportedAppointmentFinished.
        /// </summary>
        private Action<IEditReportedAppointmentViewModel, MessageBoxResult> addReportedAppointmentFinishedReference;
        private WeakReferenceEvent<IEditReportedAppointmentViewModel, MessageBoxResult> addReportedAppointmentFinishedWeakEvent;
        /// <summary>
        /// Edit dialog result, bound to editReportedAppointmentFinished. It uses the same dialog
        /// view model interface as the add pair.
        /// </summary>
        private Action<IEditReportedAppointmentViewModel, MessageBoxResult> editReportedAppointmentFinishedReference;
        private WeakReferenceEvent<IEditReportedAppointmentViewModel, MessageBoxResult> editReportedAppointmentFinishedWeakEvent;
        /// <summary>
        /// Server completion for newsletter settings, bound to
        /// serverChangeNewsletterSettingsCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverChangeNewsletterSettingsCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverChangeNewsletterSettingsCompletedWeakEventHandler;
        /// <summary>
        /// The "4EC" and "5EC" variants are separate at every step: dialog interface, dialog event,
        /// handler and server completion.
        /// </summary>
        private Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult> editDeviceEngineCounterCalibration_4ECInputsFinishedReference;
        private WeakReferenceEvent<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult> editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent;
        /// <summary>
        /// 5-input calibration dialog result, bound to
        /// editDeviceEngineCounterCalibration_5ECInputsFinished.
        /// </summary>
        private Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult> editDeviceEngineCounterCalibration_5ECInputsFinishedReference;
        private WeakReferenceEvent<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult> editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent;
        /// <summary>
        /// Server completion for saving the 4-input calibration.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedWeakEventHandler;
        /// <summary>
        /// Server completion for saving the 5-input calibration.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedWeakEventHandler;
        /// <summary>
        /// FMS/CAN fuel tank volume dialog result, bound to
        /// editDeviceFMS_CAN_FuelTankVolumeFinished.
        /// </summary>
        private Action<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult> editDeviceFMS_CAN_FuelTankVolumeFinishedReference;
        private WeakReferenceEvent<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult> editDeviceFMS_CAN_FuelTankVolumeFinishedWeakEvent;
        /// <summary>
        /// Server completion for saving the FMS/CAN fuel tank volume.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedWeakEventHandler;
        /// <summary>
        /// Server completion for the custom e-mail sender address, bound to
        /// serverChangeCustomEmailSenderAddressCompleted.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverChangeCustomEmailSenderAddressCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverChangeCustomEmailSenderAddressCompletedWeakEventHandler;
        private Action<IChangeCustomEmailSenderAddressViewModel, MessageBoxResult> changeCustomEmailSenderAddressFinishedReference;
        private WeakReferenceEvent<IChangeCustomEmailSenderAddressViewModel, MessageBoxResult> changeCustomEmailSenderAddressFinishedWeakEvent;
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> serverExportDevicesPerUserAndSubordinatedUsersCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> serverExportDevicesPerUserAndSubordinatedUsersCompletedWeakEventHandler;
        /// <summary>
        /// Sent SMS records load, with its own args class, ReadAllSentSMSRecordsCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllSentSMSRecordsCompletedEventArgs> serverReadAllSentSMSRecordsCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllSentSMSRecordsCompletedEventArgs> serverReadAllSentSMSRecordsCompletedWeakEventHandler;
        private Action<IEditAutomaticExportSettingViewModel, MessageBoxResult> addAutoExportSettingFinishedReference;
        private WeakReferenceEvent<IEditAutomaticExportSettingViewModel, MessageBoxResult> addAutoExportSettingFinishedWeakEvent;
        private Action<IEditAutomaticExportSettingViewModel, MessageBoxResult> editAutoExportSettingFinishedReference;
        private WeakReferenceEvent<IEditAutomaticExportSettingViewModel, MessageBoxResult> editAutoExportSettingFinishedWeakEvent;
        /// <summary>
        /// Automatic export list load, typed as ReadAllAutomaticExportItemsCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllAutomaticExportItemsCompletedEventArgs> serverReadAllAutomaticExportItemsCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllAutomaticExportItemsCompletedEventArgs> serverReadAllAutomaticExportItemsCompletedWeakEventHandler;
        /// <summary>
        /// Load of exported file information, typed as
        /// GetAutomaticallyExportedFilesInfoCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticallyExportedFilesInfoCompletedEventArgs> serverGetAutomaticallyExportedFilesInfoCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticallyExportedFilesInfoCompletedEventArgs> serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler;
        /// <summary>
        /// Single export item fetched for editing, typed as
        /// GetAutomaticExportItemCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticExportItemCompletedEventArgs> serverGetAutomaticExportItem_ForEdit_CompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticExportItemCompletedEventArgs> serverGetAutomaticExportItem_ForEdit_CompletedWeakEventHandler;
        /// <summary>
        /// Add completion for an export item, with no typed result.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverAddAutomaticExportItemCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverAddAutomaticExportItemCompletedWeakEventHandler;
        /// <summary>
        /// Update completion for an export item, with no typed result.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateAutomaticExportItemCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateAutomaticExportItemCompletedWeakEventHandler;
        /// <summary>
        /// Delete completion for an export item, with no typed result.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverDeleteAutomaticExportItemCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverDeleteAutomaticExportItemCompletedWeakEventHandler;
        /// <summary>
        /// Uses WeakReferenceEvent rather than WeakReferenceEventHandler because the provider event
        /// is a plain Action carrying the route array, not an EventHandler with event args.
        /// </summary>
        private Action<GuardedRouteData[]> dataProviderReadOwnedAndSharedRoutesCompletedReference;
        /// <summary>
        /// Although the field name ends in WeakEventHandler, it holds a WeakReferenceEvent and is
        /// attached through its Event member.
        /// </summary>
        private WeakReferenceEvent<GuardedRouteData[]> dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler;
        /// <summary>
        /// Route selection dialog closing, typed as ISelectRouteViewModel. It is bound to
        /// selectRouteViewClosed_EditRoutesBeforeImportRoutesData.
        /// </summary>
        private Action<ISelectRouteViewModel, MessageBoxResult> selectRouteViewClosed_EditRoutesBeforeImportRoutesData_Reference;
        private WeakReferenceEvent<ISelectRouteViewModel, MessageBoxResult> selectRouteViewClosed_EditRoutesBeforeImportRoutesData_WeakEvent;
        /// <summary>
        /// Result of editing one new route before import, bound to
        /// editNewRouteBeforeImportFinished.
        /// </summary>
        private Action<IEditRouteViewModel, MessageBoxResult> editNewRouteBeforeImportFinishedReference;
        private WeakReferenceEvent<IEditRouteViewModel, MessageBoxResult> editNewRouteBeforeImportFinishedWeakEvent;
        /// <summary>
        /// Completion of creating routes, typed as
        /// CreateRoutesAndGetAllRoutesForUserCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> serverCreateRoutesCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> serverCreateRoutesCompletedWeakEventHandler;
        /// <summary>
        /// Single route read for editing, typed as ReadRouteCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadRouteCompletedEventArgs> serverReadRoute_ForEdit_CompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadRouteCompletedEventArgs> serverReadRoute_ForEdit_CompletedWeakEventHandler;
        /// <summary>
        /// Existing-route edit result. It uses the same IEditRouteViewModel as the before-import
        /// pair but joins a different event.
        /// </summary>
        private Action<IEditRouteViewModel, MessageBoxResult> editExistingRouteFinishedReference;
        private WeakReferenceEvent<IEditRouteViewModel, MessageBoxResult> editExistingRouteFinishedWeakEvent;
        /// <summary>
        /// Route update completion, with its own UpdateRouteCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateRouteCompletedEventArgs> serverUpdateRouteCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateRouteCompletedEventArgs> serverUpdateRouteCompletedWeakEventHandler;
        /// <summary>
        /// Route delete completion, bound to serverDeleteRouteCompleted.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.DeleteRouteCompletedEventArgs> serverDeleteRouteCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.DeleteRouteCompletedEventArgs> serverDeleteRouteCompletedWeakEventHandler;
        /// <summary>
        /// Closing of the dialog that builds a route from archive data, typed as
        /// IGuardedRouteFromArchiveDataViewModel.
        /// </summary>
        private Action<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult> guardedRouteFromArchiveDataViewViewClosedReference;
        private WeakReferenceEvent<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult> guardedRouteFromArchiveDataViewViewClosedWeakEvent;
        /// <summary>
        /// Completion of creating a route from trip log archive data, bound to the handler with the
        /// matching long name.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler;
        /// <summary>
        /// SMS notification limit dialog result, bound to editDeviceSMSNotificationLimitFinished.
        /// </summary>
        private Action<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult> editDeviceSMSNotificationLimitFinishedReference;
        private WeakReferenceEvent<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult> editDeviceSMSNotificationLimitFinishedWeakEvent;
        /// <summary>
        /// Server completion for saving the SMS notification limit.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateDeviceSMSNotificationLimitCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateDeviceSMSNotificationLimitCompletedWeakEventHandler;
        /// <summary>
        /// Etloc50 SMS notification dialog result, bound to editEtloc50SMSNotificationFinished.
        /// </summary>
        private Action<IEditEtloc50SMSNotificationViewModel, MessageBoxResult> editEtloc50SMSNotificationFinishedReference;
        private WeakReferenceEvent<IEditEtloc50SMSNotificationViewModel, MessageBoxResult> editEtloc50SMSNotificationFinishedWeakEvent;
        /// <summary>
        /// Load of custom place-name definitions, typed as
        /// ReadCustomPlaceNameDefinitionsCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadCustomPlaceNameDefinitionsCompletedEventArgs> serverReadCustomPlaceNameDefinitionsCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadCustomPlaceNameDefinitionsCompletedEventArgs> serverReadCustomPlaceNameDefinitionsCompletedWeakEventHandler;
        /// <summary>
        /// Update completion for a place-name definition, typed as
        /// UpdateCustomPlaceNameDefinitionCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateCustomPlaceNameDefinitionCompletedEventArgs> updateCustomPlaceNameDefinitionCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateCustomPlaceNameDefinitionCompletedEventArgs> updateCustomPlaceNameDefinitionCompletedWeakEventHandler;
        /// <summary>
        /// Create completion for a place-name definition, typed as
        /// CreateCustomPlaceNameDefinitionCompletedEventArgs.
        /// </summary>
        private EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateCustomPlaceNameDefinitionCompletedEventArgs> createCustomPlaceNameDefinitionCompletedReference;
        private WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateCustomPlaceNameDefinitionCompletedEventArgs> createCustomPlaceNameDefinitionCompletedWeakEventHandler;
        /// <summary>
        /// Delete completion for a place-name definition, typed as plain AsyncCompletedEventArgs.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> deleteCustomPlaceNameDefinitionCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> deleteCustomPlaceNameDefinitionCompletedWeakEventHandler;

        #endregion

        #region State

        /// <summary>
        /// Password held between the dialog closing and the server call completing. It starts as
        /// null, meaning no change is pending.
        /// </summary>
        private string _changedPassword;
        /// <summary>
        /// The constructor does not assign this array, so it reads as null after construction; any
        /// reader must allow for null.
        /// </summary>
        private WebUser[] _subordinateUsers;
        /// <summary>
        /// Like the users array, this is null after construction until something assigns it.
        /// </summary>
        private RidesBookDriver[] _subordinateDrivers;
        /// <summary>
        /// Routes queued for import. They are edited one at a time before being sent to the server.
        /// </summary>
        private List<GuardedRouteData> routesForImport;
        /// <summary>
        /// Position in routesForImport of the route currently open in the edit-before-import
        /// dialog.
        /// </summary>
        private int actRouteForEditBeforeImportIndex;
        /// <summary>
        /// Place-name definition waiting on the save-changes question.
        /// </summary>
        private CustomPlaceNameDefinitionViewModelContainer _saveChangedCustomPlaceNameDefinitionQuestionInstance;
        /// <summary>
        /// The constructor creates none of the RelayCommand fields, so each is null right after
        /// construction.
        /// </summary>
        private RelayCommand _clearSubordinateUsersSearchAndFilterTextCommand;
        /// <summary>
        /// Single selected driver item; null means no item is selected.
        /// </summary>
        private RidesBookDriverInfoItem _selectedSubordinateDriverInfo;
        /// <summary>
        /// ObservableCollection raises CollectionChanged on Add, Remove and Clear, so a bound list
        /// updates without being reassigned.
        /// </summary>
        private ObservableCollection<RidesBookDriverInfoItem> _subordinateDriversInfo;
        private ObservableCollection<SelectedDeviceInfoItem> _userDevices;
        /// <summary>
        /// PagedCollectionView is the Silverlight view that adds sorting, filtering, grouping and
        /// paging over a source list without reordering the list itself.
        /// </summary>
        private PagedCollectionView _userDevicesView;
        /// <summary>
        /// Single selected device item; null means no item is selected.
        /// </summary>
        private SelectedDeviceInfoItem _selectedUserDevice;
        /// <summary>
        /// Multi-selection of devices, kept apart from _selectedUserDevice, which holds only a
        /// single item.
        /// </summary>
        private ObservableCollection<SelectedDeviceInfoItem> _multipleSelectedUserDevices;
        /// <summary>
        /// Search and filter text for the device list; null after construction.
        /// </summary>
        private string _userDevicesSearchAndFilterText;
        private RelayCommand _clearUserDevicesSearchAndFilterTextCommand;
        /// <summary>
        /// The busy flags are plain bools that start as false.
        /// </summary>
        private bool _deviceConfigInProgress;
        private bool _environmentSettingsInProgress;
        private RelayCommand _editDeviceEngineCounterCalibrationCommand;
        /// <summary>
        /// The spelling "Appointmens" is the field name as it stands. Like the other flags, it
        /// starts as false.
        /// </summary>
        private bool _reportedAppointmensInProgress;
        /// <summary>
        /// Appointment items shown in the list; null after construction.
        /// </summary>
        private ObservableCollection<ReportedAppointmentInfoItem> _reportedAppointments;
        private ReportedAppointmentInfoItem _selectedAppointment;
        private RelayCommand _addReportedAppointmentCommand;
        private RelayCommand _addCopyReportedAppointmentCommand;
        private RelayCommand _editReportedAppointmentCommand;
        private RelayCommand _deleteReportedAppointmentCommand;
        /// <summary>
        /// Busy flag for the automatic export settings area; starts as false.
        /// </summary>
        private bool _autoExportSettingInProgress;
        /// <summary>
        /// Automatic export items; null after construction.
        /// </summary>
        private ObservableCollection<AutomaticExportItem> _autoExportsSettingsList;
        private AutomaticExportItem _selectedAutoExportSetting;
        private RelayCommand _addAutoExportSettingCommand;
        private RelayCommand _editAutoExportSettingCommand;
        private RelayCommand _deleteAutoExportSettingCommand;
        /// <summary>
        /// Busy flag for the export downloads list.
        /// </summary>
        private bool _autoExportDownloadsBusy;
        /// <summary>
        /// True while an exported file is being downloaded; it works together with the percentage
        /// field below.
        /// </summary>
        private bool _autoExportDataDownloadInProgress;
        /// <summary>
        /// Download progress as a percentage, 0 to 100.
        /// </summary>
        private int _autoExportDataDownloadProgressPercentage;
        /// <summary>
        /// Exported files that can be downloaded, shown through a PagedCollectionView field of
        /// their own.
        /// </summary>
        private ObservableCollection<AutomaticallyExportedFileInfo> _autoExportedFilesForDownload;
        private PagedCollectionView _autoExportedFilesForDownloadView;
        private AutomaticallyExportedFileInfo _selectedAutoExportedFileForDownload;
        private RelayCommand _downloadAutomaticallyExportedFileCommand;
        private RelayCommand _changeCustomEmailSenderAddressCommand;
        /// <summary>
        /// Busy flag for the route editor.
        /// </summary>
        private bool _routesEditorBusy;
        /// <summary>
        /// Route items for the route editor; null after construction.
        /// </summary>
        private ObservableCollection<GuardedRouteDataInfoItem> _routesList;
        private GuardedRouteDataInfoItem _selectedRoute;
        private RelayCommand _addRouteCommand;
        private RelayCommand _editRouteCommand;
        private RelayCommand _deleteRouteCommand;
        /// <summary>
        /// Command field for exporting devices per user and subordinated users; null after
        /// construction.
        /// </summary>
        private RelayCommand _exportDevicesPerUserAndSubordinatedUsers;
        /// <summary>
        /// General download progress, kept apart from the automatic export download fields above.
        /// </summary>
        private bool _downloadingDataInProgress;
        /// <summary>
        /// Progress value for the general download.
        /// </summary>
        private int _downloadingDataProgressPercentage;
        /// <summary>
        /// Message shown with the general download progress; null after construction.
        /// </summary>
        private string _downloadProgressMessage;
        /// <summary>
        /// Bing Maps control Location, a latitude and longitude pair; null after construction.
        /// </summary>
        private Microsoft.Maps.MapControl.Location _spatialMapCenter;
        /// <summary>
        /// Busy flag for the spatial map editor.
        /// </summary>
        private bool _spatialEditorBusy;
        private RelayCommand _addNewCustomPlaceNameDefinitionCommand;
        private RelayCommand _deleteCustomPlaceNameDefinitionCommand;
        private RelayCommand _saveChangesCustomPlaceNameDefinitionCommand;
        private RelayCommand _cancelChangesCustomPlaceNameDefinitionCommand;
        /// <summary>
        /// Circle selected on the map, kept apart from the circle selected in the list in the next
        /// field.
        /// </summary>
        private CustomPlaceNameDefinitionViewModelContainer _spatialMapSelectedCustomPlaceNameCircle;
        private CustomPlaceNameDefinitionViewModelContainer _selectedCustomPlaceNameCircle;
        /// <summary>
        /// Circles drawn on the spatial map; null after construction.
        /// </summary>
        private ObservableCollection<MapCircle> _spatialMapCustomPlaceNameCircles;
        /// <summary>
        /// Paged view over the place-name circles.
        /// </summary>
        private PagedCollectionView _spatialMapCustomPlaceNameCirclesView;

        #endregion

        /// <summary>
        /// Stores the injected services and subscribes to every completion and dialog-finished
        /// event this settings area handles. No server call is started here, so data arrives only
        /// after a later load request.
        /// </summary>
        public ConfigViewModel
        (
            DanielVaughan.Logging.ILog log,
            IClientViewModelServices clientServices,
            ISilViewModelGuiServices clientGuiServices,
            IRidesBookViewGUISettingsInfoServices rbVGUISettingsInfoServices,
            IReportedAppointmentStateBrushFactory raStateBrushFactory,
            IGuardedRouteDataFactory guardedRouteDataFactory,
            IKmlDataParser kmlDataParser,
            IGuardedRoutesDataProvider routesDataProvider,
            IWebUserInfoItemFactory webUserInfoItemFactory,
            ICustomPlaceNameDefinitionTools customPlaceNameDefinitionTools,
            IConversion conversion
        )
        //---------------------------------------------------------------------
        {
            // No password change is pending when the view model is created.
            _changedPassword = null;

            // Created before any subscription, so that a handler fired early still finds the lock
            // object.
            this.syncObj = new object();

            // The log is stored along with the other services; the constructor writes no entries
            // to it.
            this.log = log;
            // clientServices is dereferenced twice later in this constructor, for
            // OnWatchedDevicesListChange and OnWatchedDeviceChanged. A null value throws a
            // NullReferenceException at the first of these subscriptions.
            this.clientServices = clientServices;
            this.clientGuiServices = clientGuiServices;
            this.rbVGUISettingsInfoServices = rbVGUISettingsInfoServices;
            this.raStateBrushFactory = raStateBrushFactory;
            this.guardedRouteDataFactory = guardedRouteDataFactory;
            this.kmlDataParser = kmlDataParser;
            // routesDataProvider is dereferenced in the route editor region to join
            // ReadOwnedAndSharedRoutesCompleted, so it must be non-null.
            this.routesDataProvider = routesDataProvider;
            this.webUserInfoItemFactory = webUserInfoItemFactory;
            this.customPlaceNameDefinitionTools = customPlaceNameDefinitionTools;
            this.conversion = conversion;


            #region Subscription - Users

            // The asynchronous server result for the subordinate users list arrives through this
            // static ServiceCommander event, not through a callback on the call itself.
            getSubordinateUsersFinishedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUsersCompletedEventArgs>(GetSubordinateUsersFinished);
            // Both the delegate and its wrapper stay reachable through fields of this instance.
            getSubordinateUsersFinishedWeakEvent = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUsersCompletedEventArgs>(getSubordinateUsersFinishedReference);
            // ServiceCommander events are reached without any instance of this class. Every live
            // ConfigViewModel joined to one receives each completion, not only the instance that
            // started the call.
            ClientSIL.WebServices.ServiceCommander.CommandGetSubordinateUsersCompleted += getSubordinateUsersFinishedWeakEvent.EventHandler;

            // EditWebUserFinished is a method group of this instance, so the delegate's target is
            // this view model.
            editWebUserFinishedReference = new Action<IEditWebUserViewModel, MessageBoxResult>(EditWebUserFinished);
            editWebUserFinishedWeakEvent = new WeakReferenceEvent<IEditWebUserViewModel, MessageBoxResult>(editWebUserFinishedReference);
            // The edit and add web user dialogs raise separate events, so each result goes to its
            // own handler.
            EditWebUserViewModel.EditWebUserFinishedEvent += editWebUserFinishedWeakEvent.Event;

            // AddWebUserFinished has the same signature as EditWebUserFinished, which lets both
            // use one Action type.
            addWebUserFinishedReference = new Action<IEditWebUserViewModel, MessageBoxResult>(AddWebUserFinished);
            addWebUserFinishedWeakEvent = new WeakReferenceEvent<IEditWebUserViewModel, MessageBoxResult>(addWebUserFinishedReference);
            // The two web-user dialog events are distinct, so the order of these two subscriptions
            // does not change which handler sees which result.
            EditWebUserViewModel.AddWebUserFinishedEvent += addWebUserFinishedWeakEvent.Event;

            // ServerAddUserCompleted takes AddUserCompletedEventArgs, the only user completion
            // here with its own args class.
            serverAddUserCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.AddUserCompletedEventArgs>(ServerAddUserCompleted);
            serverAddUserCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.AddUserCompletedEventArgs>(serverAddUserCompletedReference);
            // Add-user completion joined to CommandAddUserCompleted.
            ClientSIL.WebServices.ServiceCommander.CommandAddUserCompleted += serverAddUserCompletedWeakEventHandler.EventHandler;


            // Delete and update completions share AsyncCompletedEventArgs, yet each has its own
            // ServiceCommander event and handler.
            serverDeleteUserCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(ServerDeleteUserCompleted);
            serverDeleteUserCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteUserCompletedReference);
            // Delete-user completion joined to CommandDeleteUserCompleted.
            ClientSIL.WebServices.ServiceCommander.CommandDeleteUserCompleted += serverDeleteUserCompletedWeakEventHandler.EventHandler;


            serverUpdateUserCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(ServerUpdateUserCompleted);
            serverUpdateUserCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateUserCompletedReference);
            // Update-user completion joined to CommandUpdateUserCompleted.
            ClientSIL.WebServices.ServiceCommander.CommandUpdateUserCompleted += serverUpdateUserCompletedWeakEventHandler.EventHandler;


            //////////////
            #endregion

            #region Subscription - Drivers

            getSubordinateDriversFinishedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversFinished);
            // The subordinate drivers list arrives through its own completion event, apart from
            // the users list.
            getSubordinateDriversFinishedWeakEvent = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversFinishedReference);
            // The drivers completion joins CommandGetSubordinateDriversCompleted. The lower-case
            // handler name getSubordinateDriversFinished must match the method as written.
            ClientSIL.WebServices.ServiceCommander.CommandGetSubordinateDriversCompleted += getSubordinateDriversFinishedWeakEvent.EventHandler;


            // This handler, named for the driver edit, is attached to
            // CommandGetSubordinateUserCompleted.
            serverkGetSubordinateUserForEditCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUserCompletedEventArgs>(serverkGetSubordinateUserForEditCompleted);
            // Wrapper around the delegate for serverkGetSubordinateUserForEditCompleted.
            serverkGetSubordinateUserForEditCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUserCompletedEventArgs>(serverkGetSubordinateUserForEditCompletedReference);
            // It joins the singular CommandGetSubordinateUserCompleted, not the plural users event
            // above, so only single-user loads reach this handler.
            ClientSIL.WebServices.ServiceCommander.CommandGetSubordinateUserCompleted += serverkGetSubordinateUserForEditCompletedWeakEventHandler.EventHandler;

            serverDeleteDriverCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteDriverCompleted);
            // Wrapper for the driver delete completion. Its EventHandler member is what
            // CommandDeleteUserDriverCompleted holds.
            serverDeleteDriverCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteDriverCompletedReference);
            // Driver deletion reports through CommandDeleteUserDriverCompleted, one of the
            // "UserDriver" commands.
            ClientSIL.WebServices.ServiceCommander.CommandDeleteUserDriverCompleted += serverDeleteDriverCompletedWeakEventHandler.EventHandler;


            // The interface is written with its full namespace here. It is the same
            // IEditDriverViewModel used in the field type.
            addDriverFinishedReference = new Action<Control.WEB.ClientSIL.Interface.IEditDriverViewModel, MessageBoxResult>(addDriverFinished);
            // Wrapper for addDriverFinished. Its Event member is what EditDriverFinishedEvent
            // receives.
            addDriverFinishedWeakEvent = new WeakReferenceEvent<Control.WEB.ClientSIL.Interface.IEditDriverViewModel, MessageBoxResult>(addDriverFinishedReference);
            // This is the same static event that the edit handler is attached to further down.
            // OnAddDriverFinished also runs when an edit dialog closes, so each handler must work
            // out for itself whether the result belongs to it.
            EditDriverViewModel.EditDriverFinishedEvent += addDriverFinishedWeakEvent.Event;


            // Plain driver add completion, bound to serverAddDriverCompleted.
            serverAddDriverCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverAddDriverCompleted);
            serverAddDriverCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverAddDriverCompletedReference);
            // Joined to CommandAddUserDriverCompleted, which is separate from the fictitious card
            // ID event below.
            ClientSIL.WebServices.ServiceCommander.CommandAddUserDriverCompleted += serverAddDriverCompletedWeakEventHandler.EventHandler;


            // The handler name keeps the "Fictious" spelling of the ServiceCommander event it
            // joins.
            serverAddDriverFictiousDriverCardIDCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverAddDriverFictiousDriverCardIDCompleted);
            // Wrapper for the fictitious card ID completion.
            serverAddDriverFictiousDriverCardIDCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverAddDriverFictiousDriverCardIDCompletedReference);
            // Adding a driver with a fictitious card ID completes through its own event, separate
            // from the normal add.
            ClientSIL.WebServices.ServiceCommander.CommandAddUserDriverFictiousDriverCardIDCompleted += serverAddDriverFictiousDriverCardIDCompletedWeakEventHandler.EventHandler;


            // Built with the same Action signature as the add delegate, because both join
            // EditDriverFinishedEvent.
            editDriverFinishedReference = new Action<Control.WEB.ClientSIL.Interface.IEditDriverViewModel, MessageBoxResult>(editDriverFinished);
            // Wrapper for editDriverFinished. Its Event member is the second one added to the
            // driver dialog event.
            editDriverFinishedWeakEvent = new WeakReferenceEvent<Control.WEB.ClientSIL.Interface.IEditDriverViewModel, MessageBoxResult>(editDriverFinishedReference);
            // Second subscriber on EditDriverFinishedEvent. See the note on the add subscription
            // above.
            EditDriverViewModel.EditDriverFinishedEvent += editDriverFinishedWeakEvent.Event;


            // Driver update completion, bound to serverUpdateDriverCompleted.
            serverUpdateDriverCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDriverCompleted);
            serverUpdateDriverCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDriverCompletedReference);
            // Joined to CommandUpdateUserDriverCompleted.
            ClientSIL.WebServices.ServiceCommander.CommandUpdateUserDriverCompleted += serverUpdateDriverCompletedWeakEventHandler.EventHandler;
            //////////////

            #endregion

            #region Subscription - PasswordChange/Set

            editPasswordForChangeFinishedReference = new Action<IChangePasswordViewModel, MessageBoxResult>(editPasswordForChangeFinished);
            // Changing the user's own password and setting a subordinate's password come from
            // different dialogs and different server commands. Each pair is wired separately.
            editPasswordForChangeFinishedWeakEvent = new WeakReferenceEvent<IChangePasswordViewModel, MessageBoxResult>(editPasswordForChangeFinishedReference);
            // Joined to ChangePasswordViewModel.EditPasswordFinishedEvent. The handler receives
            // the dialog as IChangePasswordViewModel.
            ChangePasswordViewModel.EditPasswordFinishedEvent += editPasswordForChangeFinishedWeakEvent.Event;

            // Set-password dialog delegate, typed with ISetWebUserPasswordViewModel rather than
            // the change dialog's interface.
            editPasswordForSetFinishedReference = new Action<ISetWebUserPasswordViewModel, MessageBoxResult>(editPasswordForSetFinished);
            editPasswordForSetFinishedWeakEvent = new WeakReferenceEvent<ISetWebUserPasswordViewModel, MessageBoxResult>(editPasswordForSetFinishedReference);
            // Joined to SetWebUserPasswordViewModel.SetPasswordFinishedEvent, a different event
            // from the change dialog's.
            SetWebUserPasswordViewModel.SetPasswordFinishedEvent += editPasswordForSetFinishedWeakEvent.Event;


            // Change-password completion, bound to serverChangeUserPasswordCompleted.
            serverChangeUserPasswordCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverChangeUserPasswordCompleted);
            serverChangeUserPasswordCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverChangeUserPasswordCompletedReference);
            // Completion of the server call started after the change-password dialog is confirmed.
            ClientSIL.WebServices.ServiceCommander.CommandChangeUserPasswordCompleted += serverChangeUserPasswordCompletedWeakEventHandler.EventHandler;


            // Set-password completion, bound to serverSetUserPasswordCompleted.
            serverSetUserPasswordCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverSetUserPasswordCompleted);
            serverSetUserPasswordCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverSetUserPasswordCompletedReference);
            // Joined to CommandSetUserPasswordCompleted, separate from the change-password
            // completion.
            ClientSIL.WebServices.ServiceCommander.CommandSetUserPasswordCompleted += serverSetUserPasswordCompletedWeakEventHandler.EventHandler;
            //////////////

            #endregion

            #region Subscription - UsersDevices

            EditUsersDeviceListView();

            // Attached after EditUsersDeviceListView has run. That call sets up the devices view
            // first, so change notifications arrive only after the view exists.
            devicesListChangedReference = new EventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs>(devicesListChanged);
            // The list-change event uses the EventHandler form, so its wrapper is a
            // WeakReferenceEventHandler.
            devicesListChangedWeakEventHandler = new WeakReferenceEventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs>(devicesListChangedReference);

            // The device list is shared through ClientViewModelServices. Changes to it are pushed
            // here rather than reloaded by this view model.
            clientServices.OnWatchedDevicesListChange += devicesListChangedWeakEventHandler.EventHandler;


            // The extended configuration delegate is typed with the interface. Its event is
            // declared on EditDeviceExtendedConfig_General_ViewModel.
            editDeviceExtendedConfigFinishedReference = new Action<IEditDeviceExtendedConfigViewModel, MessageBoxResult>(editDeviceExtendedConfigFinished);
            editDeviceExtendedConfigFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceExtendedConfigViewModel, MessageBoxResult>(editDeviceExtendedConfigFinishedReference);
            // Joined to EditDeviceExtendedConfigFinishedEvent through the wrapper's Event member.
            EditDeviceExtendedConfig_General_ViewModel.EditDeviceExtendedConfigFinishedEvent += editDeviceExtendedConfigFinishedWeakEvent.Event;

            // Single-argument Action: the changed WatchedDevice is passed straight to
            // deviceChanged.
            deviceChangedReference = new Action<WatchedDevice>(deviceChanged);
            // Wrapper for the device-changed delegate. Its Event member is added to
            // clientServices.OnWatchedDeviceChanged.
            deviceChangedWeakEvent = new WeakReferenceEvent<WatchedDevice>(deviceChangedReference);

            // Event of the client services. It reaches this view model for any watched
            // device that changes.
            clientServices.OnWatchedDeviceChanged += deviceChangedWeakEvent.Event;

            // Fuel volume per tick dialog delegate, bound to
            // editDeviceFuelVolumePerOneTickFinished.
            editDeviceFuelVolumePerOneTickFinishedReference = new Action<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult>(editDeviceFuelVolumePerOneTickFinished);
            editDeviceFuelVolumePerOneTickFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult>(editDeviceFuelVolumePerOneTickFinishedReference);
            // Joined to
            // EditDeviceFuelVolumePerOneTickViewModel.EditDeviceFuelVolumePerOneTickFinishedEvent.
            EditDeviceFuelVolumePerOneTickViewModel.EditDeviceFuelVolumePerOneTickFinishedEvent += editDeviceFuelVolumePerOneTickFinishedWeakEvent.Event;

            // Device permissions dialog delegate, bound to editDevicePermissionsFinished.
            editDevicePermissionsFinishedReference = new Action<IEditDevicePermissionsViewModel, MessageBoxResult>(editDevicePermissionsFinished);
            editDevicePermissionsFinishedWeakEvent = new WeakReferenceEvent<IEditDevicePermissionsViewModel, MessageBoxResult>(editDevicePermissionsFinishedReference);
            // Joined to EditDevicePermissionsViewModel.EditDevicePermissionsFinishedEvent.
            EditDevicePermissionsViewModel.EditDevicePermissionsFinishedEvent += editDevicePermissionsFinishedWeakEvent.Event;

            // Trip log common settings dialog delegate, bound to
            // editRidesBookCommonSettingsFinished.
            editRidesBookCommonSettingsFinishedReference = new Action<IEditRidesBookCommonSettingsViewModel, MessageBoxResult>(editRidesBookCommonSettingsFinished);
            editRidesBookCommonSettingsFinishedWeakEvent = new WeakReferenceEvent<IEditRidesBookCommonSettingsViewModel, MessageBoxResult>(editRidesBookCommonSettingsFinishedReference);
            // Joined to
            // EditRidesBookCommonSettingsViewModel.EditRidesBookCommonSettingsFinishedEvent.
            EditRidesBookCommonSettingsViewModel.EditRidesBookCommonSettingsFinishedEvent += editRidesBookCommonSettingsFinishedWeakEvent.Event;


            // editNewsletterSettingsFinished receives the INewsletterSettingsViewModel and its
            // MessageBoxResult.
            editNewsletterSettingsFinishedReference = new Action<INewsletterSettingsViewModel, MessageBoxResult>(editNewsletterSettingsFinished);
            editNewsletterSettingsFinishedWeakEvent = new WeakReferenceEvent<INewsletterSettingsViewModel, MessageBoxResult>(editNewsletterSettingsFinishedReference);
            // Joined to NewsletterSettingsViewModel.EditNewsletterSettingsFinishedEvent.
            NewsletterSettingsViewModel.EditNewsletterSettingsFinishedEvent += editNewsletterSettingsFinishedWeakEvent.Event;

            // Basic device configuration dialog delegate, bound to editDeviceBasicConfigFinished.
            editDeviceBasicConfigFinishedReference = new Action<IEditDeviceBasicConfigViewModel, MessageBoxResult>(editDeviceBasicConfigFinished);
            editDeviceBasicConfigFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceBasicConfigViewModel, MessageBoxResult>(editDeviceBasicConfigFinishedReference);
            // Joined to EditDeviceBasicConfigViewModel.EditDeviceBasicConfigFinishedEvent.
            EditDeviceBasicConfigViewModel.EditDeviceBasicConfigFinishedEvent += editDeviceBasicConfigFinishedWeakEvent.Event;

            #endregion

            #region Subscription - ReportedAppointment's control

            // Loads the reported appointments that belong to the current user.
            serverGetUserReportedAppointmentsCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>(serverGetUserReportedAppointmentsCompleted);
            // Wrapper for the appointment list load.
            serverGetUserReportedAppointmentsCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>(serverGetUserReportedAppointmentsCompletedReference);
            // The handler name says UserReportedAppointments, while the event says ForCurrentUser.
            // Both names are used as written.
            ClientSIL.WebServices.ServiceCommander.CommandGetAllReportedAppointmentsForCurrentUserCompleted += serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;


            // copy app.
            serverGetReportedAppointment_ForCopy_CompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForCopy_Completed);
            // The copy and edit loads both return GetReportedAppointmentCompletedEventArgs. They
            // come through separate ServiceCommander events so that a copy response is never taken
            // for an edit response, or the other way round.
            serverGetReportedAppointment_ForCopy_CompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForCopy_CompletedReference);
            // Joined to the copy-only event CommandGetReportedAppointment_ForCopy_Completed.
            ClientSIL.WebServices.ServiceCommander.CommandGetReportedAppointment_ForCopy_Completed += serverGetReportedAppointment_ForCopy_CompletedWeakEventHandler.EventHandler;

            // edit app.
            serverGetReportedAppointment_ForEdit_CompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForEdit_Completed);
            // Wrapper for the edit-load delegate.
            serverGetReportedAppointment_ForEdit_CompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetReportedAppointmentCompletedEventArgs>(serverGetReportedAppointment_ForEdit_CompletedReference);
            // Joined to the edit-only event CommandGetReportedAppointment_ForEdit_Completed.
            ClientSIL.WebServices.ServiceCommander.CommandGetReportedAppointment_ForEdit_Completed += serverGetReportedAppointment_ForEdit_CompletedWeakEventHandler.EventHandler;

            // add app. (for new or copied)
            serverCreateNewReportedAppointmentCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverCreateNewReportedAppointmentCompleted);
            // A single completion event serves both new and copied appointments, since both are
            // created as new records.
            serverCreateNewReportedAppointmentCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverCreateNewReportedAppointmentCompletedReference);
            // Joined once, to CommandCreateNewReportedAppointmentCompleted; the add flow and the
            // copy flow both end here.
            ClientSIL.WebServices.ServiceCommander.CommandCreateNewReportedAppointmentCompleted += serverCreateNewReportedAppointmentCompletedWeakEventHandler.EventHandler;

            // edit (update) app.
            serverUpdateReportedAppointmentCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateReportedAppointmentCompleted);
            // Wrapper for the appointment update completion.
            serverUpdateReportedAppointmentCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateReportedAppointmentCompletedReference);
            // Joined to CommandUpdateReportedAppointmentCompleted.
            ClientSIL.WebServices.ServiceCommander.CommandUpdateReportedAppointmentCompleted += serverUpdateReportedAppointmentCompletedWeakEventHandler.EventHandler;


            // delete app.
            serverDeleteReportedAppointmentCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteReportedAppointmentCompleted);
            // Wrapper for the appointment delete completion.
            serverDeleteReportedAppointmentCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteReportedAppointmentCompletedReference);
            // Joined to CommandDeleteReportedAppointmentCompleted.
            ClientSIL.WebServices.ServiceCommander.CommandDeleteReportedAppointmentCompleted += serverDeleteReportedAppointmentCompletedWeakEventHandler.EventHandler;


            // event handling
            addReportedAppointmentFinishedReference = new Action<IEditReportedAppointmentViewModel, MessageBoxResult>(addReportedAppointmentFinished);
            // Wrapper for addReportedAppointmentFinished.
            addReportedAppointmentFinishedWeakEvent = new WeakReferenceEvent<IEditReportedAppointmentViewModel, MessageBoxResult>(addReportedAppointmentFinishedReference);
            // The add and edit appointment dialogs raise different static events, so the handler
            // knows which server command to start.
            EditReportedAppointmentViewModel.AddReportedAppointmentFinishedEvent += addReportedAppointmentFinishedWeakEvent.Event;

            editReportedAppointmentFinishedReference = new Action<IEditReportedAppointmentViewModel, MessageBoxResult>(editReportedAppointmentFinished);
            // Wrapper for editReportedAppointmentFinished.
            editReportedAppointmentFinishedWeakEvent = new WeakReferenceEvent<IEditReportedAppointmentViewModel, MessageBoxResult>(editReportedAppointmentFinishedReference);
            // Joined to EditReportedAppointmentViewModel.EditReportedAppointmentFinishedEvent, the
            // edit-side counterpart of the add event.
            EditReportedAppointmentViewModel.EditReportedAppointmentFinishedEvent += editReportedAppointmentFinishedWeakEvent.Event;

            // Newsletter server completion, bound to serverChangeNewsletterSettingsCompleted.
            serverChangeNewsletterSettingsCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverChangeNewsletterSettingsCompleted);
            // Wrapper for the newsletter completion.
            serverChangeNewsletterSettingsCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverChangeNewsletterSettingsCompletedReference);
            // The newsletter completion is attached in this region, while the newsletter dialog
            // subscription sits with the device settings.
            ClientSIL.WebServices.ServiceCommander.CommandChangeNewsletterSettingsCompleted += serverChangeNewsletterSettingsCompletedWeakEventHandler.EventHandler;

            #endregion

            #region EnvironmentSettings

                // 4 Engine Counter Calibration ("odometer hints")
                editDeviceEngineCounterCalibration_4ECInputsFinishedReference = new Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinished);
                // Calibration dialogs for 4 and 5 inputs each have their own dialog event and
                // server command. The two variants are never mixed.
                editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinishedReference);
                // The 4-input calibration dialog result goes to
                // editDeviceEngineCounterCalibration_4ECInputsFinished.
                EditDeviceEngineCounterCalibration_4ECInputsViewModel.EditDeviceEngineCounterCalibration_4ECInputsFinishedEvent += editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent.Event;

                // 5-input calibration dialog delegate, bound to
                // editDeviceEngineCounterCalibration_5ECInputsFinished.
                editDeviceEngineCounterCalibration_5ECInputsFinishedReference = new Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_5ECInputsFinished);
                editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_5ECInputsFinishedReference);
                // Joined to the 5-input dialog's own static event.
                EditDeviceEngineCounterCalibration_5ECInputsViewModel.EditDeviceEngineCounterCalibration_5ECInputsFinishedEvent += editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent.Event;

                // Server completion for the 4-input calibration save.
                serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted);
                serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedReference);
                // Joined to CommandUpdateDeviceEngineCounterCalibration_4ECInputsCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateDeviceEngineCounterCalibration_4ECInputsCompleted += serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedWeakEventHandler.EventHandler;

                // Server completion for the 5-input calibration save.
                serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted);
                serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedReference);
                // Joined to CommandUpdateDeviceEngineCounterCalibration_5ECInputsCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateDeviceEngineCounterCalibration_5ECInputsCompleted += serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedWeakEventHandler.EventHandler;


                // Fuel tank volume (FMS, CAN)
                editDeviceFMS_CAN_FuelTankVolumeFinishedReference = new Action<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult>(editDeviceFMS_CAN_FuelTankVolumeFinished);
                // Fuel tank volume for FMS/CAN devices follows the same pattern: a dialog-finished
                // event, then a server completion.
                editDeviceFMS_CAN_FuelTankVolumeFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult>(editDeviceFMS_CAN_FuelTankVolumeFinishedReference);
                // Joined to
                // EditDeviceFMS_CAN_FuelTankVolumeViewModel.EditDeviceFMS_CAN_FuelTankVolumeFinishedEvent.
                EditDeviceFMS_CAN_FuelTankVolumeViewModel.EditDeviceFMS_CAN_FuelTankVolumeFinishedEvent += editDeviceFMS_CAN_FuelTankVolumeFinishedWeakEvent.Event;

                // Server completion for the fuel tank volume save, bound to
                // serverUpdateDeviceFMS_CAN_FuelTankVolumeCompleted.
                serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceFMS_CAN_FuelTankVolumeCompleted);
                serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedReference);
                // Joined to CommandUpdateDeviceFMS_CAN_FuelTankVolumeCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateDeviceFMS_CAN_FuelTankVolumeCompleted += serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedWeakEventHandler.EventHandler;

                // Custom e-mail sender address completion, bound to
                // serverChangeCustomEmailSenderAddressCompleted.
                serverChangeCustomEmailSenderAddressCompletedReference = new EventHandler<AsyncCompletedEventArgs>(serverChangeCustomEmailSenderAddressCompleted);
                serverChangeCustomEmailSenderAddressCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverChangeCustomEmailSenderAddressCompletedReference);
                // Joined to CommandChangeCustomEmailSenderAddressCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandChangeCustomEmailSenderAddressCompleted += serverChangeCustomEmailSenderAddressCompletedWeakEventHandler.EventHandler;

                #region Sent SMS records
                // Sent SMS records completion, bound to serverReadAllSentSMSRecordsCompleted.
                serverReadAllSentSMSRecordsCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllSentSMSRecordsCompletedEventArgs>(serverReadAllSentSMSRecordsCompleted);
                serverReadAllSentSMSRecordsCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllSentSMSRecordsCompletedEventArgs>(serverReadAllSentSMSRecordsCompletedReference);
                // The sent SMS records list is read in full in one call. Its result arrives
                // through this event.
                ClientSIL.WebServices.ServiceCommander.CommandReadAllSentSMSRecordsCompleted += serverReadAllSentSMSRecordsCompletedWeakEventHandler.EventHandler;
                #endregion

                // SMS notification limit dialog delegate, bound to
                // editDeviceSMSNotificationLimitFinished.
                editDeviceSMSNotificationLimitFinishedReference = new Action<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult>(editDeviceSMSNotificationLimitFinished);
                editDeviceSMSNotificationLimitFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult>(editDeviceSMSNotificationLimitFinishedReference);
                // Joined to
                // EditDeviceSMSNotificationLimitViewModel.EditDeviceSMSNotificationLimitFinishedEvent.
                EditDeviceSMSNotificationLimitViewModel.EditDeviceSMSNotificationLimitFinishedEvent += editDeviceSMSNotificationLimitFinishedWeakEvent.Event;

                // Server completion for the SMS notification limit save.
                serverUpdateDeviceSMSNotificationLimitCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceSMSNotificationLimitCompleted);
                serverUpdateDeviceSMSNotificationLimitCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceSMSNotificationLimitCompletedReference);
                // Joined to CommandUpdateDeviceSMSNotificationLimitCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateDeviceSMSNotificationLimitCompleted += serverUpdateDeviceSMSNotificationLimitCompletedWeakEventHandler.EventHandler;


                // Etloc50 SMS notification dialog delegate, bound to
                // editEtloc50SMSNotificationFinished.
                editEtloc50SMSNotificationFinishedReference = new Action<IEditEtloc50SMSNotificationViewModel, MessageBoxResult>(editEtloc50SMSNotificationFinished);
                editEtloc50SMSNotificationFinishedWeakEvent = new WeakReferenceEvent<IEditEtloc50SMSNotificationViewModel, MessageBoxResult>(editEtloc50SMSNotificationFinishedReference);
                // The Etloc50 SMS dialog is attached here without a server completion subscription
                // of its own.
                EditEtloc50SMSNotificationViewModel.EditEtloc50SMSNotificationFinishedEvent += editEtloc50SMSNotificationFinishedWeakEvent.Event;

                #region Automatic export

                #region Automatic export items
                // Export list load completion, bound to
                // serverReadAllAutomaticExportItemsCompleted.
                serverReadAllAutomaticExportItemsCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllAutomaticExportItemsCompletedEventArgs>(serverReadAllAutomaticExportItemsCompleted);
                serverReadAllAutomaticExportItemsCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadAllAutomaticExportItemsCompletedEventArgs>(serverReadAllAutomaticExportItemsCompletedReference);
                // Reads every automatic export item at once. This list feeds
                // _autoExportsSettingsList.
                ClientSIL.WebServices.ServiceCommander.CommandReadAllAutomaticExportItemsCompleted += serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler;

                // Exported files information completion, bound to
                // serverGetAutomaticallyExportedFilesInfoCompleted.
                serverGetAutomaticallyExportedFilesInfoCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticallyExportedFilesInfoCompletedEventArgs>(serverGetAutomaticallyExportedFilesInfoCompleted);
                serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticallyExportedFilesInfoCompletedEventArgs>(serverGetAutomaticallyExportedFilesInfoCompletedReference);
                // Information on files that have already been exported, used for the download
                // list.
                ClientSIL.WebServices.ServiceCommander.CommandGetAutomaticallyExportedFilesInfoCompleted += serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler.EventHandler;

                // edit app.
                serverGetAutomaticExportItem_ForEdit_CompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticExportItemCompletedEventArgs>(serverGetAutomaticExportItem_ForEdit_Completed);
                // Wrapper for the single export item loaded for editing.
                serverGetAutomaticExportItem_ForEdit_CompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.GetAutomaticExportItemCompletedEventArgs>(serverGetAutomaticExportItem_ForEdit_CompletedReference);
                // An export item is fetched fresh from the server before the edit dialog opens,
                // rather than the list copy being edited.
                ClientSIL.WebServices.ServiceCommander.CommandGetAutomaticExportItem_ForEdit_Completed += serverGetAutomaticExportItem_ForEdit_CompletedWeakEventHandler.EventHandler;

                // add app. (for new or copied)
                serverAddAutomaticExportItemCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverAddAutomaticExportItemCompleted);
                // Wrapper for the export item add completion.
                serverAddAutomaticExportItemCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverAddAutomaticExportItemCompletedReference);
                // Joined to CommandAddAutomaticExportItemCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandAddAutomaticExportItemCompleted += serverAddAutomaticExportItemCompletedWeakEventHandler.EventHandler;

                // edit (update) app.
                serverUpdateAutomaticExportItemCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateAutomaticExportItemCompleted);
                // Wrapper for the export item update completion.
                serverUpdateAutomaticExportItemCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateAutomaticExportItemCompletedReference);
                // Joined to CommandUpdateAutomaticExportItemCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateAutomaticExportItemCompleted += serverUpdateAutomaticExportItemCompletedWeakEventHandler.EventHandler;


                // delete app.
                serverDeleteAutomaticExportItemCompletedReference = new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteAutomaticExportItemCompleted);
                // Wrapper for the export item delete completion.
                serverDeleteAutomaticExportItemCompletedWeakEventHandler = new WeakReferenceEventHandler<System.ComponentModel.AsyncCompletedEventArgs>(serverDeleteAutomaticExportItemCompletedReference);
                // Joined to CommandDeleteAutomaticExportItemCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandDeleteAutomaticExportItemCompleted += serverDeleteAutomaticExportItemCompletedWeakEventHandler.EventHandler;


                #endregion
                #endregion

                #region Route editor

                // Both read buttons (on right and left since recent version)
                dataProviderReadOwnedAndSharedRoutesCompletedReference = new Action<Control.Interface.MILAVIK.GuardedRouteData[]>(dataProviderReadOwnedAndSharedRoutesCompleted);
                // Named WeakEventHandler but built as a WeakReferenceEvent, which fits the
                // Action<GuardedRouteData[]> delegate.
                dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler = new WeakReferenceEvent<Control.Interface.MILAVIK.GuardedRouteData[]>(dataProviderReadOwnedAndSharedRoutesCompletedReference);
                // Provider event used by both route read buttons. A single handler serves
                // both of them.
                routesDataProvider.ReadOwnedAndSharedRoutesCompleted += dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;

                // Route selection close delegate, bound to
                // selectRouteViewClosed_EditRoutesBeforeImportRoutesData.
                selectRouteViewClosed_EditRoutesBeforeImportRoutesData_Reference = new Action<ISelectRouteViewModel, MessageBoxResult>(selectRouteViewClosed_EditRoutesBeforeImportRoutesData);
                // Wrapper for the route selection close. Its Event member joins
                // SelectRouteViewModel.SelectRouteViewClosedEvent.
                selectRouteViewClosed_EditRoutesBeforeImportRoutesData_WeakEvent = new WeakReferenceEvent<ISelectRouteViewModel, MessageBoxResult>(selectRouteViewClosed_EditRoutesBeforeImportRoutesData_Reference);
                // The route selection dialog closing starts the edit-before-import flow over
                // routesForImport.
                SelectRouteViewModel.SelectRouteViewClosedEvent += selectRouteViewClosed_EditRoutesBeforeImportRoutesData_WeakEvent.Event;

                // #region Within the EditRouteView - 'edit data' and routes editing (need to work with route's data - user is deleting)
                editNewRouteBeforeImportFinishedReference = new Action<IEditRouteViewModel, MessageBoxResult>(editNewRouteBeforeImportFinished);
                // Wrapper for editNewRouteBeforeImportFinished.
                editNewRouteBeforeImportFinishedWeakEvent = new WeakReferenceEvent<IEditRouteViewModel, MessageBoxResult>(editNewRouteBeforeImportFinishedReference);
                // Each route is edited before import. This event moves on to the next entry in
                // routesForImport.
                EditRouteViewModel.EditNewRouteBeforeImportFinishedEvent += editNewRouteBeforeImportFinishedWeakEvent.Event;

                // #region After storing data on server we need refresh and display single item - this results into "EditExsitingRouteFinished_Event"

                serverCreateRoutesCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRoutesCompleted);
                // Wrapper for the route creation completion.
                serverCreateRoutesCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRoutesCompletedReference);
                // Creating routes returns the full route list for the user, so the list is
                // refreshed from the server's response.
                ClientSIL.WebServices.ServiceCommander.CommandCreateRoutesAndGetAllRoutesForUserCompleted += serverCreateRoutesCompletedWeakEventHandler.EventHandler;

                // refresh
                serverReadRoute_ForEdit_CompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadRouteCompletedEventArgs>(serverReadRoute_ForEdit_Completed);
                // Wrapper for the single route read for editing.
                serverReadRoute_ForEdit_CompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadRouteCompletedEventArgs>(serverReadRoute_ForEdit_CompletedReference);
                // A single route is read again before it is edited, so that the dialog shows the
                // server's current data.
                ClientSIL.WebServices.ServiceCommander.CommandReadRoute_ForEdit_Completed += serverReadRoute_ForEdit_CompletedWeakEventHandler.EventHandler;


                // #region after update (edit and event)
                editExistingRouteFinishedReference = new Action<IEditRouteViewModel, MessageBoxResult>(editExistingRouteFinished);
                // Wrapper for editExistingRouteFinished.
                editExistingRouteFinishedWeakEvent = new WeakReferenceEvent<IEditRouteViewModel, MessageBoxResult>(editExistingRouteFinishedReference);
                // The event name is spelled "Exsiting" in EditRouteViewModel and must be used
                // exactly as it is spelled.
                EditRouteViewModel.EditExsitingRouteFinishedEvent += editExistingRouteFinishedWeakEvent.Event;

                // Route update completion, bound to serverUpdateRouteCompleted with
                // UpdateRouteCompletedEventArgs.
                serverUpdateRouteCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateRouteCompletedEventArgs>(serverUpdateRouteCompleted);
                serverUpdateRouteCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateRouteCompletedEventArgs>(serverUpdateRouteCompletedReference);
                // Joined to CommandUpdateRouteCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateRouteCompleted += serverUpdateRouteCompletedWeakEventHandler.EventHandler;


                // #region after delete


                serverDeleteRouteCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.DeleteRouteCompletedEventArgs>(serverDeleteRouteCompleted);
                // Wrapper for the route delete completion.
                serverDeleteRouteCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.DeleteRouteCompletedEventArgs>(serverDeleteRouteCompletedReference);
                // The delete completion carries its own args type, DeleteRouteCompletedEventArgs,
                // rather than AsyncCompletedEventArgs.
                ClientSIL.WebServices.ServiceCommander.CommandDeleteRouteCompleted += serverDeleteRouteCompletedWeakEventHandler.EventHandler;


                // #region route data editing

                guardedRouteFromArchiveDataViewViewClosedReference = new Action<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult>(guardedRouteFromArchiveDataViewViewClosed);
                // Wrapper for the archive-data route dialog close.
                guardedRouteFromArchiveDataViewViewClosedWeakEvent = new WeakReferenceEvent<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult>(guardedRouteFromArchiveDataViewViewClosedReference);
                // Joined to
                // GuardedRouteFromArchiveDataViewModel.GuardedRouteFromArchiveDataViewClosedEvent.
                GuardedRouteFromArchiveDataViewModel.GuardedRouteFromArchiveDataViewClosedEvent += guardedRouteFromArchiveDataViewViewClosedWeakEvent.Event;

                // Completion of creating a route from archive data, bound to the handler with the
                // matching long name.
                serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted);
                serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedReference);
                // A route built from trip log archive data. The server returns every route for the
                // user with the result.
                ClientSIL.WebServices.ServiceCommander.CommandCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted += serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler.EventHandler;

                #endregion


            #endregion

            #region Places/Areas

                #region CustomPlaceNameDefinitions data

                // Place-name list load, bound to serverReadCustomPlaceNameDefinitionsCompleted.
                serverReadCustomPlaceNameDefinitionsCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadCustomPlaceNameDefinitionsCompletedEventArgs>(serverReadCustomPlaceNameDefinitionsCompleted);
                serverReadCustomPlaceNameDefinitionsCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.ReadCustomPlaceNameDefinitionsCompletedEventArgs>(serverReadCustomPlaceNameDefinitionsCompletedReference);
                // Reads the named map places shown as circles on the spatial map.
                ClientSIL.WebServices.ServiceCommander.CommandReadCustomPlaceNameDefinitionsCompleted += serverReadCustomPlaceNameDefinitionsCompletedWeakEventHandler.EventHandler;

                #region serverUpdateCustomPlaceNameDefinitionCompletedReference
                // The update completion is bound to updateCustomPlaceNameDefinitionCompleted;
                // unlike the route handlers, its name has no "server" prefix.
                updateCustomPlaceNameDefinitionCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateCustomPlaceNameDefinitionCompletedEventArgs>(updateCustomPlaceNameDefinitionCompleted);
                // Wrapper for the place-name update completion.
                updateCustomPlaceNameDefinitionCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.UpdateCustomPlaceNameDefinitionCompletedEventArgs>(updateCustomPlaceNameDefinitionCompletedReference);
                // Update and create have their own completion types, and their results change the
                // circle list in different ways.
                ClientSIL.WebServices.ServiceCommander.CommandUpdateCustomPlaceNameDefinitionCompleted += updateCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;
                #endregion
                #region serverCreateCustomPlaceNameDefinitionCompletedReference
                // Create completion, bound to createCustomPlaceNameDefinitionCompleted.
                createCustomPlaceNameDefinitionCompletedReference = new EventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateCustomPlaceNameDefinitionCompletedEventArgs>(createCustomPlaceNameDefinitionCompleted);
                createCustomPlaceNameDefinitionCompletedWeakEventHandler = new WeakReferenceEventHandler<Control.WEB.ClientSIL.ViewModel.WebServices.CreateCustomPlaceNameDefinitionCompletedEventArgs>(createCustomPlaceNameDefinitionCompletedReference);
                // Joined to CommandCreateCustomPlaceNameDefinitionCompleted.
                ClientSIL.WebServices.ServiceCommander.CommandCreateCustomPlaceNameDefinitionCompleted += createCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;
                #endregion
                #region serverDeleteCustomPlaceNameDefinitionCompletedReference
                // Delete completion, bound to deleteCustomPlaceNameDefinitionCompleted.
                deleteCustomPlaceNameDefinitionCompletedReference = new EventHandler<AsyncCompletedEventArgs>(deleteCustomPlaceNameDefinitionCompleted);
                // Wrapper for the place-name delete completion; it is the last subscription the
                // constructor makes.
                deleteCustomPlaceNameDefinitionCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(deleteCustomPlaceNameDefinitionCompletedReference);
                // Delete completes with plain AsyncCompletedEventArgs, so no data comes back with
                // it.
                ClientSIL.WebServices.ServiceCommander.CommandDeleteCustomPlaceNameDefinitionCompleted += deleteCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;
                #endregion

                #endregion

            #endregion

        }

        #endregion
        //--------------
    }

    #endregion //Class body
}
