/*
 * Relays the completions of asynchronous web-service calls to the connector's public events, with
 * one private handler per call. Each handler checks the completion's Error. Any error other than a
 * FaultException makes it call DisposeWebServicesInstance, and every error is logged. The
 * completion args are then passed unchanged, error included, to the matching public event when
 * that event has subscribers, and an exception thrown while raising it is logged and thrown again.
 * The payment-card upload handler works differently: it takes the upload state carried in
 * UserState, reports progress, stores the server file name from the result, and sends the next
 * file chunk through webServices until no data is left, then reports completion through the
 * state's own handlers.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using System.Windows.Browser;   //  For ApplicationWebService
using System.ServiceModel;
using System.Net.NetworkInformation;    //  Check internet connection
using System.ServiceModel.PollingDuplex;    //  For PollingDuplexHttpBinding
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using DanielVaughan;
using DanielVaughan.Logging;
using System.IO;  //  for MemoryStream class

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        #region DeviceBasicConfigWebServiceBase Methods
        /// <summary>
        /// Completion of the basic device config update. Its args are plain
        /// AsyncCompletedEventArgs, so subscribers get only Error, Cancelled and UserState. Most
        /// handlers below repeat this shape step for step: inspect the error, decide on disposal,
        /// log, then always forward.
        /// </summary>
        private void _updateDeviceBasicConfigCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                // A non-null Error means the call failed. Cancelled is not inspected here, so a
                // cancelled call with no error is forwarded exactly like a successful one.
                if (e.Error != null)
                {
                    // A FaultException is a fault that the service itself sent back over a working
                    // channel, so the client instance is kept. Any other exception, such as a
                    // communication failure or a timeout, leads to DisposeWebServicesInstance.
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    // Logging follows the dispose decision and happens for both kinds of error.
                    // The message text goes into the log line and the exception object is attached
                    // for its details.
                    log.Error(String.Format("_updateDeviceBasicConfigCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                // The event is raised whether or not an error occurred, so a subscriber has to
                // check e.Error before acting. With no subscribers attached, the completion ends
                // here after any logging.
                if (UpdateDeviceBasicConfigCompleted != null)
                {
                    UpdateDeviceBasicConfigCompleted(sender, e);
                }


            }
            catch (Exception ex)
            {
                // Reached when a subscriber throws while the event is being raised. The exception
                // is logged under this handler's name and thrown again, so it still reaches the
                // code that invoked this completion callback.
                log.Error("_updateDeviceBasicConfigCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        #endregion DeviceBasicConfigWebServiceBase Methods

        #region ReportedAppointmentsWebServiceBase Methods

        /// <summary>
        /// Completion of the request for all reported appointments of the current user. Its typed
        /// args carry a Result. In WCF-generated event args of this kind, reading Result throws
        /// when Error is set or the call was cancelled, so subscribers must test Error first.
        /// </summary>
        private void _getAllReportedAppointmentsForCurrentUserCompleted(object sender, GetAllReportedAppointmentsForCurrentUserCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        // After a transport-level failure the shared client instance is handed to
                        // DisposeWebServicesInstance before subscribers hear about the error, so a
                        // subscriber reacting to this event runs after that call.
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_getAllReportedAppointmentsForCurrentUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetAllReportedAppointmentsForCurrentUserCompleted != null)
                {
                    GetAllReportedAppointmentsForCurrentUserCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_getAllReportedAppointmentsForCurrentUserCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of fetching a single reported appointment. Like the list call it returns a
        /// typed Result, and its failure path is the same: non-fault errors dispose the client,
        /// every error is logged, and the event still fires.
        /// </summary>
        private void _getReportedAppointmentCompleted(object sender, GetReportedAppointmentCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_getReportedAppointmentCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetReportedAppointmentCompleted != null)
                {
                    GetReportedAppointmentCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_getReportedAppointmentCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of creating a reported appointment. No result comes back, so a subscriber can
        /// tell success only from Error being null and Cancelled being false.
        /// </summary>
        private void _createNewReportedAppointmentCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_createNewReportedAppointmentCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (CreateNewReportedAppointmentCompleted != null)
                {
                    CreateNewReportedAppointmentCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_createNewReportedAppointmentCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of updating a reported appointment. It follows the same flow as the create
        /// handler and forwards the untyped args exactly as it received them.
        /// </summary>
        private void _updateReportedAppointmentCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateReportedAppointmentCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateReportedAppointmentCompleted != null)
                {
                    UpdateReportedAppointmentCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateReportedAppointmentCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of deleting a reported appointment. Because the event also fires on error, a
        /// subscriber that changes local state on this event has to check e.Error first, or it
        /// would treat a failed delete as done.
        /// </summary>
        private void _deleteReportedAppointmentCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_deleteReportedAppointmentCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (DeleteReportedAppointmentCompleted != null)
                {
                    DeleteReportedAppointmentCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_deleteReportedAppointmentCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of UpdateReportedAppointmentUserNoticeDateGMT. It has untyped args and shares
        /// the error handling above, and the sender object is passed through untouched.
        /// </summary>
        private void _updateReportedAppointmentUserNoticeDateGMTCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateReportedAppointmentUserNoticeDateGMTCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateReportedAppointmentUserNoticeDateGMTCompleted != null)
                {
                    UpdateReportedAppointmentUserNoticeDateGMTCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateReportedAppointmentUserNoticeDateGMTCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        #endregion ReportedAppointmentsWebServiceBase Methods

        #region UsersNotificationsWebServiceBase
        /// <summary>
        /// Completion of UpdateNewFunctionUserNoticeTimeGMT. A FaultException here is only logged,
        /// while any other error also disposes the service instance before the event is raised.
        /// </summary>
        private void _updateNewFunctionUserNoticeTimeGMTCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateNewFunctionUserNoticeTimeGMTCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateNewFunctionUserNoticeTimeGMTCompleted != null)
                {
                    UpdateNewFunctionUserNoticeTimeGMTCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateNewFunctionUserNoticeTimeGMTCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }


        /// <summary>
        /// Completion of the call that records the time help was last viewed. After the shared
        /// error handling it is forwarded to UpdatUserHelpViewedLastTimeGMTCompleted.
        /// </summary>
        private void _updatUserHelpViewedLastTimeGMTCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updatUserHelpViewedLastTimeGMTCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdatUserHelpViewedLastTimeGMTCompleted != null)
                {
                    UpdatUserHelpViewedLastTimeGMTCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updatUserHelpViewedLastTimeGMTCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }


        /// <summary>
        /// Completion of changing the newsletter settings. No result is returned, so the forwarded
        /// Error is the only sign of a failure.
        /// </summary>
        private void _changeNewsletterSettingsCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_changeNewsletterSettingsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ChangeNewsletterSettingsCompleted != null)
                {
                    ChangeNewsletterSettingsCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_changeNewsletterSettingsCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion UsersNotificationsWebServiceBase

        #region RidesBookWebServiceBase Methods
        /// <summary>
        /// Completion of PrepareRidesBookRideDetailDataOnExternalWEBasKML. The typed Result can be
        /// read only when Error is null and the call was not cancelled; otherwise reading it throws
        /// in the subscriber, not in this handler.
        /// </summary>
        private void _prepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted(object sender, PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_prepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted != null)
                {
                    PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_prepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion RidesBookWebServiceBase Methods

        #region DeviceConfigWebServicesBase Methods
        /// <summary>
        /// Completion of the engine counter calibration update in its 4ECInputs form. This handler
        /// and the 5ECInputs one below differ only in the log text and in which event they raise.
        /// </summary>
        private void _updateDeviceEngineCounterCalibration_4ECInputsCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateDeviceEngineCounterCalibration_4ECInputsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateDeviceEngineCounterCalibration_4ECInputsCompleted != null)
                {
                    UpdateDeviceEngineCounterCalibration_4ECInputsCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateDeviceEngineCounterCalibration_4ECInputsCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of the 5ECInputs calibration update. It matches the 4ECInputs handler step
        /// for step, but the two raise separate events, so a subscriber to one is not told about
        /// the other.
        /// </summary>
        private void _updateDeviceEngineCounterCalibration_5ECInputsCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateDeviceEngineCounterCalibration_5ECInputsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateDeviceEngineCounterCalibration_5ECInputsCompleted != null)
                {
                    UpdateDeviceEngineCounterCalibration_5ECInputsCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateDeviceEngineCounterCalibration_5ECInputsCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion DeviceConfigWebServicesBase Methods

        #region UserNotificationWebServiceBase Methods
        /// <summary>
        /// Completion of postponing the newsletter settings reminder. It has untyped args and
        /// follows the shared rule: dispose only on a non-fault error, and always log and forward.
        /// </summary>
        private void _postponeUserNewsletterSettingsReminderCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_postponeUserNewsletterSettingsReminderCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (PostponeUserNewsletterSettingsReminderCompleted != null)
                {
                    PostponeUserNewsletterSettingsReminderCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_postponeUserNewsletterSettingsReminderCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of cancelling the newsletter settings reminder. The Cancelled flag on these
        /// args describes the asynchronous call itself, not the reminder; it is not checked here
        /// and passes through to subscribers as it is.
        /// </summary>
        private void _cancelUserNewsletterSettingsReminderCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_cancelUserNewsletterSettingsReminderCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (CancelUserNewsletterSettingsReminderCompleted != null)
                {
                    CancelUserNewsletterSettingsReminderCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_cancelUserNewsletterSettingsReminderCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMT, handled with the same
        /// dispose, log and forward sequence as the other untyped completions.
        /// </summary>
        private void _updateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted != null)
                {
                    UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion UserNotificationWebServiceBase Methods

        #region WEBasMapWebServicesBase
        /// <summary>
        /// Completion of the FMS CAN fuel tank volume update. After the shared error handling it is
        /// forwarded to UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted.
        /// </summary>
        private void _updateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted != null)
                {
                    UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion WEBasMapWebServicesBase

        #region WebNotificationWebServicesBase
        /// <summary>
        /// Completion of SetNewWebNotificationNoticeConfirmationTimeGMT. The event fires on both
        /// success and failure, so e.Error is the only way a subscriber can tell the two apart.
        /// </summary>
        private void _setNewWebNotificationNoticeConfirmationTimeGMTCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_setNewWebNotificationNoticeConfirmationTimeGMTCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (SetNewWebNotificationNoticeConfirmationTimeGMTCompleted != null)
                {
                    SetNewWebNotificationNoticeConfirmationTimeGMTCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_setNewWebNotificationNoticeConfirmationTimeGMTCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion WebNotificationWebServicesBase

        #region RidesBookExtensionWebServices
        //  Методы для операций с расходом
        private void _readRidesBookDeviceAccountingReceiptsCompleted(object sender, ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs e)
        {
            // Completion of reading the device accounting receipts. The typed Result is readable
            // only when no error occurred; on a transport error the client is disposed before
            // subscribers see the args.
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_readRidesBookDeviceAccountingReceiptsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ReadRidesBookDeviceAccountingReceiptsCompleted != null)
                {
                    ReadRidesBookDeviceAccountingReceiptsCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_readRidesBookDeviceAccountingReceiptsCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of adding an accounting receipt. There is no result object, so success is
        /// signalled only by a null Error and a false Cancelled.
        /// </summary>
        private void _addRidesBookDeviceAccountingReceiptCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_addRidesBookDeviceAccountingReceiptCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (AddRidesBookDeviceAccountingReceiptCompleted != null)
                {
                    AddRidesBookDeviceAccountingReceiptCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_addRidesBookDeviceAccountingReceiptCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of updating an accounting receipt, handled the same way as the add, with the
        /// args forwarded unchanged to UpdateRidesBookDeviceAccountingReceiptCompleted.
        /// </summary>
        private void _updateRidesBookDeviceAccountingReceiptCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateRidesBookDeviceAccountingReceiptCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateRidesBookDeviceAccountingReceiptCompleted != null)
                {
                    UpdateRidesBookDeviceAccountingReceiptCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateRidesBookDeviceAccountingReceiptCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of deleting an accounting receipt. It is raised on error as well, so
        /// subscribers must check e.Error before treating the receipt as removed.
        /// </summary>
        private void _deleteRidesBookDeviceAccountingReceiptCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    //  Если ошибка при работе с сервисом
                    if (!(e.Error is FaultException))
                    {
                        // The check that precedes this call separates faults sent by the service,
                        // which keep the client, from all other exceptions, which lead here.
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_deleteRidesBookDeviceAccountingReceiptCompletedtry ERROR: {0}", e.Error.Message), e.Error);
                }
                if (DeleteRidesBookDeviceAccountingReceiptCompleted != null)
                {
                    DeleteRidesBookDeviceAccountingReceiptCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_deleteRidesBookDeviceAccountingReceiptCompletedtry() distribute event EXCEPTION", ex);
                throw ex;                
            }
        } 

        //  Методы для работы с помесячными данными введенных остатков из бака
        private void _readRidesBookDeviceMonthlyFuelTankRestsCompleted(object sender, ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs e)
        {
            // Completion of reading the monthly fuel tank rests for a device. The typed Result
            // throws on access if Error is set, so subscribers should branch on Error first.
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_readRidesBookDeviceMonthlyFuelTankRestsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ReadRidesBookDeviceMonthlyFuelTankRestsCompleted != null)
                {
                    ReadRidesBookDeviceMonthlyFuelTankRestsCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_readRidesBookDeviceMonthlyFuelTankRestsCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of adding a monthly fuel tank rest. The args are untyped and go through the
        /// same error handling as the receipt handlers.
        /// </summary>
        private void _addRidesBookDeviceMonthlyFuelTankRestCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_addRidesBookDeviceMonthlyFuelTankRestCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (AddRidesBookDeviceMonthlyFuelTankRestCompleted != null)
                {
                    AddRidesBookDeviceMonthlyFuelTankRestCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_addRidesBookDeviceMonthlyFuelTankRestCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of updating a monthly fuel tank rest. A FaultException keeps the client,
        /// while any other error disposes it; both are logged, and then the event is raised.
        /// </summary>
        private void _updateRidesBookDeviceMonthlyFuelTankRestCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_updateRidesBookDeviceMonthlyFuelTankRestCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateRidesBookDeviceMonthlyFuelTankRestCompleted != null)
                {
                    UpdateRidesBookDeviceMonthlyFuelTankRestCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_updateRidesBookDeviceMonthlyFuelTankRestCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }

        /// <summary>
        /// Completion of deleting a monthly fuel tank rest. It mirrors the receipt delete handler
        /// and forwards even failed completions to
        /// DeleteRidesBookDeviceMonthlyFuelTankRestCompleted.
        /// </summary>
        private void _deleteRidesBookDeviceMonthlyFuelTankRestCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_deleteRidesBookDeviceMonthlyFuelTankRestCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (DeleteRidesBookDeviceMonthlyFuelTankRestCompleted != null)
                {
                    DeleteRidesBookDeviceMonthlyFuelTankRestCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_deleteRidesBookDeviceMonthlyFuelTankRestCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion RidesBookExtensionWebServices

        #region RidesBookWebServices
        /// <summary>
        /// Completion of SetRidesReason. Its typed args carry a Result, which subscribers may read
        /// only after confirming that Error is null.
        /// </summary>
        private void _setRidesReasonCompleted(object sender, SetRidesReasonCompletedEventArgs e)
        {
            try
            {
                
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_setRidesReasonCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (SetRidesReasonCompleted != null)
                {
                    SetRidesReasonCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_setRidesReasonCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion RidesBookWebServices

        #region CANtelemetryWebServices
        /// <summary>
        /// Completion of the CAN telemetric data report request. The report arrives in the typed
        /// Result; on failure the same args reach subscribers with Error set instead.
        /// </summary>
        private void _getCANTelemetricDataReportCompleted(object sender, GetCANTelemetricDataReportCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_getCANTelemetricDataReportCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetCANTelemetricDataReportCompleted != null)
                {
                    GetCANTelemetricDataReportCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_getCANTelemetricDataReportCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion CANtelemetryWebServices


        #region LevelWatchedStateDataGridFrameWebServices
        /// <summary>
        /// Completion of the paged request for the level-watched device state archive. Each page
        /// arrives as a separate completion through this handler and is forwarded as it arrives.
        /// </summary>
        private void _getLevelWatchedDeviceStateArchivePagedCompleted(object sender, GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_getLevelWatchedDeviceStateArchivePagedCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetLevelWatchedDeviceStateArchivePagedCompleted != null)
                {
                    GetLevelWatchedDeviceStateArchivePagedCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_getLevelWatchedDeviceStateArchivePagedCompleted() distribute event EXCEPTION", ex);
                throw ex;                
            }
        }
        #endregion LevelWatchedStateDataGridFrameWebServices

        #region Files loading to the server web services
        /// <summary>
        /// Completion of PreprocessPaymentCardData. Its typed Result is forwarded unread, so an
        /// error in it surfaces only when a subscriber reads Result.
        /// </summary>
        private void _preprocessPaymentCardDataCompleted(object sender, PreprocessPaymentCardDataCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_preprocessPaymentCardDataCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (PreprocessPaymentCardDataCompleted != null)
                {
                    PreprocessPaymentCardDataCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_preprocessPaymentCardDataCompleted() distribute event EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Completion of ImportPaymentCardData. It is handled like the preprocess call: dispose on
        /// a non-fault error, log, and forward the typed args.
        /// </summary>
        private void _importPaymentCardDataCompleted(object sender, ImportPaymentCardDataCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_importPaymentCardDataCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ImportPaymentCardDataCompleted != null)
                {
                    ImportPaymentCardDataCompleted(sender, e);
                }
            }
            catch (Exception ex)
            {
                log.Error("_importPaymentCardDataCompleted() distribute event EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Completion of BeginUploadPaymentCardData, which also drives the rest of the upload.
        /// Unlike the other handlers it raises no connector event. It reports through the handlers
        /// stored in the UploadPaymentCardDataProcessingData that travelled with the call as
        /// UserState, and on success it starts the next chunk upload itself.
        /// </summary>
        private void _beginUploadPaymentCardDataCompleted(object sender, BeginUploadPaymentCardDataCompletedEventArgs e)
        {
            // The cast runs inside the try, so a UserState of any other type throws
            // InvalidCastException, which the catch logs and rethrows. The begin call therefore
            // has to pass this processing object as its state.
            try
            {
                // Получить сохраненные в UserState данные и текущем процессе
                //  закачки
                UploadPaymentCardDataProcessingData uploadProcessingData = (UploadPaymentCardDataProcessingData)e.UserState;

                // Если произошла ошибка
                if (e.Error != null)
                {
                    // The error classification and logging match the other handlers. The failure
                    // is then reported through UploadCompletedHandler instead of through a
                    // connector event.
                    if (!(e.Error is FaultException))
                    {
                        DisposeWebServicesInstance();
                        // Режим Offline
                    }
                    log.Error(String.Format("_beginUploadPaymentCardDataCompleted ERROR: {0}", e.Error.Message), e.Error);
                    // Вызвать хандлер по завершении с ошибкой
                    if (uploadProcessingData.UploadCompletedHandler != null)
                    {
                        // The sender is null. The args carry whatever ServerFileName the
                        // processing object already held, because this handler sets it only on
                        // success, along with the card data type, the cancel flag and the error.
                        uploadProcessingData.UploadCompletedHandler(null, new UploadPaymentCardDataCompletedEventArgs(uploadProcessingData.ServerFileName, uploadProcessingData.CardDataType, e.Cancelled, e.Error, null));
                    }
                }
                // Если закачка была отменена
                else if (e.Cancelled)
                {
                    // Вызвать хандлер по завершении с ошибкой
                    if (uploadProcessingData.UploadCompletedHandler != null)
                    {
                        // A cancelled call reports completion with a null error, so a receiver
                        // tells cancellation apart from failure by the Cancelled flag alone.
                        uploadProcessingData.UploadCompletedHandler(null, new UploadPaymentCardDataCompletedEventArgs(uploadProcessingData.ServerFileName, uploadProcessingData.CardDataType, e.Cancelled, null, null));
                    }
                }
                // Еще не закончили
                else
                {
                    //  Обработать прогресс закачки
                    if (uploadProcessingData.UploadProgressHandler != null)
                    {
                        // Progress is reported with the ProgressPercentage the processing object
                        // holds at this point, before GetNextDataChunk is called and before the
                        // server file name is stored.
                        uploadProcessingData.UploadProgressHandler(null,
                               new Interface.UploadProgressChangedEventArgs(
                               uploadProcessingData.ProgressPercentage, null));
                    }

                    //  Сохранить идентификатор файла на сервере
                   uploadProcessingData.ServerFileName = e.Result;
                    // Считать очередную порцию файла
                   bool eof;
                    
                    // e.Result is stored first because every continuation call below sends
                    // ServerFileName along with the chunk. The eof flag returned by
                    // GetNextDataChunk decides, together with the chunk length, whether another
                    // call is made.
                    byte[] data = uploadProcessingData.GetNextDataChunk(out eof);
                    //  Вызвать продолжение закачки данных файла на сервер
                    if (!eof || (data.Length > 0))
                    {
                        // This call runs when eof is false or the chunk is non-empty. For example,
                        // eof false with 0 bytes still sends an empty chunk, and eof true with 512
                        // bytes sends that final chunk flagged as eof. The same processing object
                        // is passed as state, so the continuation's completion receives the same
                        // upload state.
                        webServices.ContinueUploadPaymentCardDataAsync(data, uploadProcessingData.ServerFileName, eof, uploadProcessingData);
                    }
                    else
                    {
                        // Вызвать хандлер по завершении
                        if (uploadProcessingData.UploadCompletedHandler != null)
                        {
                           // Only eof true with an empty chunk ends up here. This branch is
                           // reached only when Error was null and Cancelled was false, so the args
                           // report success, with the server file name just taken from e.Result.
                           uploadProcessingData.UploadCompletedHandler(null, 
                                new UploadPaymentCardDataCompletedEventArgs(uploadProcessingData.ServerFileName, uploadProcessingData.CardDataType, e.Cancelled, e.Error, null));
                        }
                    }                                    
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the cast, from the stored handlers or from starting the next
                // chunk are logged and thrown again, so a failing step stops the upload chain
                // here.
                log.Error("_beginUploadPaymentCardDataCompleted() distribute event EXCEPTION", ex);
                throw ex;
            }
        }
        #endregion Files loading to the server web services
    }
}
