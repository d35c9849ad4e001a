/*
 * Holds the constructor, the login-related properties, the first step of a payment card upload and
 * the teardown of the generated web service client for ServerWebServicesConnector, which
 * implements IServerServices. The constructor requires a logger, builds a polling duplex binding
 * and creates a worker thread for periodic server connection tests. Changing the user name or the
 * password while a user is logged in ends the current session: a new name starts a logout, and a
 * new password aborts the client and detaches it. DisposeWebServicesInstance takes the shared
 * client reference under a lock and clears it. It then removes the listed completion,
 * push-notification and channel-closing handlers from the old instance, so the discarded client
 * stops calling back into this connector.
 */
#region using
using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Windows.Controls;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.SysSIL;
using System.Windows;
using Ixrazo.Control.InterfaceSIL;
using DanielVaughan.Logging;

#endregion

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{

    public partial class ServerWebServicesConnector : IServerServices
    {
        #region private readonly
		/// <summary>
		/// Lock object for reading and clearing _webServices in DisposeWebServicesInstance. Only
		/// that swap runs inside the lock; the long run of handler removals runs after the lock is
		/// released, so other threads holding syncObj wait only for the swap.
		/// </summary>
		readonly object syncObj = new object();
        /// <summary>
        /// Computed once per instance by MakeWebServiceUri during field initialization, which runs
        /// before the constructor body. Because it is readonly, the address cannot change for the
        /// lifetime of the connector.
        /// </summary>
        readonly string webServiceUri = MakeWebServiceUri();
        #endregion

        #region private properties
        /// <summary>
        /// Detaches the current client from this connector and leaves _webServices null. It does
        /// not close or abort the client itself; the UserPassword setter calls Abort before calling
        /// this. Any exception is logged and rethrown to the caller.
        /// </summary>
        private void DisposeWebServicesInstance()
        {
            try
            {
                // Declared outside the lock so the detached reference is still available after the
                // lock is released and the removals can run without holding it.
                WebUIServicesClient oldWebServices = null;

                // Read-then-clear as one locked step. A second call that runs after this swap
                // finds null and skips the removal block, so the same instance is not detached
                // twice by this method.
                lock (syncObj)
                {
                    oldWebServices = _webServices;
                    _webServices = null;
                }
                
                // The reference is null when no client was assigned yet or an earlier call already
                // took it; in that case the method does nothing more.
                if (oldWebServices != null)
                {
                    // Each removal wraps the same handler in a new delegate. Delegates compare
                    // equal by target and method, so this still removes the earlier subscription.
                    // Removing a handler that was never added leaves the event unchanged, so no
                    // check is needed for operations that were never used.
                    oldWebServices.ServerConnectionTestCompleted -= new EventHandler<ServerConnectionTestCompletedEventArgs>(_serverConnectionTestCompleted);                        
                    oldWebServices.LoginCompleted -= new EventHandler<LoginCompletedEventArgs>(_loginCompleted);
                    oldWebServices.LogoutCompleted -= new EventHandler<LogoutCompletedEventArgs>(_logoutCompleted);
                    oldWebServices.GetRidesBookDataCompleted -= new EventHandler<GetRidesBookDataCompletedEventArgs>(_getRidesBookDataCompleted);
                    oldWebServices.GetRidesBookAvailableMonthsCompleted -= new EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>(_getRidesBookAvailableMonthsCompleted);

                    // User management completions. Every handler subscribed on a client instance
                    // elsewhere needs a matching removal in this list. Otherwise the discarded
                    // client keeps a reference to this connector and can still raise that
                    // completion into it.
                    oldWebServices.GetSubordinateUsersCompleted -= new EventHandler<GetSubordinateUsersCompletedEventArgs>(_getSubordinateUsersCompleted);
                    oldWebServices.GetSubordinateUserCompleted -= new EventHandler<GetSubordinateUserCompletedEventArgs>(_getSubordinateUserCompleted);
                    oldWebServices.AddUserCompleted -= new EventHandler<AddUserCompletedEventArgs>(_addUserCompleted);
                    oldWebServices.DeleteUserCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteUserCompleted);
                    oldWebServices.UpdateUserCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateUserCompleted);
                    oldWebServices.ChangeUserPasswordCompleted -= new EventHandler<AsyncCompletedEventArgs>(_changeUserPasswordCompleted);
                    oldWebServices.SetUserPasswordCompleted -= new EventHandler<AsyncCompletedEventArgs>(_setUserPasswordCompleted);

                    // Driver completions; the add, update and delete operations share the plain
                    // AsyncCompletedEventArgs type, since they return no result.
                    oldWebServices.GetAllDriversCompleted -= new EventHandler<GetAllDriversCompletedEventArgs>(_getAllDriversCompleted);
                    oldWebServices.GetSubordinateDriversCompleted -= new EventHandler<GetSubordinateDriversCompletedEventArgs>(_getSubordinateDriversCompleted);
                    oldWebServices.AddDriverCompleted -= new EventHandler<AsyncCompletedEventArgs>(_addDriverCompleted);
                    oldWebServices.AddDriverFictiousDriverCardIDCompleted -= new EventHandler<AsyncCompletedEventArgs>(_addDriverFictiousDriverCardIDCompleted);
                    oldWebServices.UpdateDriverCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDriverCompleted);
                    oldWebServices.DeleteDriverCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteDriverCompleted);                    

                    oldWebServices.GetRidesBookRideDetailDataCompleted -= new EventHandler<GetRidesBookRideDetailDataCompletedEventArgs>(_getRidesBookRideDetailDataCompleted);
                    oldWebServices.ExportRidesCompleted -= new EventHandler<ExportRidesCompletedEventArgs>(_exportRidesCompleted);
                    oldWebServices.ExportDaysCompleted -= new EventHandler<ExportDaysCompletedEventArgs>(_exportDaysCompleted);
                    oldWebServices.ExportMonthsCompleted -= new EventHandler<ExportMonthsCompletedEventArgs>(_exportMonthsCompleted);
                    oldWebServices.ExportEngineCounterCompleted -= new EventHandler<ExportEngineCounterCompletedEventArgs>(_exportEngineCounterCompleted);
                    oldWebServices.ExportRidesThroughStateCompleted -= new EventHandler<ExportRidesThroughStateCompletedEventArgs>(_exportRidesThroughStateCompleted);
                    oldWebServices.SendDevicePositionRequestCompleted -= new EventHandler<SendDevicePositionRequestCompletedEventArgs>(_sendDevicePositionRequestCompleted);

                    // This event is removed with the _DirectServer handler. A removal only takes
                    // effect when it names the same handler that was added, so both sides must be
                    // changed together.
                    oldWebServices.GetDeviceExtendedConfigCompleted -= new EventHandler<GetDeviceExtendedConfigCompletedEventArgs>(_getDeviceExtendedConfigCompleted_DirectServer);
                    oldWebServices.GetNewerThanDeviceExtendedConfigCompleted -= new EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs>(_getNewerThanDeviceExtendedConfigCompleted);
                    oldWebServices.UpdateDeviceExtendedConfigCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDeviceExtendedConfigCompleted);                    
                    oldWebServices.UpdateDeviceFuelVolumePerOneTickCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDeviceFuelVolumePerOneTickCompleted);
                    oldWebServices.ApplyManualMileageReadingCompleted -= new EventHandler<AsyncCompletedEventArgs>(_applyManualMileageReadingCompleted);
                    oldWebServices.ReadDeviceMileagesCompleted -= new EventHandler<ReadDeviceMileagesCompletedEventArgs>(_readDeviceMileagesCompleted);
                    oldWebServices.DeleteDeviceAllMileagesCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteDeviceAllMileagesCompleted);
                    oldWebServices.UpdateWEBUserGUISettingsCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateWEBUserGUISettingsCompleted);
                    oldWebServices.UpdateDevicePermissionsCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDevicePermissionsCompleted);                    
                    oldWebServices.UpdateDeviceBasicConfigCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDeviceBasicConfigCompleted);                                        

                    oldWebServices.GetAllReportedAppointmentsForCurrentUserCompleted -= new EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>(_getAllReportedAppointmentsForCurrentUserCompleted);
                    oldWebServices.GetReportedAppointmentCompleted -= new EventHandler<GetReportedAppointmentCompletedEventArgs>(_getReportedAppointmentCompleted);
                    oldWebServices.CreateNewReportedAppointmentCompleted -= new EventHandler<AsyncCompletedEventArgs>(_createNewReportedAppointmentCompleted);
                    oldWebServices.UpdateReportedAppointmentCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateReportedAppointmentCompleted);
                    oldWebServices.DeleteReportedAppointmentCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteReportedAppointmentCompleted);
                    oldWebServices.UpdateReportedAppointmentUserNoticeDateGMTCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateReportedAppointmentUserNoticeDateGMTCompleted);
                    oldWebServices.UpdateNewFunctionUserNoticeTimeGMTCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateNewFunctionUserNoticeTimeGMTCompleted);
                    oldWebServices.UpdatUserHelpViewedLastTimeGMTCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updatUserHelpViewedLastTimeGMTCompleted);
                    oldWebServices.ChangeNewsletterSettingsCompleted -= new EventHandler<AsyncCompletedEventArgs>(_changeNewsletterSettingsCompleted);
                    oldWebServices.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted -= new EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs>(_prepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted);

                    oldWebServices.UpdateDeviceEngineCounterCalibration_4ECInputsCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDeviceEngineCounterCalibration_4ECInputsCompleted);
                    oldWebServices.UpdateDeviceEngineCounterCalibration_5ECInputsCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDeviceEngineCounterCalibration_5ECInputsCompleted);

                    oldWebServices.PostponeUserNewsletterSettingsReminderCompleted -= new EventHandler<AsyncCompletedEventArgs>(_postponeUserNewsletterSettingsReminderCompleted);
                    oldWebServices.CancelUserNewsletterSettingsReminderCompleted -= new EventHandler<AsyncCompletedEventArgs>(_cancelUserNewsletterSettingsReminderCompleted);

                    oldWebServices.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted);
                    oldWebServices.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted);
                    oldWebServices.SetNewWebNotificationNoticeConfirmationTimeGMTCompleted -= new EventHandler<AsyncCompletedEventArgs>(_setNewWebNotificationNoticeConfirmationTimeGMTCompleted);

                    oldWebServices.ReadRidesBookDeviceAccountingReceiptsCompleted -= new EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs>(_readRidesBookDeviceAccountingReceiptsCompleted);
                    oldWebServices.AddRidesBookDeviceAccountingReceiptCompleted -= new EventHandler<AsyncCompletedEventArgs>(_addRidesBookDeviceAccountingReceiptCompleted);
                    oldWebServices.UpdateRidesBookDeviceAccountingReceiptCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateRidesBookDeviceAccountingReceiptCompleted);
                    oldWebServices.DeleteRidesBookDeviceAccountingReceiptCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteRidesBookDeviceAccountingReceiptCompleted);

                    oldWebServices.ReadRidesBookDeviceMonthlyFuelTankRestsCompleted -= new EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs>(_readRidesBookDeviceMonthlyFuelTankRestsCompleted);
                    oldWebServices.AddRidesBookDeviceMonthlyFuelTankRestCompleted -= new EventHandler<AsyncCompletedEventArgs>(_addRidesBookDeviceMonthlyFuelTankRestCompleted);
                    oldWebServices.UpdateRidesBookDeviceMonthlyFuelTankRestCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateRidesBookDeviceMonthlyFuelTankRestCompleted);
                    oldWebServices.DeleteRidesBookDeviceMonthlyFuelTankRestCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteRidesBookDeviceMonthlyFuelTankRestCompleted);

                    oldWebServices.SetRidesReasonCompleted -= new EventHandler<SetRidesReasonCompletedEventArgs>(_setRidesReasonCompleted);
                    oldWebServices.GetCANTelemetricDataReportCompleted -= new EventHandler<GetCANTelemetricDataReportCompletedEventArgs>(_getCANTelemetricDataReportCompleted);
                    oldWebServices.GetLevelWatchedDeviceStateArchivePagedCompleted -= new EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs>(_getLevelWatchedDeviceStateArchivePagedCompleted);

                    // Payment card import and upload completions. Both the Begin and the Continue
                    // upload completions are detached, so a chunked upload still running on the
                    // old instance gets no further completion through these handlers.
                    oldWebServices.PreprocessPaymentCardDataCompleted -= new EventHandler<PreprocessPaymentCardDataCompletedEventArgs>(_preprocessPaymentCardDataCompleted);
                    oldWebServices.ImportPaymentCardDataCompleted -= new EventHandler<ImportPaymentCardDataCompletedEventArgs>(_importPaymentCardDataCompleted);
                    oldWebServices.BeginUploadPaymentCardDataCompleted -= new EventHandler<BeginUploadPaymentCardDataCompletedEventArgs>(_beginUploadPaymentCardDataCompleted);
                    oldWebServices.ContinueUploadPaymentCardDataCompleted -= new EventHandler<AsyncCompletedEventArgs>(_continueUploadPaymentCardDataCompleted);
                    oldWebServices.AddPaymentCardCompleted -= new EventHandler<AsyncCompletedEventArgs>(_addPaymentCardCompleted);
                    oldWebServices.UpdatePaymentCardCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updatePaymentCardCompleted);
                    oldWebServices.DeletePaymentCardCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deletePaymentCardCompleted);
                    oldWebServices.ReadAllPaymentCardsCompleted -= new EventHandler<ReadAllPaymentCardsCompletedEventArgs>(_readAllPaymentCardsCompleted);

                    // Device state archive and ride data queries, grouped with the bulk export and
                    // automatic export operations that follow.
                    oldWebServices.GetDeviceStatesArchiveCompleted -= new EventHandler<GetDeviceStatesArchiveCompletedEventArgs>(_getDeviceStatesArchiveCompleted);
                    oldWebServices.GetDeviceStatesOfInProgressRideCompleted -= new EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs>(_getDeviceStatesOfInProgressRideCompleted);
                    oldWebServices.GetRidesWithLazyDataCompleted -= new EventHandler<GetRidesWithLazyDataCompletedEventArgs>(_getRidesWithLazyDataCompleted);
                    oldWebServices.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted -= new EventHandler<GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs>(_getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted);
                    oldWebServices.GetDeviceStatesArchiveByBaseStationForDateCompleted -= new EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs>(_getDeviceStatesArchiveByBaseStationForDateCompleted);

                    oldWebServices.BulkExportRidesCompleted -= new EventHandler<BulkExportRidesCompletedEventArgs>(_bulkExportRidesCompleted);
                    oldWebServices.BulkExportDaysCompleted -= new EventHandler<BulkExportDaysCompletedEventArgs>(_bulkExportDaysCompleted);
                    oldWebServices.BulkExportMonthsCompleted -= new EventHandler<BulkExportMonthsCompletedEventArgs>(_bulkExportMonthsCompleted);
                    oldWebServices.BulkExportEngineCounterCompleted -= new EventHandler<BulkExportEngineCounterCompletedEventArgs>(_bulkExportEngineCounterCompleted);
                    oldWebServices.BulkExportRidesThroughStateCompleted -= new EventHandler<BulkExportRidesThroughStateCompletedEventArgs>(_bulkExportRidesThroughStateCompleted);
                    
                    oldWebServices.AddAutomaticExportItemCompleted -= new EventHandler<AsyncCompletedEventArgs>(_addAutomaticExportItemCompleted);
                    oldWebServices.UpdateAutomaticExportItemCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateAutomaticExportItemCompleted);
                    oldWebServices.DeleteAutomaticExportItemCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteAutomaticExportItemCompleted);
                    oldWebServices.ReadAllAutomaticExportItemsCompleted -= new EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs>(_readAllAutomaticExportItemsCompleted);
                    oldWebServices.GetAutomaticExportItemCompleted -= new EventHandler<GetAutomaticExportItemCompletedEventArgs>(_getAutomaticExportItemCompleted);
                    oldWebServices.GetAutomaticallyExportedFilesInfoCompleted -= new EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs>(_getAutomaticallyExportedFilesInfoCompleted);                    

                    oldWebServices.UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateNewAutoExportedDataForDownloadReminderTimeGMTCompleted);

                    oldWebServices.SetRidesTypeCompleted -= new EventHandler<AsyncCompletedEventArgs>(_setRidesTypeCompleted);

                    oldWebServices.ChangeCustomEmailSenderAddressCompleted -= new EventHandler<AsyncCompletedEventArgs>(_changeCustomEmailSenderAddressCompleted);

                    oldWebServices.BulkExportRidesAllVehiclesToOneFileCompleted -= new EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs>(_bulkExportRidesAllVehiclesToOneFileCompleted);
                    oldWebServices.BulkExportRidesPerUserCompleted -= new EventHandler<BulkExportRidesPerUserCompletedEventArgs>(_bulkExportRidesPerUserCompleted);

                    // Route operations. Update and delete use their own event argument types here,
                    // unlike most update and delete operations in this list.
                    oldWebServices.ReadOwnedAndSharedRoutesCompleted -= new EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs>(_readOwnedAndSharedRoutesCompleted);
                    oldWebServices.CreateRoutesAndGetAllRoutesForUserCompleted -= new EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(_createRoutesAndGetAllRoutesForUserCompleted);
                    oldWebServices.ChangeDeviceRoutesConfigurationCompleted -= new EventHandler<AsyncCompletedEventArgs>(_changeDeviceRoutesConfigurationCompleted);
                    oldWebServices.ReadRouteCompleted -= new EventHandler<ReadRouteCompletedEventArgs>(_readRouteCompleted);
                    oldWebServices.UpdateRouteCompleted -= new EventHandler<UpdateRouteCompletedEventArgs>(_updateRouteCompleted);
                    oldWebServices.DeleteRouteCompleted -= new EventHandler<DeleteRouteCompletedEventArgs>(_deleteRouteCompleted);

                    oldWebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted -= new EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(_createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted);
                    
                    oldWebServices.UpdateDeviceSMSNotificationLimitCompleted -= new EventHandler<AsyncCompletedEventArgs>(_updateDeviceSMSNotificationLimitCompleted);

                    oldWebServices.ExportDevicesPerUserAndSubordinatedUsersCompleted -= new EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs>(_exportDevicesPerUserAndSubordinatedUsersCompleted);

                    oldWebServices.ReadCustomPlaceNameDefinitionsCompleted -= new EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs>(_readCustomPlaceNameDefinitionsCompleted);
                    oldWebServices.CreateCustomPlaceNameDefinitionCompleted -= new EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs>(_createCustomPlaceNameDefinitionCompleted);
                    oldWebServices.UpdateCustomPlaceNameDefinitionCompleted -= new EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs>(_updateCustomPlaceNameDefinitionCompleted);
                    oldWebServices.DeleteCustomPlaceNameDefinitionCompleted -= new EventHandler<AsyncCompletedEventArgs>(_deleteCustomPlaceNameDefinitionCompleted);
                    oldWebServices.SetCustomPlaceNamingUserIDForDevicesCompleted -= new EventHandler<AsyncCompletedEventArgs>(_setCustomPlaceNamingUserIDForDevicesCompleted);

                    oldWebServices.ReadAllSentSMSRecordsCompleted -= new EventHandler<ReadAllSentSMSRecordsCompletedEventArgs>(_readAllSentSMSRecordsCompleted);

                    // These are server-pushed notifications arriving over the duplex channel, not
                    // replies to requests made by this client. Removing them stops the old
                    // instance from delivering pushes to this connector.
                    oldWebServices.ConnectionTestReceived -= new EventHandler<AsyncCompletedEventArgs>(_connectionTestReceived);                    
                    oldWebServices.DeviceChangedReceived -= new EventHandler<DeviceChangedReceivedEventArgs>(_deviceChangedReceived);
                    oldWebServices.DeviceExtendedConfigChangedReceived -= new EventHandler<DeviceExtendedConfigChangedReceivedEventArgs>(_deviceExtendedConfigChangedReceived);                    
                    oldWebServices.NewWatchedDeviceRxEventReceived -= new EventHandler<NewWatchedDeviceRxEventReceivedEventArgs>(_newWatchedDeviceRxEventReceived);
                    oldWebServices.WebUserChangedReceived -= new EventHandler<WebUserChangedReceivedEventArgs>(_webUserChangedReceived);

                    oldWebServices.GuardedRouteChangedReceived -= new EventHandler<GuardedRouteChangedReceivedEventArgs>(_guardedRouteChangedReceived);
                    oldWebServices.AllGuardedRoutesForUserReceived -= new EventHandler<AllGuardedRoutesForUserReceivedEventArgs>(_allGuardedRoutesForUserReceived);

                    oldWebServices.CustomPlaceNameDefinitionsReplacedReceived -= new EventHandler<CustomPlaceNameDefinitionsReplacedReceivedEventArgs>(_customPlaceNameDefinitionsReplacedReceived);
                    oldWebServices.CustomPlaceNameDefinitionChangedReceived -= new EventHandler<CustomPlaceNameDefinitionChangedReceivedEventArgs>(_customPlaceNameDefinitionChangedReceived);
                    oldWebServices.CustomPlaceNameDefinitionDeletedReceived -= new EventHandler<CustomPlaceNameDefinitionDeletedReceivedEventArgs>(_customPlaceNameDefinitionDeletedReceived);

                    // Removed last. After this, closing the old instance's channel no longer
                    // reaches _serverChannelClosing. InnerChannel is read on the old instance, so
                    // if that read throws, the catch below logs and rethrows it.
                    oldWebServices.InnerChannel.Closing -= new EventHandler(_serverChannelClosing);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown, so callers such as the UserPassword setter see the failure.
                // If the exception came after the swap, _webServices has already been cleared,
                // while some handlers may still be attached to the old instance.
                log.Error("DisposeWebServicesInstance() EXCEPTION", e);
                throw e;
            }
        }
        #endregion
        
        #region private methods
        /// <summary>
        /// Invokes the beforeLogin callback, if one is set, with a null argument. An exception from
        /// the callback is logged and not propagated, so a failing callback does not stop the
        /// caller.
        /// </summary>
        private void CheckAndCallBeforeLogin()
        {
            try
            {
                if (beforeLogin != null)
                {
                    beforeLogin(null);
                }
            }
            catch (Exception exception)
            {
                log.Error("ProcessCheckAndCallBeforeLogin EXCEPTION", exception);
            }
        }

        #endregion

        #region ctors
        /// <summary>
        /// The logger is mandatory. A null logger throws ArgumentNullException before any field is
        /// assigned, so in that case no binding and no worker thread are created.
        /// </summary>
        public ServerWebServicesConnector(ILog extLog)
        {            
            if (extLog == null)
                throw new System.ArgumentNullException("extLog");

            this.log = extLog;

            // Transport security mode secures the exchange at the HTTP transport level, and
            // MultipleMessagesPerPoll lets one poll return several queued server messages.
            // UseTextEncoding false selects binary message encoding. MaxBufferSize and
            // MaxReceivedMessageSize are both int.MaxValue (2147483647), so large replies such as
            // exports are not rejected for size. An idle session is kept for up to 24 hours, while
            // a single send or receive may take up to 10 minutes.
            this.transportOnlySecurityPDBinding = new PollingDuplexHttpBinding(PollingDuplexHttpSecurityMode.Transport, PollingDuplexMode.MultipleMessagesPerPoll) { UseTextEncoding = false, MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = 2147483647, InactivityTimeout = new TimeSpan(24, 0, 0), SendTimeout = new TimeSpan(0, 10, 0), ReceiveTimeout = new TimeSpan(0, 10, 0) };

            // Created here with SERVER_CONNECTION_TEST_THREAD_TIMING_MS as its timing and
            // ServerConnectionTestThreadProcessing as the work it runs. The thread exists from
            // construction on, before any login.
            this.serverConnectionTestThread = new WorkerThread(ServerWebServicesConnector.SERVER_CONNECTION_TEST_THREAD_TIMING_MS, ServerConnectionTestThreadProcessing, true);
        }
        #endregion

        #region IServerServices

        #region public properties                    
        /// <summary>
        /// Derived only from CurrentUser, with no separate flag. Clearing CurrentUser is what makes
        /// this property report false.
        /// </summary>
        public bool UserLoggedIn
        {
            get { return CurrentUser != null; }
        }

        public string UserName
        {
            // Never returns null: an unset or null field reads as an empty string.
            get { return _userName ?? String.Empty; }
            // Null is stored as an empty string. The new name is stored first, and then a logout
            // starts if a user is logged in. This happens on every assignment, even when the same
            // name is assigned again.
            set
            {
                if (value != null)
                    _userName = value;
                else
                    _userName = string.Empty;

                //If user is logged in - logoff
				if (UserLoggedIn)
                    LogoutAsync();
            }
        }

        public string UserPassword
        {
            // The getter is private, so outside code can set the password but only this class can
            // read it. An unset or null field reads as an empty string.
            private get { return _userPasword ?? String.Empty; }
            // Null is stored as an empty string. Unlike UserName, this does not log out and leaves
            // CurrentUser as it is. It aborts the client through webServices first and then
            // detaches its handlers and clears the field, so the aborted instance cannot raise
            // completions into this connector.
            set
            {
                if (value != null)
                    _userPasword = value;
                else
                    _userPasword = string.Empty;

                //If user is logged in - close WCF channel -> server connection will be re-opened with new password in next web service request
                if (UserLoggedIn)
                {
                    webServices.Abort();
                    DisposeWebServicesInstance();
                }
            }
        }

        /// <summary>
        /// The setter is private, so only code in this class can change the logged-in user and,
        /// with it, the value of UserLoggedIn.
        /// </summary>
        public WebUser CurrentUser
        {
            get { return _currentUser; }
            private set { _currentUser = value; }
        }

        #endregion

        #region public methods
        #region payment card data processing

        /// <summary>
        /// Starts a chunked upload by sending only the first chunk. Any exception during setup or
        /// the first send is logged and rethrown to the caller rather than being reported through a
        /// handler.
        /// </summary>
        public void UploadPaymentCardDataAsync(Tuple<FileStream, PaymentCardType> extPaymentCardDataInfo, Interface.UploadProgressChangedEventHandler extUploadProgressHandler, UploadPaymentCardDataCompletedHandler extUploadCompletedHandler)
        {
            try
            {
                // Bundles the file stream, the card type and both caller handlers into one object.
                // That object also hands out chunks through GetNextDataChunk, so the upload keeps
                // its progress in one place.
                var data = new UploadPaymentCardDataProcessingData(extPaymentCardDataInfo, extUploadProgressHandler, extUploadCompletedHandler);
                bool isLastChunk = false;
                // isLastChunk reports whether this first chunk is also the last one. For a file
                // that fits in one chunk it is true, and the server can treat the upload as
                // complete.
                byte[] dataChunk = data.GetNextDataChunk(out isLastChunk);

                // The processing object is passed as the user state of the async call. The
                // generated client returns it in the completion event arguments, so the completion
                // handler gets back the same stream and callbacks it needs to continue the upload.
                webServices.BeginUploadPaymentCardDataAsync(dataChunk, isLastChunk, data);
            }
            catch (Exception e)
            {
                // Logged and rethrown. At this point the processing object may already have read
                // the first chunk from the stream.
                log.Error("UploadPaymentCardDataAsync() EXCEPTION", e);
                throw e;
            }
        }
        #endregion
        #endregion        
        #endregion
    }
}
