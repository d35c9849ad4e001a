/*
 * Relays the completion callbacks of asynchronous web service calls to this connector's own public
 * events, with one private handler per operation. The operations cover users, drivers, the rides
 * book, exports, custom place names, sent SMS records, device configuration, mileages, GUI
 * settings and device permissions. Every handler follows the same order: if the call reported an
 * error, it calls DisposeWebServicesInstance unless that error is a FaultException, then logs it.
 * After that it raises the matching public event with the original sender and arguments, whether
 * or not an error occurred. Any exception thrown in that sequence, including one thrown by a
 * subscriber, is logged and rethrown. All handlers depend on the shared log field and on
 * DisposeWebServicesInstance, so a change to either affects every one of them.
 */
using System;

using System.ServiceModel;
using System.ComponentModel;
using System.Windows;

using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Connector to the web services on the server using the web services.
    /// </summary>
    public partial class ServerWebServicesConnector : IServerServices
    {
        #region event handlers for web service events

        /// <summary>
        /// Forwards the CustomPlaceNameDefinitionDeletedReceived notification. Its name ends in
        /// Received rather than Completed, but it uses the same error check, logging and forwarding
        /// sequence as the completion handlers below.
        /// </summary>
        private void _customPlaceNameDefinitionDeletedReceived(object sender, CustomPlaceNameDefinitionDeletedReceivedEventArgs e)
        {
            try
            {
                #region check Error
                // Error is non-null when the asynchronous call failed. The arguments are still
                // forwarded below in that case, so subscribers learn of the failure and must check
                // e.Error themselves before using anything else the arguments carry.
                if (e.Error != null)
                {
                    // A FaultException is a fault the service itself sent back, and
                    // FaultException<T> derives from it, so it counts here too. Any other
                    // exception, such as a TimeoutException or a CommunicationException, comes
                    // from the transport, and only then is DisposeWebServicesInstance called.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    // Logging comes after the dispose decision and runs for fault and non-fault
                    // errors alike. The message embeds e.Error.Message, and the exception object
                    // itself is passed along.
                    log.Error(String.Format("_customPlaceNameDefinitionDeletedReceived ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // When nothing is subscribed the event is null, and a successful completion then
                // passes without any trace. A failed one has already been logged above.
                EventHandler<CustomPlaceNameDefinitionDeletedReceivedEventArgs> lCustomPlaceNameDefinitionDeletedReceivedEventHandler = this.CustomPlaceNameDefinitionDeletedReceived;
                if (lCustomPlaceNameDefinitionDeletedReceivedEventHandler != null)
                    CustomPlaceNameDefinitionDeletedReceived(sender, e);
            }
            catch (Exception x)
            {
                // Reached when logging or a subscriber throws. The exception is logged under this
                // handler's name and rethrown, so it still reaches whatever raised the completion
                // callback.
                log.Error("_customPlaceNameDefinitionDeletedReceived() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Handles completion of the rides book data request and forwards it through
        /// getRidesBookDataCompleted. The typed arguments are passed on unchanged, so subscribers
        /// read the returned data from the same object that was checked for errors here.
        /// </summary>
        private void _getRidesBookDataCompleted(object sender, GetRidesBookDataCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // Only a non-fault error leads to DisposeWebServicesInstance. A fault returned
                    // by the service is just logged.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getRidesBookDataCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<GetRidesBookDataCompletedEventArgs> lGetRidesBookDataCompletedEventHandler = this.getRidesBookDataCompleted;
                // Subscribers receive the event even when e.Error is set, so each of them has to
                // test it before using the data.
                if (lGetRidesBookDataCompletedEventHandler != null)
                    lGetRidesBookDataCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getRidesBookDataCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Handles completion of the request for the rides book's available months and forwards it
        /// through getRidesBookAvailableMonthsCompleted. The steps run in the usual order: dispose
        /// decision, log entry, then forwarding.
        /// </summary>
        private void _getRidesBookAvailableMonthsCompleted(object sender, GetRidesBookAvailableMonthsCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getRidesBookAvailableMonthsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> lGetRidesBookAvailableMonthsCompletedEventHandler = this.getRidesBookAvailableMonthsCompleted;
                // The event is raised only after logging, so a subscriber that throws cannot stop
                // the error from being recorded.
                if (lGetRidesBookAvailableMonthsCompletedEventHandler != null)
                    lGetRidesBookAvailableMonthsCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getRidesBookAvailableMonthsCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of adding a user to AddUserCompleted. The typed
        /// AddUserCompletedEventArgs, rather than the plain base arguments, carry the service's
        /// reply to subscribers.
        /// </summary>
        private void _addUserCompleted(object sender, AddUserCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // Suppose a CommunicationException arrives: DisposeWebServicesInstance runs,
                    // then the error is logged. A FaultException sent by the service skips the
                    // dispose call and only produces the log entry.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_addUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AddUserCompletedEventArgs> lAddUserCompletedEventHandler = this.AddUserCompleted;
                if (lAddUserCompletedEventHandler != null)
                    lAddUserCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                // The try block covers both the logging above and the subscribers' code. The
                // rethrow returns the exception to the code that raised this completion callback
                // instead of swallowing it.
                log.Error("_addUserCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of deleting a user to DeleteUserCompleted. The arguments are plain
        /// AsyncCompletedEventArgs, so subscribers can only learn the outcome from Error, Cancelled
        /// and UserState.
        /// </summary>
        private void _deleteUserCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_deleteUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The sender passed on is the one this handler received, not the connector itself.
                EventHandler<AsyncCompletedEventArgs> lDeleteUserCompletedEventHandler = this.DeleteUserCompleted;
                if (lDeleteUserCompletedEventHandler != null)
                    lDeleteUserCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_deleteUserCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of a user update to UpdateUserCompleted. Apart from the base
        /// completion arguments, there is no result to pass on.
        /// </summary>
        private void _updateUserCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateUserCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lUpdateUserCompletedEventHandler = this.UpdateUserCompleted;
                // If nothing is subscribed, a failed update is logged and a successful one is
                // dropped silently.
                if (lUpdateUserCompletedEventHandler != null)
                    lUpdateUserCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_updateUserCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of a password change to ChangeUserPasswordCompleted. If the service
        /// answers with a fault, subscribers see it in e.Error and DisposeWebServicesInstance is
        /// not called.
        /// </summary>
        private void _changeUserPasswordCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_changeUserPasswordCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // Subscribers get the arguments even on failure, so they decide how to report the
                // failed change.
                EventHandler<AsyncCompletedEventArgs> lChangeUserPasswordCompletedEventHandler = this.ChangeUserPasswordCompleted;
                if (lChangeUserPasswordCompletedEventHandler != null)
                    lChangeUserPasswordCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_changeUserPasswordCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of setting a user password to SetUserPasswordCompleted. It uses the
        /// same check, log and forward sequence as the password-change handler above.
        /// </summary>
        private void _setUserPasswordCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("SetUserPasswordCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lSetUserPasswordCompletedEventHandler = this.SetUserPasswordCompleted;
                if (lSetUserPasswordCompletedEventHandler != null)
                    lSetUserPasswordCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                // The exception is rethrown after logging, so a subscriber's failure is not hidden
                // from the caller.
                log.Error("SetUserPasswordCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the request for all drivers to GetAllDriversCompleted, passing on
        /// the typed arguments that hold the service's reply.
        /// </summary>
        private void _getAllDriversCompleted(object sender, GetAllDriversCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // A transport-level failure leads to DisposeWebServicesInstance before the log
                    // entry is written.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getAllDriversCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The event is raised for both successful and failed calls; subscribers tell them
                // apart through e.Error.
                EventHandler<GetAllDriversCompletedEventArgs> lGetAllDriversCompletedEventHandler = this.GetAllDriversCompleted;
                if (lGetAllDriversCompletedEventHandler != null)
                    lGetAllDriversCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getAllDriversCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the subordinate drivers request to
        /// GetSubordinateDriversCompleted. It differs from the all-drivers handler only in the
        /// event and the argument type.
        /// </summary>
        private void _getSubordinateDriversCompleted(object sender, GetSubordinateDriversCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getSubordinateDriversCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // With no subscriber the reply is discarded after any error has been logged.
                EventHandler<GetSubordinateDriversCompletedEventArgs> lGetSubordinateDriversCompletedEventHandler = this.GetSubordinateDriversCompleted;
                if (lGetSubordinateDriversCompletedEventHandler != null)
                    lGetSubordinateDriversCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getSubordinateDriversCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of adding a driver to AddDriverCompleted, carrying only the base
        /// completion arguments.
        /// </summary>
        private void _addDriverCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // The dispose call is limited to non-fault errors, so a fault the service
                    // reports about this request does not trigger it.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_addDriverCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lAddDriverCompletedEventHandler = this.AddDriverCompleted;
                if (lAddDriverCompletedEventHandler != null)
                    this.AddDriverCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_addDriverCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the AddDriverFictiousDriverCardID operation to the event of the
        /// same name, using only the base completion arguments.
        /// </summary>
        private void _addDriverFictiousDriverCardIDCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_addDriverFictiousDriverCardIDCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The event is raised whether or not Error is set, just as in the plain add-driver
                // handler.
                EventHandler<AsyncCompletedEventArgs> lAddDriverFictiousDriverCardIDCompletedEventHandler = this.AddDriverFictiousDriverCardIDCompleted;
                if (lAddDriverFictiousDriverCardIDCompletedEventHandler != null)
                    this.AddDriverFictiousDriverCardIDCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_addDriverCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of a driver update to UpdateDriverCompleted. Because the error is
        /// logged before subscribers run, the log entry exists even if a subscriber throws.
        /// </summary>
        private void _updateDriverCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateDriverCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lUpdateDriverCompletedEventHandler = this.UpdateDriverCompleted;
                if (lUpdateDriverCompletedEventHandler != null)
                    lUpdateDriverCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_updateDriverCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of deleting a driver to DeleteDriverCompleted, with only the base
        /// completion arguments.
        /// </summary>
        private void _deleteDriverCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // Example: a TimeoutException here leads to DisposeWebServicesInstance and
                    // then a log entry, and subscribers still receive the event afterwards.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_deleteDriverCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lDeleteDriverCompletedEventHandler = this.DeleteDriverCompleted;
                if (lDeleteDriverCompletedEventHandler != null)
                    lDeleteDriverCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_deleteDriverCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the ride detail request to GetRidesBookRideDetailDataCompleted,
        /// passing on the typed arguments that hold the reply.
        /// </summary>
        private void _getRidesBookRideDetailDataCompleted(object sender, GetRidesBookRideDetailDataCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getRidesBookRideDetailDataCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The arguments pass through unchanged, so subscribers see exactly what the
                // service client produced.
                EventHandler<GetRidesBookRideDetailDataCompletedEventArgs> lGetRidesBookRideDetailDataCompletedEventHandler = this.GetRidesBookRideDetailDataCompleted;
                if (lGetRidesBookRideDetailDataCompletedEventHandler != null)
                    lGetRidesBookRideDetailDataCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getRidesBookRideDetailDataCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the rides export to ExportRidesCompleted. The typed arguments
        /// carry the export reply to subscribers.
        /// </summary>
        private void _exportRidesCompleted(object sender, ExportRidesCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // A fault returned by the export is only logged, while any other error also
                    // calls DisposeWebServicesInstance.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_exportRidesCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<ExportRidesCompletedEventArgs> lExportRidesCompletedEventHandler = this.ExportRidesCompleted;
                if (lExportRidesCompletedEventHandler != null)
                    lExportRidesCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_exportRidesCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the export of devices per user and subordinated users to
        /// ExportDevicesPerUserAndSubordinatedUsersCompleted.
        /// </summary>
        private void _exportDevicesPerUserAndSubordinatedUsersCompleted(object sender, ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_exportDevicesPerUserAndSubordinatedUsersCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // Subscribers receive the same arguments object, including e.Error when the export
                // failed.
                EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> lExportDevicesPerUserAndSubordinatedUsersCompletedEventHandler = this.ExportDevicesPerUserAndSubordinatedUsersCompleted;
                if (lExportDevicesPerUserAndSubordinatedUsersCompletedEventHandler != null)
                    lExportDevicesPerUserAndSubordinatedUsersCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_exportDevicesPerUserAndSubordinatedUsersCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of reading custom place name definitions to
        /// ReadCustomPlaceNameDefinitionsCompleted, with the typed reply unchanged.
        /// </summary>
        private void _readCustomPlaceNameDefinitionsCompleted(object sender, ReadCustomPlaceNameDefinitionsCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_readCustomPlaceNameDefinitionsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> lReadCustomPlaceNameDefinitionsCompletedEventHandler = this.ReadCustomPlaceNameDefinitionsCompleted;
                if (lReadCustomPlaceNameDefinitionsCompletedEventHandler != null)
                    lReadCustomPlaceNameDefinitionsCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_readCustomPlaceNameDefinitionsCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of creating a custom place name definition to
        /// CreateCustomPlaceNameDefinitionCompleted, passing on the typed arguments with the
        /// service's reply.
        /// </summary>
        private void _createCustomPlaceNameDefinitionCompleted(object sender, CreateCustomPlaceNameDefinitionCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_createCustomPlaceNameDefinitionCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The log entry for a failed create is written before this event reaches
                // subscribers.
                EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> lCreateCustomPlaceNameDefinitionCompletedEventHandler = this.CreateCustomPlaceNameDefinitionCompleted;
                if (lCreateCustomPlaceNameDefinitionCompletedEventHandler != null)
                    lCreateCustomPlaceNameDefinitionCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_createCustomPlaceNameDefinitionCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of updating a custom place name definition to
        /// UpdateCustomPlaceNameDefinitionCompleted, with typed arguments that carry the reply.
        /// </summary>
        private void _updateCustomPlaceNameDefinitionCompleted(object sender, UpdateCustomPlaceNameDefinitionCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateCustomPlaceNameDefinitionCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> lUpdateCustomPlaceNameDefinitionCompletedEventHandler = this.UpdateCustomPlaceNameDefinitionCompleted;
                if (lUpdateCustomPlaceNameDefinitionCompletedEventHandler != null)
                    lUpdateCustomPlaceNameDefinitionCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_updateCustomPlaceNameDefinitionCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of deleting a custom place name definition to
        /// DeleteCustomPlaceNameDefinitionCompleted. Only the base completion arguments are passed
        /// on.
        /// </summary>
        private void _deleteCustomPlaceNameDefinitionCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_deleteCustomPlaceNameDefinitionCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // With no subscriber, a successful delete goes unreported and a failed one appears
                // only in the log.
                EventHandler<AsyncCompletedEventArgs> lDeleteCustomPlaceNameDefinitionCompletedEventHandler = this.DeleteCustomPlaceNameDefinitionCompleted;
                if (lDeleteCustomPlaceNameDefinitionCompletedEventHandler != null)
                    lDeleteCustomPlaceNameDefinitionCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_deleteCustomPlaceNameDefinitionCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of SetCustomPlaceNamingUserIDForDevices to the event of the same
        /// name, using only the base completion arguments.
        /// </summary>
        private void _setCustomPlaceNamingUserIDForDevicesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // Non-fault errors lead to DisposeWebServicesInstance before logging; a
                    // service fault is only logged.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_setCustomPlaceNamingUserIDForDevicesCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lSetCustomPlaceNamingUserIDForDevicesCompletedEventHandler = this.SetCustomPlaceNamingUserIDForDevicesCompleted;
                if (lSetCustomPlaceNamingUserIDForDevicesCompletedEventHandler != null)
                    lSetCustomPlaceNamingUserIDForDevicesCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_setCustomPlaceNamingUserIDForDevicesCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of reading all sent SMS records to ReadAllSentSMSRecordsCompleted,
        /// passing on the typed arguments that hold the records returned.
        /// </summary>
        private void _readAllSentSMSRecordsCompleted(object sender, ReadAllSentSMSRecordsCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_readAllSentSMSRecordsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // Subscribers must check e.Error before reading the records, because the event is
                // raised after failures too.
                EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> lReadAllSentSMSRecordsCompletedEventHandler = this.ReadAllSentSMSRecordsCompleted;
                if (lReadAllSentSMSRecordsCompletedEventHandler != null)
                    lReadAllSentSMSRecordsCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_readAllSentSMSRecordsCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the days export to ExportDaysCompleted, with the typed reply
        /// unchanged.
        /// </summary>
        private void _exportDaysCompleted(object sender, ExportDaysCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_exportDaysCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<ExportDaysCompletedEventArgs> lExportDaysCompletedEventHandler = this.ExportDaysCompleted;
                if (lExportDaysCompletedEventHandler != null)
                    lExportDaysCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_exportDaysCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the months export to ExportMonthsCompleted, with the typed reply
        /// unchanged.
        /// </summary>
        private void _exportMonthsCompleted(object sender, ExportMonthsCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // As in the other export handlers, DisposeWebServicesInstance is skipped when
                    // the error is a fault from the service.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_exportMonthsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<ExportMonthsCompletedEventArgs> lExportMonthsCompletedEventHandler = this.ExportMonthsCompleted;
                if (lExportMonthsCompletedEventHandler != null)
                    lExportMonthsCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_exportMonthsCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the engine counter export to ExportEngineCounterCompleted, with
        /// the typed reply unchanged.
        /// </summary>
        private void _exportEngineCounterCompleted(object sender, ExportEngineCounterCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_exportEngineCounterCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<ExportEngineCounterCompletedEventArgs> lExportEngineCounterCompletedEventHandler = this.ExportEngineCounterCompleted;
                if (lExportEngineCounterCompletedEventHandler != null)
                    lExportEngineCounterCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_exportEngineCounterCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the rides-through-state export to
        /// ExportRidesThroughStateCompleted, with the typed reply unchanged.
        /// </summary>
        private void _exportRidesThroughStateCompleted(object sender, ExportRidesThroughStateCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_exportRidesThroughStateCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The event is raised after the error check, so subscribers run only once any
                // logging is done.
                EventHandler<ExportRidesThroughStateCompletedEventArgs> lExportRidesThroughStateCompletedEventHandler = this.ExportRidesThroughStateCompleted;
                if (lExportRidesThroughStateCompletedEventHandler != null)
                    lExportRidesThroughStateCompletedEventHandler(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_exportRidesThroughStateCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of a device position request to SendDevicePositionRequestCompleted,
        /// passing on the typed arguments with the service's reply.
        /// </summary>
        private void _sendDevicePositionRequestCompleted(object sender, SendDevicePositionRequestCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // Example: if the call ends with a CommunicationException,
                    // DisposeWebServicesInstance runs, the error is logged, and subscribers then
                    // receive it in e.Error.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_sendDevicePositionRequestCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<SendDevicePositionRequestCompletedEventArgs> lSendDevicePositionRequestCompletedEventHandler = this.SendDevicePositionRequestCompleted;
                if (lSendDevicePositionRequestCompletedEventHandler != null)
                    this.SendDevicePositionRequestCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_sendDevicePositionRequestCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of reading a device's extended configuration to
        /// GetDeviceExtendedConfigCompleted_DirectServer, with the typed reply unchanged.
        /// </summary>
        private void _getDeviceExtendedConfigCompleted_DirectServer(object sender, GetDeviceExtendedConfigCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getDeviceExtendedConfigCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // Raised whether or not the read failed; subscribers check e.Error first.
                EventHandler<GetDeviceExtendedConfigCompletedEventArgs> lGetDeviceExtendedConfigCompletedEventHandler = this.GetDeviceExtendedConfigCompleted_DirectServer;
                if (lGetDeviceExtendedConfigCompletedEventHandler != null)
                    this.GetDeviceExtendedConfigCompleted_DirectServer(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getDeviceExtendedConfigCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of the GetNewerThanDeviceExtendedConfig request to
        /// GetNewerThanDeviceExtendedConfigCompleted, with the typed reply unchanged.
        /// </summary>
        private void _getNewerThanDeviceExtendedConfigCompleted(object sender, GetNewerThanDeviceExtendedConfigCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_getNewerThanDeviceExtendedConfigCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<GetNewerThanDeviceExtendedConfigCompletedEventArgs> lGetNewerThanDeviceExtendedConfigCompletedEventHandler = this.GetNewerThanDeviceExtendedConfigCompleted;
                if (lGetNewerThanDeviceExtendedConfigCompletedEventHandler != null)
                    this.GetNewerThanDeviceExtendedConfigCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_getNewerThanDeviceExtendedConfigCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of updating a device's extended configuration to
        /// UpdateDeviceExtendedConfigCompleted, with only the base completion arguments.
        /// </summary>
        private void _updateDeviceExtendedConfigCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // A fault from the service is only logged, while any other error also triggers
                    // DisposeWebServicesInstance.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateDeviceExtendedConfigCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lUpdateDeviceExtendedConfigCompletedEventHandler = this.UpdateDeviceExtendedConfigCompleted;
                if (lUpdateDeviceExtendedConfigCompletedEventHandler != null)
                    this.UpdateDeviceExtendedConfigCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_updateDeviceExtendedConfigCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of updating a device's fuel volume per tick to
        /// UpdateDeviceFuelVolumePerOneTickCompleted, with only the base completion arguments.
        /// </summary>
        private void _updateDeviceFuelVolumePerOneTickCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateDeviceFuelVolumePerOneTickCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lUpdateDeviceFuelVolumePerOneTickCompletedEventHandler = this.UpdateDeviceFuelVolumePerOneTickCompleted;
                if (lUpdateDeviceFuelVolumePerOneTickCompletedEventHandler != null)
                    this.UpdateDeviceFuelVolumePerOneTickCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_updateDeviceFuelVolumePerOneTickCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of applying a manual mileage reading to
        /// ApplyManualMileageReadingCompleted, with only the base completion arguments.
        /// </summary>
        private void _applyManualMileageReadingCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_applyManualMileageReadingCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // The outcome reaches subscribers only through Error, Cancelled and UserState on
                // the base arguments.
                EventHandler<AsyncCompletedEventArgs> lApplyManualMileageReadingCompletedEventHandler = this.ApplyManualMileageReadingCompleted;
                if (lApplyManualMileageReadingCompletedEventHandler != null)
                    this.ApplyManualMileageReadingCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_applyManualMileageReadingCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of reading device mileages to ReadDeviceMileagesCompleted, passing
        /// on the typed arguments that hold the mileages returned.
        /// </summary>
        private void _readDeviceMileagesCompleted(object sender, ReadDeviceMileagesCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_readDeviceMileagesCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<ReadDeviceMileagesCompletedEventArgs> lReadDeviceMileagesCompletedEventHandler = this.ReadDeviceMileagesCompleted;
                if (lReadDeviceMileagesCompletedEventHandler != null)
                    this.ReadDeviceMileagesCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_readDeviceMileagesCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of deleting all mileages of a device to
        /// DeleteDeviceAllMileagesCompleted, with only the base completion arguments.
        /// </summary>
        private void _deleteDeviceAllMileagesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    // Only transport-level failures lead to DisposeWebServicesInstance; faults
                    // returned by the service are logged and forwarded.
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_deleteDeviceAllMileagesCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lDeleteDeviceAllMileagesCompletedEventHandler = this.DeleteDeviceAllMileagesCompleted;
                if (lDeleteDeviceAllMileagesCompletedEventHandler != null)
                    this.DeleteDeviceAllMileagesCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_deleteDeviceAllMileagesCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of updating the web user's GUI settings to
        /// UpdateWEBUserGUISettingsCompleted, with only the base completion arguments.
        /// </summary>
        private void _updateWEBUserGUISettingsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateWEBUserGUISettingsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                // A failed update is logged before subscribers are notified.
                EventHandler<AsyncCompletedEventArgs> lUpdateWEBUserGUISettingsCompletedEventHandler = this.UpdateWEBUserGUISettingsCompleted;
                if (lUpdateWEBUserGUISettingsCompletedEventHandler != null)
                    this.UpdateWEBUserGUISettingsCompleted(sender, e);
            }
            catch (Exception x)
            {
                log.Error("_updateWEBUserGUISettingsCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        /// <summary>
        /// Forwards completion of updating device permissions to UpdateDevicePermissionsCompleted,
        /// with only the base completion arguments.
        /// </summary>
        private void _updateDevicePermissionsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                #region check Error
                if (e.Error != null)
                {
                    if (!(e.Error is FaultException))
                        DisposeWebServicesInstance();
                    log.Error(String.Format("_updateDevicePermissionsCompleted ERROR: {0}", e.Error.Message), e.Error);
                }
                #endregion
                EventHandler<AsyncCompletedEventArgs> lUpdateDevicePermissionsCompletedEventHandler = this.UpdateDevicePermissionsCompleted;
                if (lUpdateDevicePermissionsCompletedEventHandler != null)
                    this.UpdateDevicePermissionsCompleted(sender, e);
            }
            catch (Exception x)
            {
                // As in every handler here, the exception is logged under this handler's name and
                // rethrown rather than swallowed.
                log.Error("_updateDevicePermissionsCompleted() distribute event EXCEPTION", x);
                throw x;
            }
        }

        #endregion
    }
}
