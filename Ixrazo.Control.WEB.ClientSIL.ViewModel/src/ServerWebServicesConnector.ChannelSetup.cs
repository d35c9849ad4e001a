/*
 * Builds and keeps alive the connector's web service client, a WebUIServicesClient that is created
 * lazily and rebuilt whenever it is missing or its state is Faulted, Closed or Closing.
 * InitWebServicesInstance builds a client for webServiceUri and wires the asynchronous Completed
 * events and the duplex Received events to the connector's handlers. It then sets the user's
 * credentials, hooks the inner channel's Closing, Closed and Faulted events, and only then
 * publishes the client into _webServices under syncObj. When the channel closes, the instance is
 * disposed, so the next read of the webServices property builds a fresh one. When the channel
 * faults, the instance is disposed too, and a made-up LogoutCompleted reply carrying a
 * connection-faulted error is sent through _logoutCompleted. That reply follows the same path as a
 * real logout reply that carries an error. Reads and writes of _webServices in this file hold
 * syncObj.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.ServiceModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using System.ServiceModel.Channels;
using System.ServiceModel.PollingDuplex;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Comm;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Autofac;
using System.Windows.Resources;
using System.Windows.Threading;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region connector
    
        public partial class ServerWebServicesConnector : IServerServices
            {

            #region private

            /// <summary>
            /// Raised by the client's inner channel once it has closed (hooked in
            /// InitWebServicesInstance). The webServices getter rebuilds the client whenever it is
            /// null or Closed, so after this disposal the next call through the property runs on a
            /// new client instead of the dead one.
            /// </summary>
            private void _serverChannelClosed(object sender, EventArgs e)
            {
                log.Debug("_serverChannelClosed()");

                this.DisposeWebServicesInstance();
            }

            /// <summary>
            /// Raised when the inner channel faults. A faulted WCF channel cannot carry further
            /// calls, so the instance is disposed first and the logout handler is then told that
            /// the session ended with an error.
            /// </summary>
            private void _serverChannelFaulted(object sender, EventArgs e)
            {
                log.Debug("_serverChannelFaulted()");

                // Disposing before notifying matters because the logout handler may call through
                // webServices. Whatever state disposal leaves behind (null, Closed or still
                // Faulted), the getter treats it as dead and builds a new client rather than
                // handing back the faulted one.
                this.DisposeWebServicesInstance();

                try
                {
                    // Fakes a logout reply. The result array holds true as the Result value, the
                    // error is a new exception with the localized
                    // Exception_ConnectionToServerFaulted text, cancelled is false and there is no
                    // user state. The sender passed on is the channel that faulted, not the
                    // client. Because Error is set, reading Result on these generated args throws,
                    // so the handler has to check Error first.
                    _logoutCompleted(sender, new WebServices.LogoutCompletedEventArgs(new Object[] { true }, new Exception(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_ConnectionToServerFaulted), false, null));
                }
                catch (Exception exc)
                {
                    // A failure inside the logout handler is logged here and then thrown on to
                    // whatever raised the Faulted event, so it is not silently lost.
                    log.Error("_serverChannelFaulted() distribute _logoutCompleted event EXCEPTION", exc);
                    throw exc;
                }
            }

            /// <summary>
            /// Self-healing access to the client: every read checks the current instance and
            /// rebuilds it if it can no longer carry calls. Callers should read this property for
            /// each call instead of keeping the returned client, because a kept reference is not
            /// replaced after a fault or close.
            /// </summary>
            WebServices.WebUIServicesClient webServices
            {
                get
                {
                    // The state check and the rebuild run under one lock, so two threads can't
                    // both see a dead client and each build one. InitWebServicesInstance takes
                    // syncObj again while this lock is still held; C# lock is reentrant for the
                    // same thread, so the nested lock does not deadlock.
                    lock (syncObj)
                    {
                        // Closing counts as dead too, so a client that has started to shut down is
                        // replaced rather than handed out. Clients in the Created, Opening or
                        // Opened state are returned as they are.
                        if ((_webServices == null) || (_webServices.State == CommunicationState.Faulted) || (_webServices.State == CommunicationState.Closed) || (_webServices.State == CommunicationState.Closing))
                        {
                            if (_webServices != null)
                            {
                                // On first use the field is simply null, so no warning is logged;
                                // the warning appears only when an existing client had to be
                                // replaced.
                                log.Warn("webServices._get(): _webServices is in Closed or Closing or Faulted state => reinit");
                            }
                            // DisposeWebServicesInstance is also reached here when the field is
                            // null on first use, so it has to cope with an empty field.
                            DisposeWebServicesInstance();
                            // InitWebServicesInstance logs and swallows its own exceptions, so a
                            // failed rebuild does not throw here. The getter then returns whatever
                            // the field holds after DisposeWebServicesInstance, which means
                            // callers can receive a client that was not rebuilt.
                            InitWebServicesInstance();
                        }
                        return _webServices;
                    }
                }
                set
                {
                    // The setter takes the same lock but does no state check and no disposal.
                    // Assigning only swaps the reference, so whoever assigns must deal with the
                    // previous client and its event subscriptions.
                    lock (syncObj)
                    {
                        _webServices = value;
                    }
                }
            }

            /// <summary>
            /// Builds the whole client in a local variable and publishes it only at the end, so no
            /// other thread can reach a client whose handlers, credentials or channel events are
            /// still being wired. If any step throws, the half-built client is dropped and
            /// _webServices keeps the value it had before.
            /// </summary>
            private void InitWebServicesInstance()
            {
                try
                {
                    // Each rebuild reads transportOnlySecurityPDBinding and webServiceUri at this
                    // moment, so changing either field affects only clients built afterwards, not
                    // the one already in use.
                    WebServices.WebUIServicesClient lWS = new WebServices.WebUIServicesClient(transportOnlySecurityPDBinding, new EndpointAddress(webServiceUri));
                    // The endpoint behaviour is added before any call is made on the client, so it
                    // is in place from the first request the new channel sends.
                    lWS.Endpoint.EndpointBehaviors.Add(new CultureTransferClientEndpointBehaviour());

                    // Each asynchronous operation on the generated client reports through its own
                    // Completed event. These subscriptions are made again on every new instance,
                    // which is what routes replies to the connector's handlers after a rebuild. An
                    // operation whose event is not subscribed here still runs, but its reply
                    // reaches no handler.
                    lWS.ServerConnectionTestCompleted += new EventHandler<WebServices.ServerConnectionTestCompletedEventArgs>(_serverConnectionTestCompleted);
                    lWS.LoginCompleted += new EventHandler<WebServices.LoginCompletedEventArgs>(_loginCompleted);
                    lWS.LogoutCompleted += new EventHandler<WebServices.LogoutCompletedEventArgs>(_logoutCompleted);

                    lWS.GetRidesBookDataCompleted += new EventHandler<GetRidesBookDataCompletedEventArgs>(_getRidesBookDataCompleted);
                    lWS.GetRidesBookAvailableMonthsCompleted += new EventHandler<WebServices.GetRidesBookAvailableMonthsCompletedEventArgs>(_getRidesBookAvailableMonthsCompleted);

                    lWS.GetSubordinateUsersCompleted += new EventHandler<WebServices.GetSubordinateUsersCompletedEventArgs>(_getSubordinateUsersCompleted);
                    lWS.GetSubordinateUserCompleted += new EventHandler<WebServices.GetSubordinateUserCompletedEventArgs>(_getSubordinateUserCompleted);
                    lWS.AddUserCompleted += new EventHandler<WebServices.AddUserCompletedEventArgs>(_addUserCompleted);
                    // Operations that return no value complete with plain AsyncCompletedEventArgs,
                    // so their handlers can inspect only Error, Cancelled and UserState.
                    lWS.DeleteUserCompleted += new EventHandler<AsyncCompletedEventArgs>(_deleteUserCompleted);
                    lWS.UpdateUserCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateUserCompleted);
                    lWS.ChangeUserPasswordCompleted += new EventHandler<AsyncCompletedEventArgs>(_changeUserPasswordCompleted);
                    lWS.SetUserPasswordCompleted += new EventHandler<AsyncCompletedEventArgs>(_setUserPasswordCompleted);

                    lWS.GetAllDriversCompleted += new EventHandler<GetAllDriversCompletedEventArgs>(_getAllDriversCompleted);
                    lWS.GetSubordinateDriversCompleted += new EventHandler<GetSubordinateDriversCompletedEventArgs>(_getSubordinateDriversCompleted);
                    lWS.AddDriverCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_addDriverCompleted);
                    lWS.AddDriverFictiousDriverCardIDCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_addDriverFictiousDriverCardIDCompleted);
                    lWS.UpdateDriverCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateDriverCompleted);
                    lWS.DeleteDriverCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_deleteDriverCompleted);

                    lWS.GetRidesBookRideDetailDataCompleted += new EventHandler<GetRidesBookRideDetailDataCompletedEventArgs>(_getRidesBookRideDetailDataCompleted);

                    lWS.ExportRidesCompleted += new EventHandler<ExportRidesCompletedEventArgs>(_exportRidesCompleted);
                    lWS.ExportDaysCompleted += new EventHandler<ExportDaysCompletedEventArgs>(_exportDaysCompleted);
                    lWS.ExportMonthsCompleted += new EventHandler<ExportMonthsCompletedEventArgs>(_exportMonthsCompleted);
                    lWS.ExportEngineCounterCompleted += new EventHandler<ExportEngineCounterCompletedEventArgs>(_exportEngineCounterCompleted);
                    lWS.ExportRidesThroughStateCompleted += new EventHandler<WebServices.ExportRidesThroughStateCompletedEventArgs>(_exportRidesThroughStateCompleted);

                    lWS.SendDevicePositionRequestCompleted += new EventHandler<WebServices.SendDevicePositionRequestCompletedEventArgs>(_sendDevicePositionRequestCompleted);

                    // The extended-config reply goes to the handler with the _DirectServer suffix,
                    // while the newer-than request just below reports to a separate handler with
                    // its own typed args.
                    lWS.GetDeviceExtendedConfigCompleted += new EventHandler<GetDeviceExtendedConfigCompletedEventArgs>(_getDeviceExtendedConfigCompleted_DirectServer);

                    lWS.GetNewerThanDeviceExtendedConfigCompleted += new EventHandler<WebServices.GetNewerThanDeviceExtendedConfigCompletedEventArgs>(_getNewerThanDeviceExtendedConfigCompleted);

                    lWS.UpdateDeviceExtendedConfigCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateDeviceExtendedConfigCompleted);

                    lWS.UpdateDeviceFuelVolumePerOneTickCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateDeviceFuelVolumePerOneTickCompleted);
                    lWS.ApplyManualMileageReadingCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_applyManualMileageReadingCompleted);
                    lWS.ReadDeviceMileagesCompleted += new EventHandler<WebServices.ReadDeviceMileagesCompletedEventArgs>(_readDeviceMileagesCompleted);
                    lWS.DeleteDeviceAllMileagesCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_deleteDeviceAllMileagesCompleted);
                    lWS.UpdateWEBUserGUISettingsCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateWEBUserGUISettingsCompleted);

                    lWS.UpdateDevicePermissionsCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateDevicePermissionsCompleted);

                    lWS.UpdateDeviceBasicConfigCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateDeviceBasicConfigCompleted);


                    lWS.GetAllReportedAppointmentsForCurrentUserCompleted += new EventHandler<WebServices.GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>(_getAllReportedAppointmentsForCurrentUserCompleted);
                    lWS.GetReportedAppointmentCompleted += new EventHandler<WebServices.GetReportedAppointmentCompletedEventArgs>(_getReportedAppointmentCompleted);
                    lWS.CreateNewReportedAppointmentCompleted += new EventHandler<AsyncCompletedEventArgs>(_createNewReportedAppointmentCompleted);
                    lWS.UpdateReportedAppointmentCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateReportedAppointmentCompleted);
                    lWS.DeleteReportedAppointmentCompleted += new EventHandler<AsyncCompletedEventArgs>(_deleteReportedAppointmentCompleted);
                    lWS.UpdateReportedAppointmentUserNoticeDateGMTCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateReportedAppointmentUserNoticeDateGMTCompleted);
                    lWS.UpdateNewFunctionUserNoticeTimeGMTCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateNewFunctionUserNoticeTimeGMTCompleted);

                    lWS.UpdatUserHelpViewedLastTimeGMTCompleted += new EventHandler<AsyncCompletedEventArgs>(_updatUserHelpViewedLastTimeGMTCompleted);

                    lWS.ChangeNewsletterSettingsCompleted += new EventHandler<AsyncCompletedEventArgs>(_changeNewsletterSettingsCompleted);

                    lWS.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted += new EventHandler<WebServices.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs>(_prepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted);

                    lWS.UpdateDeviceEngineCounterCalibration_4ECInputsCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateDeviceEngineCounterCalibration_4ECInputsCompleted);
                    lWS.UpdateDeviceEngineCounterCalibration_5ECInputsCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateDeviceEngineCounterCalibration_5ECInputsCompleted);

                    lWS.PostponeUserNewsletterSettingsReminderCompleted += new EventHandler<AsyncCompletedEventArgs>(_postponeUserNewsletterSettingsReminderCompleted);
                    lWS.CancelUserNewsletterSettingsReminderCompleted += new EventHandler<AsyncCompletedEventArgs>(_cancelUserNewsletterSettingsReminderCompleted);

                    lWS.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted);

                    lWS.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted);

                    lWS.SetNewWebNotificationNoticeConfirmationTimeGMTCompleted += new EventHandler<AsyncCompletedEventArgs>(_setNewWebNotificationNoticeConfirmationTimeGMTCompleted);

                    lWS.ReadRidesBookDeviceAccountingReceiptsCompleted += new EventHandler<WebServices.ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs>(_readRidesBookDeviceAccountingReceiptsCompleted);
                    lWS.AddRidesBookDeviceAccountingReceiptCompleted += new EventHandler<AsyncCompletedEventArgs>(_addRidesBookDeviceAccountingReceiptCompleted);
                    lWS.UpdateRidesBookDeviceAccountingReceiptCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateRidesBookDeviceAccountingReceiptCompleted);
                    lWS.DeleteRidesBookDeviceAccountingReceiptCompleted += new EventHandler<AsyncCompletedEventArgs>(_deleteRidesBookDeviceAccountingReceiptCompleted);

                    lWS.ReadRidesBookDeviceMonthlyFuelTankRestsCompleted += new EventHandler<WebServices.ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs>(_readRidesBookDeviceMonthlyFuelTankRestsCompleted);
                    lWS.AddRidesBookDeviceMonthlyFuelTankRestCompleted += new EventHandler<AsyncCompletedEventArgs>(_addRidesBookDeviceMonthlyFuelTankRestCompleted);
                    lWS.UpdateRidesBookDeviceMonthlyFuelTankRestCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateRidesBookDeviceMonthlyFuelTankRestCompleted);
                    lWS.DeleteRidesBookDeviceMonthlyFuelTankRestCompleted += new EventHandler<AsyncCompletedEventArgs>(_deleteRidesBookDeviceMonthlyFuelTankRestCompleted);

                    lWS.SetRidesReasonCompleted += new EventHandler<WebServices.SetRidesReasonCompletedEventArgs>(_setRidesReasonCompleted);

                    lWS.GetCANTelemetricDataReportCompleted += new EventHandler<WebServices.GetCANTelemetricDataReportCompletedEventArgs>(_getCANTelemetricDataReportCompleted);

                    lWS.GetLevelWatchedDeviceStateArchivePagedCompleted += new EventHandler<WebServices.GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs>(_getLevelWatchedDeviceStateArchivePagedCompleted);

                    // PreprocessPaymentCardData, ImportPaymentCardData and
                    // BeginUploadPaymentCardData complete with typed result args.
                    // ContinueUploadPaymentCardData completes with plain AsyncCompletedEventArgs,
                    // so only success or error comes back from it.
                    lWS.PreprocessPaymentCardDataCompleted += new EventHandler<WebServices.PreprocessPaymentCardDataCompletedEventArgs>(_preprocessPaymentCardDataCompleted);
                    lWS.ImportPaymentCardDataCompleted += new EventHandler<WebServices.ImportPaymentCardDataCompletedEventArgs>(_importPaymentCardDataCompleted);
                    lWS.BeginUploadPaymentCardDataCompleted += new EventHandler<WebServices.BeginUploadPaymentCardDataCompletedEventArgs>(_beginUploadPaymentCardDataCompleted);
                    lWS.ContinueUploadPaymentCardDataCompleted += new EventHandler<AsyncCompletedEventArgs>(_continueUploadPaymentCardDataCompleted);
                    lWS.AddPaymentCardCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_addPaymentCardCompleted);
                    lWS.UpdatePaymentCardCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_updatePaymentCardCompleted);
                    lWS.DeletePaymentCardCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(_deletePaymentCardCompleted);
                    lWS.ReadAllPaymentCardsCompleted += new EventHandler<WebServices.ReadAllPaymentCardsCompletedEventArgs>(_readAllPaymentCardsCompleted);

                    lWS.GetDeviceStatesArchiveCompleted += new EventHandler<WebServices.GetDeviceStatesArchiveCompletedEventArgs>(_getDeviceStatesArchiveCompleted);

                    lWS.GetDeviceStatesOfInProgressRideCompleted += new EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs>(_getDeviceStatesOfInProgressRideCompleted);

                    lWS.GetRidesWithLazyDataCompleted += new EventHandler<WebServices.GetRidesWithLazyDataCompletedEventArgs>(_getRidesWithLazyDataCompleted);

                    #region theoretical change

                    lWS.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted += new EventHandler<GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs>(_getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted);
                    lWS.GetDeviceStatesArchiveByBaseStationForDateCompleted += new EventHandler<WebServices.GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs>(_getDeviceStatesArchiveByBaseStationForDateCompleted);

                    // The bulk export completions have handlers separate from the single export
                    // handlers above, so the two families of replies are processed independently
                    // even when both are in flight.
                    lWS.BulkExportRidesCompleted += new EventHandler<WebServices.BulkExportRidesCompletedEventArgs>(_bulkExportRidesCompleted);
                    lWS.BulkExportDaysCompleted += new EventHandler<WebServices.BulkExportDaysCompletedEventArgs>(_bulkExportDaysCompleted);
                    lWS.BulkExportMonthsCompleted += new EventHandler<WebServices.BulkExportMonthsCompletedEventArgs>(_bulkExportMonthsCompleted);
                    lWS.BulkExportEngineCounterCompleted += new EventHandler<WebServices.BulkExportEngineCounterCompletedEventArgs>(_bulkExportEngineCounterCompleted);
                    lWS.BulkExportRidesThroughStateCompleted += new EventHandler<WebServices.BulkExportRidesThroughStateCompletedEventArgs>(_bulkExportRidesThroughStateCompleted);

                    lWS.AddAutomaticExportItemCompleted += new EventHandler<AsyncCompletedEventArgs>(_addAutomaticExportItemCompleted);
                    lWS.UpdateAutomaticExportItemCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateAutomaticExportItemCompleted);
                    lWS.DeleteAutomaticExportItemCompleted += new EventHandler<AsyncCompletedEventArgs>(_deleteAutomaticExportItemCompleted);
                    lWS.ReadAllAutomaticExportItemsCompleted += new EventHandler<WebServices.ReadAllAutomaticExportItemsCompletedEventArgs>(_readAllAutomaticExportItemsCompleted);
                    lWS.GetAutomaticExportItemCompleted += new EventHandler<WebServices.GetAutomaticExportItemCompletedEventArgs>(_getAutomaticExportItemCompleted);

                    lWS.GetAutomaticallyExportedFilesInfoCompleted += new EventHandler<WebServices.GetAutomaticallyExportedFilesInfoCompletedEventArgs>(_getAutomaticallyExportedFilesInfoCompleted);

                    lWS.UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateNewAutoExportedDataForDownloadReminderTimeGMTCompleted);

                    lWS.SetRidesTypeCompleted += new EventHandler<AsyncCompletedEventArgs>(_setRidesTypeCompleted);

                    lWS.ChangeCustomEmailSenderAddressCompleted += new EventHandler<AsyncCompletedEventArgs>(_changeCustomEmailSenderAddressCompleted);

                    lWS.BulkExportRidesAllVehiclesToOneFileCompleted += new EventHandler<WebServices.BulkExportRidesAllVehiclesToOneFileCompletedEventArgs>(_bulkExportRidesAllVehiclesToOneFileCompleted);

                    lWS.BulkExportRidesPerUserCompleted += new EventHandler<WebServices.BulkExportRidesPerUserCompletedEventArgs>(_bulkExportRidesPerUserCompleted);

                    lWS.ReadOwnedAndSharedRoutesCompleted += new EventHandler<WebServices.ReadOwnedAndSharedRoutesCompletedEventArgs>(_readOwnedAndSharedRoutesCompleted);
                    lWS.CreateRoutesAndGetAllRoutesForUserCompleted  += new EventHandler<WebServices.CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(_createRoutesAndGetAllRoutesForUserCompleted);
                    lWS.ChangeDeviceRoutesConfigurationCompleted  += new EventHandler<AsyncCompletedEventArgs>(_changeDeviceRoutesConfigurationCompleted);
                    lWS.ReadRouteCompleted += new EventHandler<WebServices.ReadRouteCompletedEventArgs>(_readRouteCompleted);
                    // Unlike most update and delete operations in this list, UpdateRoute and
                    // DeleteRoute complete with typed result args, so their handlers receive a
                    // result value and not just success or error.
                    lWS.UpdateRouteCompleted  += new EventHandler<WebServices.UpdateRouteCompletedEventArgs>(_updateRouteCompleted);
                    lWS.DeleteRouteCompleted  += new EventHandler<WebServices.DeleteRouteCompletedEventArgs>(_deleteRouteCompleted);
                    lWS.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted  += new EventHandler<WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(_createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted);

                    lWS.UpdateDeviceSMSNotificationLimitCompleted += new EventHandler<AsyncCompletedEventArgs>(_updateDeviceSMSNotificationLimitCompleted);
                    lWS.ExportDevicesPerUserAndSubordinatedUsersCompleted += new EventHandler<WebServices.ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs>(_exportDevicesPerUserAndSubordinatedUsersCompleted);

                    lWS.ReadCustomPlaceNameDefinitionsCompleted += new EventHandler<WebServices.ReadCustomPlaceNameDefinitionsCompletedEventArgs>(_readCustomPlaceNameDefinitionsCompleted);
                    lWS.CreateCustomPlaceNameDefinitionCompleted += new EventHandler<WebServices.CreateCustomPlaceNameDefinitionCompletedEventArgs>(_createCustomPlaceNameDefinitionCompleted);
                    lWS.UpdateCustomPlaceNameDefinitionCompleted += new EventHandler<WebServices.UpdateCustomPlaceNameDefinitionCompletedEventArgs>(_updateCustomPlaceNameDefinitionCompleted);
                    lWS.DeleteCustomPlaceNameDefinitionCompleted += new EventHandler<AsyncCompletedEventArgs>(_deleteCustomPlaceNameDefinitionCompleted);

                    lWS.SetCustomPlaceNamingUserIDForDevicesCompleted += new EventHandler<AsyncCompletedEventArgs>(_setCustomPlaceNamingUserIDForDevicesCompleted);

                    lWS.ReadAllSentSMSRecordsCompleted += new EventHandler<WebServices.ReadAllSentSMSRecordsCompletedEventArgs>(_readAllSentSMSRecordsCompleted);


                    #endregion theoretical change

                    #region Duplex

                    // The events in this group are the duplex Received events. They do not answer
                    // a method call made through one of the Completed events above. Like those
                    // events, they are bound again on every new instance, so messages after a
                    // reconnect still reach the connector.
                    lWS.ConnectionTestReceived += new EventHandler<AsyncCompletedEventArgs>(_connectionTestReceived);
                    lWS.DeviceChangedReceived += new EventHandler<WebServices.DeviceChangedReceivedEventArgs>(_deviceChangedReceived);
                    lWS.DeviceExtendedConfigChangedReceived += new EventHandler<WebServices.DeviceExtendedConfigChangedReceivedEventArgs>(_deviceExtendedConfigChangedReceived);
                    lWS.NewWatchedDeviceRxEventReceived += new EventHandler<WebServices.NewWatchedDeviceRxEventReceivedEventArgs>(_newWatchedDeviceRxEventReceived);
                    lWS.WebUserChangedReceived += new EventHandler<WebServices.WebUserChangedReceivedEventArgs>(_webUserChangedReceived);

                    lWS.GuardedRouteChangedReceived += new EventHandler<WebServices.GuardedRouteChangedReceivedEventArgs>(_guardedRouteChangedReceived);
                    lWS.AllGuardedRoutesForUserReceived += new EventHandler<WebServices.AllGuardedRoutesForUserReceivedEventArgs>(_allGuardedRoutesForUserReceived);

                    lWS.CustomPlaceNameDefinitionsReplacedReceived += new EventHandler<WebServices.CustomPlaceNameDefinitionsReplacedReceivedEventArgs>(_customPlaceNameDefinitionsReplacedReceived);
                    lWS.CustomPlaceNameDefinitionChangedReceived += new EventHandler<WebServices.CustomPlaceNameDefinitionChangedReceivedEventArgs>(_customPlaceNameDefinitionChangedReceived);
                    lWS.CustomPlaceNameDefinitionDeletedReceived += new EventHandler<WebServices.CustomPlaceNameDefinitionDeletedReceivedEventArgs>(_customPlaceNameDefinitionDeletedReceived);

                    #endregion Duplex

                    // The user's credentials go on every rebuilt client, so a reconnect after a
                    // close logs in as the same user. They are set before the client is
                    // published, which means before any call can open the channel.
                    lWS.ClientCredentials.UserName.UserName = UserName;
                    lWS.ClientCredentials.UserName.Password = UserPassword;

                    // The lifecycle handlers are attached to this instance's InnerChannel, so they
                    // fire only for this client; each rebuild hooks the channel of the client it
                    // creates.
                    lWS.InnerChannel.Closing += new EventHandler(_serverChannelClosing);
                    lWS.InnerChannel.Closed += new EventHandler(_serverChannelClosed);
                    // A fault on this channel runs _serverChannelFaulted, which disposes the
                    // client and sends the made-up logout reply; a normal close runs only the
                    // disposal.
                    lWS.InnerChannel.Faulted += new EventHandler(_serverChannelFaulted);

                    // Publishing under syncObj pairs with the lock in the webServices getter, so a
                    // reader sees either the old client or this fully wired one, never a partly
                    // wired client.
                    lock (syncObj)
                    {
                        _webServices = lWS;
                    }
                }
                catch (Exception exc)
                {
                    // Errors are logged and not rethrown, so the webServices getter does not throw
                    // for a failed build. The failure shows up only in the log and in a field that
                    // was not replaced.
                    log.Error("InitWebServicesInstance() EXCEPTION", exc);
                }
            }

            #endregion private
            
        }



    #endregion connector

}
