/*
 * Handles the completion callbacks of asynchronous web-service calls for payment cards, ride and
 * day exports, automatic export items, device state archives and routes, and passes each outcome
 * on to the connector's public events. Every handler except the upload one follows one pattern: if
 * the call failed with an error other than a FaultException, it calls DisposeWebServicesInstance.
 * It then logs the error and raises the matching public event with the original sender and
 * arguments, whether the call succeeded, failed or was cancelled. The payment card upload handler
 * instead drives a chunked upload loop, calling ContinueUploadPaymentCardDataAsync again with the
 * same state object until the whole file has been sent. Any exception thrown while handling,
 * including one from a subscriber, is logged and rethrown. A channel closing handler also disposes
 * the web services instance.
 */
#region Using Directives

using System;
using System.ComponentModel;
using DanielVaughan.Logging;

	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;





using System.ServiceModel.Dispatcher;

using Ixrazo.Utils;

#endregion

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        
        #region UpdatePaymentCardData

        /// <summary>
        /// Completion callback for each chunk sent by ContinueUploadPaymentCardDataAsync. It either
        /// ends the upload, reporting through the handlers stored on the state object, or sends the
        /// next chunk and waits to be called again. Unlike the other handlers it raises no
        /// class-level event, and it passes null as the sender in every handler call.
        /// </summary>
        private void _continueUploadPaymentCardDataCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // The state object travels as the async call's user state and is passed back in
                // the next ContinueUploadPaymentCardDataAsync call. One instance therefore carries
                // the server file name, card data type, handlers and chunk position across the
                // whole loop. A UserState of any other type makes the cast throw, which the catch
                // logs and rethrows.
                var processingData = (UploadPaymentCardDataProcessingData)e.UserState;
                // A failure ends the loop and no further chunk is requested. A non-fault error
                // discards the web services instance before the completion handler sees the error,
                // and e.Cancelled is passed along as reported.
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_continueUploadPaymentCardDataCompleted ERROR: {0}", e.Error.Message), e.Error);

                    // The completion handler is optional. With none set, a failed upload is only
                    // logged and the caller is never told.
                    if (processingData.UploadCompletedHandler != null)
                        processingData.UploadCompletedHandler(null, new UploadPaymentCardDataCompletedEventArgs(processingData.ServerFileName, processingData.CardDataType, e.Cancelled, e.Error, null));
                }
                else if (e.Cancelled)
                {
                    // A cancelled chunk also ends the loop. It is reported with a null error, so
                    // subscribers tell cancellation from failure by the Cancelled flag.
                    if (processingData.UploadCompletedHandler != null)
                        processingData.UploadCompletedHandler(null, new UploadPaymentCardDataCompletedEventArgs(processingData.ServerFileName, processingData.CardDataType, e.Cancelled, null, null));
                }
                else
                {
                    // Progress is reported before the next chunk is taken, so the percentage is
                    // whatever ProgressPercentage holds at this point, not a value that includes
                    // the chunk about to be sent.
                    if (processingData.UploadProgressHandler != null)
                        processingData.UploadProgressHandler(null, new UploadProgressChangedEventArgs(processingData.ProgressPercentage, null));

                    // The initial false is always overwritten, because GetNextDataChunk sets it
                    // through its out parameter.
                    bool isEntireFileRead = false;
                    var buffer = processingData.GetNextDataChunk(out isEntireFileRead);
                    // The loop ends only when the flag is set and the buffer is empty. Otherwise
                    // the buffer is sent with the same processingData as user state, which brings
                    // control back into this method. Example: if the completion after chunk A gets
                    // chunk B with the flag set, B is still sent with isEntireFileRead true.
                    // Completion is raised only on a later callback that gets an empty buffer with
                    // the flag set.
                    if (isEntireFileRead && buffer.Length == 0)
                    {
                        // On this branch e.Cancelled is false and e.Error is null, so success is
                        // reported with those values.
                        if (processingData.UploadCompletedHandler != null)
                            processingData.UploadCompletedHandler(null, new UploadPaymentCardDataCompletedEventArgs(processingData.ServerFileName, processingData.CardDataType, e.Cancelled, e.Error, null));
                    }
                    else
                        webServices.ContinueUploadPaymentCardDataAsync(buffer, processingData.ServerFileName, isEntireFileRead, processingData);
                }
            }
            catch (Exception exc)
            {
                // Catches failures from the cast, from GetNextDataChunk, from starting the next
                // call and from the handlers themselves, logs them under this method's name and
                // rethrows them to whatever raised the completion.
                log.Error("_continueUploadPaymentCardDataCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //UpdatePaymentCardData

        #region AddPaymentCard

        /// <summary>
        /// Passes the completion of an add payment card call on to AddPaymentCardCompleted. The
        /// args carry no result, only Error, Cancelled and UserState, and they are forwarded
        /// unchanged with the original sender.
        /// </summary>
        private void _addPaymentCardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // A FaultException is a fault sent back by the service itself; only other errors,
                // such as communication failures or timeouts, lead to DisposeWebServicesInstance.
                // Disposal happens before logging and before the event is raised, so anything a
                // subscriber starts from its handler runs after it.
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_addPaymentCardCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                // The event is raised on success, failure and cancellation alike. Cancellation is
                // not checked here and reaches subscribers as reported. With no subscribers, the
                // outcome is only logged, and only when it is an error.
                if (AddPaymentCardCompleted != null)
                    AddPaymentCardCompleted(sender, e);
            }
            catch (Exception exc)
            {
                // Exceptions thrown by subscribers land here too; they are logged under this
                // handler's name and rethrown.
                log.Error("_addPaymentCardCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //AddPaymentCard

        #region UpdatePaymentCard

        /// <summary>
        /// Passes an update payment card completion on to UpdatePaymentCardCompleted. The untyped
        /// args carry no result, so subscribers learn only success, error or cancellation.
        /// </summary>
        private void _updatePaymentCardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_updatePaymentCardCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdatePaymentCardCompleted != null)
                    UpdatePaymentCardCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_updatePaymentCardCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //UpdatePaymentCard

        #region DeletePaymentCard

        /// <summary>
        /// Passes a delete payment card completion on to DeletePaymentCardCompleted, with the same
        /// error handling as the add and update handlers.
        /// </summary>
        private void _deletePaymentCardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_deletePaymentCardCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (DeletePaymentCardCompleted != null)
                    DeletePaymentCardCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_deletePaymentCardCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //DeletePaymentCard

        #region ReadAllPaymentCards

        /// <summary>
        /// Passes a read of all payment cards on to ReadAllPaymentCardsCompleted. The typed args
        /// are forwarded as they are even on failure, so subscribers must test Error and Cancelled
        /// before using the returned data; nothing here replaces it on error.
        /// </summary>
        private void _readAllPaymentCardsCompleted(object sender, ReadAllPaymentCardsCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_readAllPaymentCardsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ReadAllPaymentCardsCompleted != null)
                    ReadAllPaymentCardsCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_readAllPaymentCardsCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //ReadAllPaymentCards

        #region GetDeviceStatesArchive

        /// <summary>
        /// Passes the device states archive result on to GetDeviceStatesArchiveCompleted without
        /// changing or checking its data.
        /// </summary>
        private void _getDeviceStatesArchiveCompleted(object sender, GetDeviceStatesArchiveCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_getDeviceStatesArchiveCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetDeviceStatesArchiveCompleted != null)
                    GetDeviceStatesArchiveCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getDeviceStatesArchiveCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //GetDeviceStatesArchive

        #region GetDeviceStatesOfInProgressRide

        /// <summary>
        /// Passes the device states of an in-progress ride on to
        /// GetDeviceStatesOfInProgressRideCompleted. A non-fault error disposes the instance before
        /// subscribers hear of it.
        /// </summary>
        private void _getDeviceStatesOfInProgressRideCompleted(object sender, GetDeviceStatesOfInProgressRideCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_getDeviceStatesOfInProgressRideCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetDeviceStatesOfInProgressRideCompleted != null)
                    GetDeviceStatesOfInProgressRideCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getDeviceStatesOfInProgressRideCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //GetDeviceStatesOfInProgressRide

        #region GetDeviceStatesArchiveAndOnLineByBaseStationLeaving

        /// <summary>
        /// Passes the combined archive and online device states result on to its event, with the
        /// usual dispose, log and forward sequence.
        /// </summary>
        private void _getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted(object sender, GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted != null)
                    GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //GetDeviceStatesArchiveAndOnLineByBaseStationLeaving

        #region GetDeviceStatesArchiveByBaseStationForDate

        /// <summary>
        /// Passes the per-base-station, per-date archive result on to
        /// GetDeviceStatesArchiveByBaseStationForDateCompleted with sender and args unchanged.
        /// </summary>
        private void _getDeviceStatesArchiveByBaseStationForDateCompleted(object sender, GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_getDeviceStatesArchiveByBaseStationForDateCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetDeviceStatesArchiveByBaseStationForDateCompleted != null)
                    GetDeviceStatesArchiveByBaseStationForDateCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getDeviceStatesArchiveByBaseStationForDateCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //GetDeviceStatesArchiveByBaseStationForDate

        #region BulkExportRides

        /// <summary>
        /// Passes a bulk ride export result on to BulkExportRidesCompleted. The typed args hold
        /// whatever the service returned, and are forwarded even when Error is set.
        /// </summary>
        private void _bulkExportRidesCompleted(object sender, BulkExportRidesCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportRidesCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportRidesCompleted != null)
                    BulkExportRidesCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportRidesCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportRides

        #region BulkExportDays

        /// <summary>
        /// Passes a bulk export by days on to BulkExportDaysCompleted, in the same way as the ride
        /// export handler.
        /// </summary>
        private void _bulkExportDaysCompleted(object sender, BulkExportDaysCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportDaysCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportDaysCompleted != null)
                    BulkExportDaysCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportDaysCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportDays

        #region BulkExportMonths

        /// <summary>
        /// Passes a bulk export by months on to BulkExportMonthsCompleted; errors are logged under
        /// this handler's name before the event is raised.
        /// </summary>
        private void _bulkExportMonthsCompleted(object sender, BulkExportMonthsCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportMonthsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportMonthsCompleted != null)
                    BulkExportMonthsCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportMonthsCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportMonths

        #region BulkExportEngineCounter

        /// <summary>
        /// Passes the engine counter bulk export result on to BulkExportEngineCounterCompleted.
        /// </summary>
        private void _bulkExportEngineCounterCompleted(object sender, BulkExportEngineCounterCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportEngineCounterCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportEngineCounterCompleted != null)
                    BulkExportEngineCounterCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportEngineCounterCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportEngineCounter

        #region BulkExportRidesThroughState

        /// <summary>
        /// Passes the rides-through-state bulk export result on to
        /// BulkExportRidesThroughStateCompleted.
        /// </summary>
        private void _bulkExportRidesThroughStateCompleted(object sender, BulkExportRidesThroughStateCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportRidesThroughStateCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportRidesThroughStateCompleted != null)
                    BulkExportRidesThroughStateCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportRidesThroughStateCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportRidesThroughState

        #region AddAutomaticExportItem

        /// <summary>
        /// Passes an add automatic export item completion on to AddAutomaticExportItemCompleted.
        /// The args are untyped, so there is no returned item to read.
        /// </summary>
        private void _addAutomaticExportItemCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_addAutomaticExportItemCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (AddAutomaticExportItemCompleted != null)
                    AddAutomaticExportItemCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_addAutomaticExportItemCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //AddAutomaticExportItem

        #region UpdateAutomaticExportItem

        /// <summary>
        /// Passes an update automatic export item completion on to
        /// UpdateAutomaticExportItemCompleted.
        /// </summary>
        private void _updateAutomaticExportItemCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_updateAutomaticExportItemCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateAutomaticExportItemCompleted != null)
                    UpdateAutomaticExportItemCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_updateAutomaticExportItemCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //UpdateAutomaticExportItem

        #region DeleteAutomaticExportItem

        /// <summary>
        /// Passes a delete automatic export item completion on to
        /// DeleteAutomaticExportItemCompleted.
        /// </summary>
        private void _deleteAutomaticExportItemCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_deleteAutomaticExportItemCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (DeleteAutomaticExportItemCompleted != null)
                    DeleteAutomaticExportItemCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_deleteAutomaticExportItemCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //DeleteAutomaticExportItem

        #region ReadAllAutomaticExportItems

        /// <summary>
        /// Passes the list of all automatic export items on to
        /// ReadAllAutomaticExportItemsCompleted. Failure and cancellation reach subscribers through
        /// the same args rather than as a separate call.
        /// </summary>
        private void _readAllAutomaticExportItemsCompleted(object sender, ReadAllAutomaticExportItemsCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();

                    log.Error(String.Format("_readAllAutomaticExportItemsCompleted ERROR: {0}",
                                            e.Error.Message), e.Error);
                }
                if (ReadAllAutomaticExportItemsCompleted != null)
                    ReadAllAutomaticExportItemsCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_readAllAutomaticExportItemsCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //ReadAllAutomaticExportItems

        #region GetAutomaticExportItem

        /// <summary>
        /// Passes a single automatic export item on to GetAutomaticExportItemCompleted with sender
        /// and args unchanged.
        /// </summary>
        private void _getAutomaticExportItemCompleted(object sender, GetAutomaticExportItemCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();

                    log.Error(String.Format("_getAutomaticExportItemCompleted ERROR: {0}",
                                            e.Error.Message), e.Error);
                }
                if (GetAutomaticExportItemCompleted != null)
                    GetAutomaticExportItemCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getAutomaticExportItemCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //GetAutomaticExportItem

        #region GetAutomaticallyExportedFilesInfo

        /// <summary>
        /// Passes information about automatically exported files on to
        /// GetAutomaticallyExportedFilesInfoCompleted.
        /// </summary>
        private void _getAutomaticallyExportedFilesInfoCompleted(object sender, GetAutomaticallyExportedFilesInfoCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getAutomaticallyExportedFilesInfoCompleted ERROR: {0}",
                                            e.Error.Message), e.Error);
                }
                if (GetAutomaticallyExportedFilesInfoCompleted != null)
                    GetAutomaticallyExportedFilesInfoCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getAutomaticallyExportedFilesInfoCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //GetAutomaticallyExportedFilesInfo

        #region UpdateNewAutoExportedDataForDownloadReminderTimeGMT

        /// <summary>
        /// Passes on the completion of setting the download reminder time for newly auto-exported
        /// data. The args are untyped and carry no result.
        /// </summary>
        private void _updateNewAutoExportedDataForDownloadReminderTimeGMTCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_updateNewAutoExportedDataForDownloadReminderTimeGMTCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted != null)
                    UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_updateNewAutoExportedDataForDownloadReminderTimeGMTCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //UpdateNewAutoExportedDataForDownloadReminderTimeGMT

        #region SetRidesType

        /// <summary>
        /// Passes a set rides type completion on to SetRidesTypeCompleted.
        /// </summary>
        private void _setRidesTypeCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_setRidesTypeCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (SetRidesTypeCompleted != null)
                    SetRidesTypeCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_setRidesTypeCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //SetRidesType

        #region ChangeCustomEmailSenderAddress

        /// <summary>
        /// Passes a change of the custom email sender address on to
        /// ChangeCustomEmailSenderAddressCompleted; only Error and Cancelled tell subscribers the
        /// outcome.
        /// </summary>
        private void _changeCustomEmailSenderAddressCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_changeCustomEmailSenderAddressCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ChangeCustomEmailSenderAddressCompleted != null)
                    ChangeCustomEmailSenderAddressCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_changeCustomEmailSenderAddressCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //ChangeCustomEmailSenderAddress

        #region BulkExportRidesAllVehiclesToOneFile

        /// <summary>
        /// Passes the single-file, all-vehicles ride export result on to
        /// BulkExportRidesAllVehiclesToOneFileCompleted.
        /// </summary>
        private void _bulkExportRidesAllVehiclesToOneFileCompleted(object sender, BulkExportRidesAllVehiclesToOneFileCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportRidesAllVehiclesToOneFileCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportRidesAllVehiclesToOneFileCompleted != null)
                    BulkExportRidesAllVehiclesToOneFileCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportRidesAllVehiclesToOneFileCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportRidesAllVehiclesToOneFile

        #region BulkExportRidesPerUser

        /// <summary>
        /// Passes the per-user ride export result on to BulkExportRidesPerUserCompleted.
        /// </summary>
        private void _bulkExportRidesPerUserCompleted(object sender, BulkExportRidesPerUserCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_bulkExportRidesPerUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (BulkExportRidesPerUserCompleted != null)
                    BulkExportRidesPerUserCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_bulkExportRidesPerUserCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //BulkExportRidesPerUser

        #region ReadOwnedAndSharedRoutes

        /// <summary>
        /// Passes the owned and shared routes on to ReadOwnedAndSharedRoutesCompleted. A non-fault
        /// error discards the web services instance first, so later calls do not reuse it.
        /// </summary>
        private void _readOwnedAndSharedRoutesCompleted(object sender, ReadOwnedAndSharedRoutesCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_readOwnedAndSharedRoutesCompleted ERROR: {0}",
                                            e.Error.Message), e.Error);
                }
                if (ReadOwnedAndSharedRoutesCompleted != null)
                    ReadOwnedAndSharedRoutesCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_readOwnedAndSharedRoutesCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //ReadOwnedAndSharedRoutes

        #region CreateRoutesAndGetAllRoutesForUser

        /// <summary>
        /// Passes the result of creating routes and reading back all of the user's routes on to
        /// CreateRoutesAndGetAllRoutesForUserCompleted.
        /// </summary>
        private void _createRoutesAndGetAllRoutesForUserCompleted(object sender, CreateRoutesAndGetAllRoutesForUserCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_createRoutesAndGetAllRoutesForUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (CreateRoutesAndGetAllRoutesForUserCompleted != null)
                    CreateRoutesAndGetAllRoutesForUserCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_createRoutesAndGetAllRoutesForUserCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //CreateRoutesAndGetAllRoutesForUser

        #region ChangeDeviceRoutesConfiguration

        /// <summary>
        /// Passes a device routes configuration change on to
        /// ChangeDeviceRoutesConfigurationCompleted; the untyped args carry no result.
        /// </summary>
        private void _changeDeviceRoutesConfigurationCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_changeDeviceRoutesConfigurationCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ChangeDeviceRoutesConfigurationCompleted != null)
                    ChangeDeviceRoutesConfigurationCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_changeDeviceRoutesConfigurationCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //ChangeDeviceRoutesConfiguration

        #region ReadRoute

        /// <summary>
        /// Passes a single route read on to ReadRouteCompleted; subscribers must check Error before
        /// using the route data.
        /// </summary>
        private void _readRouteCompleted(object sender, ReadRouteCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_readRouteCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (ReadRouteCompleted != null)
                    ReadRouteCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_readRouteCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //ReadRoute

        #region UpdateRoute

        /// <summary>
        /// Passes an update route result on to UpdateRouteCompleted. Unlike the untyped update
        /// handlers, its args are typed and may carry returned data.
        /// </summary>
        private void _updateRouteCompleted(object sender, UpdateRouteCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_updateRouteCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateRouteCompleted != null)
                    UpdateRouteCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_updateRouteCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //UpdateRoute

        #region DeleteRoute

        /// <summary>
        /// Passes a delete route result on to DeleteRouteCompleted through typed args.
        /// </summary>
        private void _deleteRouteCompleted(object sender, DeleteRouteCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_deleteRouteCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (DeleteRouteCompleted != null)
                    DeleteRouteCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_deleteRouteCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //DeleteRoute

        #region CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser

        /// <summary>
        /// Passes on the result of creating a route from existing rides book archive data and
        /// reading all of the user's routes.
        /// </summary>
        private void _createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted(object sender, CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted != null)
                    CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_createRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser

        #region UpdateDeviceSMSNotificationLimit

        /// <summary>
        /// Passes an SMS notification limit update for a device on to
        /// UpdateDeviceSMSNotificationLimitCompleted.
        /// </summary>
        private void _updateDeviceSMSNotificationLimitCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_updateDeviceSMSNotificationLimitCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (UpdateDeviceSMSNotificationLimitCompleted != null)
                    UpdateDeviceSMSNotificationLimitCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_updateDeviceSMSNotificationLimitCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }

        #endregion //UpdateDeviceSMSNotificationLimit

        #region GetRidesWithLazyData

        /// <summary>
        /// Raises GetRidesWithLazyDataCompleted with the arguments unchanged.
        /// </summary>
        private void _getRidesWithLazyDataCompleted(object sender, GetRidesWithLazyDataCompletedEventArgs e)
        {
            // Besides raising the event, this handler first calls DisposeWebServicesInstance on
            // any non-fault error and logs it, as every other handler here does.
            try
            {
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(string.Format("_getRidesWithLazyDataCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                if (GetRidesWithLazyDataCompleted != null)
                    GetRidesWithLazyDataCompleted(sender, e);
            }
            catch (Exception exc)
            {
                log.Error("_getRidesWithLazyDataCompleted() distribute event EXCEPTION", exc);
                throw exc;
            }
        }
        #endregion //GetRidesWithLazyData


        /// <summary>
        /// Runs when the server channel is closing. It ignores sender and arguments, checks no
        /// error, raises no event and unconditionally calls DisposeWebServicesInstance.
        /// </summary>
        private void _serverChannelClosing(object sender, EventArgs e)
        {
            // Logged at debug level only, since closing is an expected event rather than an error.
            log.Debug("_serverChannelClosing()");
            DisposeWebServicesInstance();
        }

	}
}
