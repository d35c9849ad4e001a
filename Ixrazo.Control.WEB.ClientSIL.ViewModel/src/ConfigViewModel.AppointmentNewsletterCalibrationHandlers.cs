/*
 * Handles the replies to asynchronous server calls for reported appointments, newsletter settings
 * and device engine-counter calibration, and the closing of the dialogs that edit them. Each flow
 * starts in a "Finished" handler: when the dialog closed with OK, it subscribes the matching
 * completion handler through a weak-handler field, raises an in-progress flag and calls the Async
 * server method, then always detaches from and disposes the dialog view model. Each completion
 * handler first moves itself onto the UI dispatcher, then clears the flag, unsubscribes and shows
 * an info or error message. Create, update and delete completions also request the whole
 * appointment list again, and serverGetUserReportedAppointmentsCompleted rebuilds
 * ReportedAppointments and restores SelectedAppointment.
 */
using System;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using System.ComponentModel;

using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using System.Windows;
using System.ServiceModel;
using Ixrazo.Control.Interface.MILAVIK;
using System.Linq;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel, IReinitializable
    {
        #region event serverGetUserReportedAppointmentsCompleted

        /// <summary>
        /// Rebuilds ReportedAppointments from the server list and keeps the previous selection
        /// where it can. It also shows a notice about reported appointments at most once per UTC
        /// day, judged by the user's stored notice date. It runs for the initial load and for each
        /// refresh requested by the create, update and delete completions.
        /// </summary>
        private void serverGetUserReportedAppointmentsCompleted(object sender, GetAllReportedAppointmentsForCurrentUserCompletedEventArgs e)
        {
            // Completion events may be raised off the UI thread. In that case the same method is
            // queued on the dispatcher with the same arguments. The queued call passes this check
            // and does the real work.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    // Any exception from BeginInvoke is swallowed, so the reply is then dropped
                    // without a message.
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, GetAllReportedAppointmentsForCurrentUserCompletedEventArgs>)serverGetUserReportedAppointmentsCompleted,
                        sender, e);
                }
                catch
                {
                }
                // Returning here keeps the off-thread call from touching the UI-bound collection.
                return;
            }

            // The flag is cleared and the handler detached on every outcome, so one subscription
            // serves exactly one request. Each caller subscribes again before its next Async call.
            this.ReportedAppointmensInProgress = false;
            // Without this detach, a later refresh would run this handler once for every earlier
            // subscription that was still attached.
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted -= serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;

            // zapamatovani naposled vybraneho zaznamu a vymazani
            Guid lastSelectedAppointmentDBID = this.SelectedAppointment != null
                ? this.SelectedAppointment.AppointmentID
                : Guid.Empty;
            // The selected ID is saved before the clear because clearing may drop
            // SelectedAppointment. The clear also runs on error and cancel, so the list then stays
            // empty.
            this.ReportedAppointments.Clear();

            // promitnuti prijatych dat z uspesne serverove akce do kolekce
            if (e.Error == null &&
                e.Cancelled == false)
            {
                // A null result is a valid "nothing returned" case. It leaves the list empty and
                // only writes a debug log.
                Ixrazo.Control.Interface.MILAVIK.ReportedAppointment[] res = e.Result;
                if (res != null)
                {
                    foreach (Ixrazo.Control.Interface.MILAVIK.ReportedAppointment wireItem in res)
                    {
                        // Each wire item is wrapped with the UI dispatcher, the client services
                        // and the state brush factory, so the list binds to wrapper items and not
                        // to the raw server objects.
                        ReportedAppointmentInfoItem item =
                            new ReportedAppointmentInfoItem(
                                this.UIDispatcher,
                                wireItem,
                                this.clientServices,
                                raStateBrushFactory);
                        this.ReportedAppointments.Add(item);
                    }

                    // The selection is touched only when the list has items. With an empty result
                    // SelectedAppointment keeps whatever value it had after the clear.
                    if (this.ReportedAppointments.Count > 0)
                    {
                        // Guid.Empty marks "nothing was selected before".
                        if (lastSelectedAppointmentDBID != Guid.Empty)
                        {
                            // The match is by AppointmentID, not by reference, because every item
                            // was just recreated. Example: the selected item had ID X and the new
                            // list holds X at index 3, so index 3 becomes selected again.
                            ReportedAppointmentInfoItem lastSelectedAppointmentDBIDitem =
                                this.ReportedAppointments.Where(ra => ra.AppointmentID == lastSelectedAppointmentDBID).FirstOrDefault();
                            if (lastSelectedAppointmentDBIDitem != null)
                            {
                                this.SelectedAppointment = lastSelectedAppointmentDBIDitem;
                            }
                            else
                            {
                                // The previously selected appointment is gone, for example after a
                                // delete, so the selection falls back to the first item.
                                this.SelectedAppointment = this.ReportedAppointments[0];
                            }
                        }
                        else
                        {
                            // default
                            this.SelectedAppointment = this.ReportedAppointments[0];
                        }
                    }

                    // This finds the first appointment whose time, km or engine counter is already
                    // reported. Only this first match feeds the notice text, even when several
                    // match.
                    ReportedAppointmentInfoItem rai =
                        this.ReportedAppointments
                        .Where(ra =>
                            ra.TimeAlreadyReported ||
                            ra.KmAlreadyReported ||
                            ra.EngineCounterAlreadyReported)
                        .FirstOrDefault();

                    if (rai != null)
                    {
                        // we have record that was at least partially reported - time or km or engidne counter

                        DateTime lastUserNoticeDateDay =
                            this.clientServices.Server.CurrentUser.ReportedAppointmentUserNoticeDateGMT;

                        // Only the calendar day is compared, both in UTC. Example: the notice date
                        // was yesterday, so the message shows. If it already equals today, nothing
                        // is shown.
                        if (lastUserNoticeDateDay.Date < DateTime.Now.ToUniversalTime().Date)
                        {
                            // The stored notice date is updated without a completion handler here.
                            // The message below is shown whether or not that call succeeds.
                            this.clientServices.Server.UpdateReportedAppointmentUserNoticeDateGMTAsync();

                            // The message is formatted with the description of the matched
                            // appointment only.
                            this.clientGuiServices.MessageBoxPopUpInfo(
                                String.Format(
                                    Catalog.Msg_ReportedAppointmentPassed, rai.AppointmentDescription));
                        }
                    }
                }
                else
                {
                    // The list has already been cleared above, so the view now shows no
                    // appointments.
                    this.log.Debug("serverGetUserReportedAppointmentsCompleted - any reported appointment returned from server");
                }
            }
            else if (e.Cancelled)
            {
                // Cancel gets an info box; any other failure falls through to the error box below.
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerGetUserReportedAppointmentsCompletedCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerGetUserReportedAppointmentsCompletedError);
            }
        }

        #endregion // event serverGetUserReportedAppointmentsCompleted


        #region event serverGetReportedAppointment_ForCopy_Completed

        /// <summary>
        /// Reply to a request for one appointment that will seed a new one. On success it opens the
        /// edit dialog in "add" mode, filled with a copy of the appointment.
        /// </summary>
        private void serverGetReportedAppointment_ForCopy_Completed(object sender, GetReportedAppointmentCompletedEventArgs e)
        {
            // The dispatcher marshalling works as in the list handler: it re-posts to the UI
            // thread and returns.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, GetReportedAppointmentCompletedEventArgs>)serverGetReportedAppointment_ForCopy_Completed,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // Both this handler and the edit handler listen on GetReportedAppointmentCompleted.
            // Each detaches only its own weak handler, so the request path decides which one is
            // attached.
            this.ReportedAppointmensInProgress = false;
            this.clientServices.Server.GetReportedAppointmentCompleted -= serverGetReportedAppointment_ForCopy_CompletedWeakEventHandler.EventHandler;

            if (e.Error == null &&
                e.Cancelled == false)
            {
                Ixrazo.Control.Interface.MILAVIK.ReportedAppointment reportedAppointment = e.Result;
                if (reportedAppointment != null)
                {
                    // The dialog view model comes from the GUI services. Its close handler
                    // disposes it, so each use needs the instance returned here.
                    IEditReportedAppointmentViewModel addAppointmentVM = this.clientGuiServices.EditReportedAppointmentViewModel;

                    addAppointmentVM.ViewCaption = Catalog.Caption_AddNewReportedAppointment;
                    // The dialog gets the result of CreateDataCopy_NotAlreadyReported and not the
                    // received object. Saving it later goes through
                    // CreateNewReportedAppointmentAsync in addReportedAppointmentFinished.
                    addAppointmentVM.Appointment =
                        reportedAppointment.CreateDataCopy_NotAlreadyReported();

                    // This must be attached before Show so that closing the dialog reaches
                    // addReportedAppointmentFinished. That handler detaches it again.
                    addAppointmentVM.OnViewClosed += addReportedAppointmentFinishedWeakEvent.Event;

                    addAppointmentVM.View.Show();
                }
                else
                {
                    // A successful call with a null payload is logged as an error and reported to
                    // the user, and no dialog opens.
                    this.log.Error("serverGetReportedAppointment_ForCopy_Completed - null returned from server");
                    this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_CantReadReportedAppointmentForCopyFromServer);
                }
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerGetReportedAppointment_ForCopy_CompletedCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerGetReportedAppointment_ForCopy_CompletedError);
            }
        }

        #endregion // event serverGetReportedAppointment_ForCopy_Completed


        #region event serverGetReportedAppointment_ForEdit_Completed

        /// <summary>
        /// Reply to a request for one appointment to edit. On success it opens the same dialog type
        /// in "edit" mode with the received object, and closing it with OK sends an update.
        /// </summary>
        private void serverGetReportedAppointment_ForEdit_Completed(object sender, GetReportedAppointmentCompletedEventArgs e)
        {
            // It re-posts itself to the UI thread when called off it, like the other completion
            // handlers.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, GetReportedAppointmentCompletedEventArgs>)serverGetReportedAppointment_ForEdit_Completed,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // It clears the progress flag and detaches only the edit-path handler.
            this.ReportedAppointmensInProgress = false;
            this.clientServices.Server.GetReportedAppointmentCompleted -= serverGetReportedAppointment_ForEdit_CompletedWeakEventHandler.EventHandler;

            if (e.Error == null &&
                e.Cancelled == false)
            {
                Ixrazo.Control.Interface.MILAVIK.ReportedAppointment reportedAppointment = e.Result;
                if (reportedAppointment != null)
                {
                    IEditReportedAppointmentViewModel editAppointmentVM = this.clientGuiServices.EditReportedAppointmentViewModel;

                    editAppointmentVM.ViewCaption = Catalog.Caption_EditReportedAppointment;
                    // Unlike the copy path, the received object is given as is, so the update
                    // sends the edited instance back.
                    editAppointmentVM.Appointment = reportedAppointment;

                    // Closing the dialog routes to editReportedAppointmentFinished, which issues
                    // UpdateReportedAppointmentAsync on OK.
                    editAppointmentVM.OnViewClosed += editReportedAppointmentFinishedWeakEvent.Event;

                    editAppointmentVM.View.Show();
                }
                else
                {
                    // A null payload means no dialog is shown. The user gets the "can't read for
                    // edit" message.
                    this.log.Error("serverGetReportedAppointment_ForCopy_Completed - null returned from server");
                    this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_CantReadReportedAppointmentForEditFromServer);
                }
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerGetReportedAppointment_ForEdit_CompletedCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerGetReportedAppointment_ForEdit_CompletedError);
            }
        }

        #endregion // event serverGetReportedAppointment_ForEdit_Completed


        #region event serverCreateNewReportedAppointmentCompleted

        /// <summary>
        /// Completion of CreateNewReportedAppointmentAsync, started from
        /// addReportedAppointmentFinished. The list is refreshed whatever the outcome, and then a
        /// result message is shown.
        /// </summary>
        private void serverCreateNewReportedAppointmentCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The handler moves onto the UI thread before touching flags or the server client.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, AsyncCompletedEventArgs>)serverCreateNewReportedAppointmentCompleted,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // The flag goes false and then straight back to true, because the refresh below is
            // another reported-appointment request tracked by the same flag.
            this.ReportedAppointmensInProgress = false;
            this.clientServices.Server.CreateNewReportedAppointmentCompleted -= serverCreateNewReportedAppointmentCompletedWeakEventHandler.EventHandler;

            // refresh reported appointments collection
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted += serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;
            this.ReportedAppointmensInProgress = true;
            // The refresh also runs after an error or cancel, so the list matches the server state
            // in every case.
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserAsync();

            // and message
            if (e.Error == null &&
                e.Cancelled == false)
            {
                // The success, cancel and error messages are chosen from the create call's own
                // result, not from the refresh.
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerAddNewReportedAppointmentCompletedOK);
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerAddNewReportedAppointmentCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerAddNewReportedAppointmentError);
            }
        }

        #endregion // event serverCreateNewReportedAppointmentCompleted


        #region event serverUpdateReportedAppointmentCompleted

        /// <summary>
        /// Completion of UpdateReportedAppointmentAsync, started from
        /// editReportedAppointmentFinished. It follows the same refresh-then-message order as the
        /// create completion.
        /// </summary>
        private void serverUpdateReportedAppointmentCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // It re-posts to the UI dispatcher when called off the UI thread.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, AsyncCompletedEventArgs>)serverUpdateReportedAppointmentCompleted,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // It detaches the update handler and then re-raises the flag for the refresh request
            // below.
            this.ReportedAppointmensInProgress = false;
            this.clientServices.Server.UpdateReportedAppointmentCompleted -= serverUpdateReportedAppointmentCompletedWeakEventHandler.EventHandler;

            // refresh reported appointments collection
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted += serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;
            this.ReportedAppointmensInProgress = true;
            // The refresh reply goes to serverGetUserReportedAppointmentsCompleted, which keeps
            // the edited appointment selected by its ID.
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserAsync();

            // and message
            if (e.Error == null &&
                e.Cancelled == false)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateReportedAppointmentCompletedOK);
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateReportedAppointmentCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateReportedAppointmentError);
            }
        }

        #endregion // event serverUpdateReportedAppointmentCompleted


        #region event serverDeleteReportedAppointmentCompleted

        /// <summary>
        /// Completion of a delete. It refreshes the list and reports the outcome.
        /// </summary>
        private void serverDeleteReportedAppointmentCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // It marshals to the UI thread like the other completion handlers.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, AsyncCompletedEventArgs>)serverDeleteReportedAppointmentCompleted,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            this.LoadUsersConfigDataInProgress = false;
            this.clientServices.Server.DeleteReportedAppointmentCompleted -= serverDeleteReportedAppointmentCompletedWeakEventHandler.EventHandler;

            // refresh reported appointments collection
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted += serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;
            this.ReportedAppointmensInProgress = true;
            // After the refresh the deleted ID is no longer found, so the list handler selects the
            // first remaining item.
            this.clientServices.Server.GetAllReportedAppointmentsForCurrentUserAsync();

            // and message
            if (e.Error == null &&
                e.Cancelled == false)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerDeleteReportedAppointmentCompletedOK);
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerDeleteReportedAppointmentCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerDeleteReportedAppointmentError);
            }
        }

        #endregion // event serverDeleteReportedAppointmentCompleted


        #region event serverChangeNewsletterSettingsCompleted

        /// <summary>
        /// Completion of ChangeNewsletterSettingsAsync. It only clears
        /// EnvironmentSettingsInProgress, detaches itself and reports the outcome, and nothing is
        /// reloaded.
        /// </summary>
        private void serverChangeNewsletterSettingsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // It re-posts to the UI thread when needed.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, AsyncCompletedEventArgs>)serverChangeNewsletterSettingsCompleted,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // This flag is the one raised in editNewsletterSettingsFinished.
            this.EnvironmentSettingsInProgress = false;
            this.clientServices.Server.ChangeNewsletterSettingsCompleted -= serverChangeNewsletterSettingsCompletedWeakEventHandler.EventHandler;

            if (e.Error == null &&
                e.Cancelled == false)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerChangeNewsletterSettingsCompletedOK);
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerChangeNewsletterSettingsCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerChangeNewsletterSettingsError);
            }
        }

        #endregion // event serverChangeNewsletterSettingsCompleted


        #region event addReportedAppointmentFinished

        /// <summary>
        /// Close handler of the add dialog. With OK it sends the dialog's appointment to the server
        /// as a new record; with any other result nothing is sent.
        /// </summary>
        private void addReportedAppointmentFinished(IEditReportedAppointmentViewModel extAddAppointmentVM, MessageBoxResult extAddResult)
        {
            try
            {
                // Only MessageBoxResult.OK counts as confirm; Cancel or closing the window skips
                // the server call.
                if (extAddResult == MessageBoxResult.OK)
                {
                    // The completion handler is subscribed before the Async call so that the reply
                    // is always handled.
                    this.clientServices.Server.CreateNewReportedAppointmentCompleted += serverCreateNewReportedAppointmentCompletedWeakEventHandler.EventHandler;

                    this.ReportedAppointmensInProgress = true;
                    // The Appointment is read and handed to the call before the finally block
                    // disposes the view model.
                    this.clientServices.Server.CreateNewReportedAppointmentAsync(extAddAppointmentVM.Appointment);
                }
            }
            finally
            {
                // detach disposed addAppointmentVM
                extAddAppointmentVM.OnViewClosed -= addReportedAppointmentFinishedWeakEvent.Event;
                // The finally block makes the detach and dispose happen even when the subscription
                // or server call throws. It also happens on cancel, so the dialog view model never
                // stays attached.
                extAddAppointmentVM.Dispose();
            }
        }

        #endregion // event addReportedAppointmentFinished


        #region event editReportedAppointmentFinished

        /// <summary>
        /// Close handler of the edit dialog. With OK it sends the dialog's appointment as an
        /// update, and serverUpdateReportedAppointmentCompleted then refreshes the list.
        /// </summary>
        private void editReportedAppointmentFinished(IEditReportedAppointmentViewModel extEditAppointmentVM, MessageBoxResult extEditResult)
        {
            try
            {
                // Any result other than OK discards the edits.
                if (extEditResult == MessageBoxResult.OK)
                {
                    this.clientServices.Server.UpdateReportedAppointmentCompleted += serverUpdateReportedAppointmentCompletedWeakEventHandler.EventHandler;

                    this.ReportedAppointmensInProgress = true;
                    // The appointment is read from the view model before it is disposed in the
                    // finally block.
                    this.clientServices.Server.UpdateReportedAppointmentAsync(extEditAppointmentVM.Appointment);
                }
            }
            finally
            {
                // It detaches before disposing so the disposed view model keeps no reference back
                // to this one.
                extEditAppointmentVM.OnViewClosed -= editReportedAppointmentFinishedWeakEvent.Event;
                extEditAppointmentVM.Dispose();
            }
        }

        #endregion // event editReportedAppointmentFinished


        #region event editNewsletterSettingsFinished

        /// <summary>
        /// Close handler of the newsletter dialog. With OK it sends the active flag and email to
        /// the server, and in every case it detaches and disposes the dialog view model.
        /// </summary>
        private void editNewsletterSettingsFinished(INewsletterSettingsViewModel extNewsletterSettingsVM, MessageBoxResult extEditResult)
        {
            try
            {
                // Nothing is sent when the dialog was not confirmed.
                if (extEditResult == MessageBoxResult.OK)
                {
                    this.clientServices.Server.ChangeNewsletterSettingsCompleted += serverChangeNewsletterSettingsCompletedWeakEventHandler.EventHandler;

                    this.EnvironmentSettingsInProgress = true;
                    // Both values are read from the view model before it is disposed.
                    this.clientServices.Server.ChangeNewsletterSettingsAsync(extNewsletterSettingsVM.NewsletterActive, extNewsletterSettingsVM.NewsletterEmail);
                }
            }
            finally
            {
                extNewsletterSettingsVM.OnViewClosed -= editNewsletterSettingsFinishedWeakEvent.Event;
                // Dispose runs in finally, so it also happens when subscribing or sending throws.
                extNewsletterSettingsVM.Dispose();
            }
        }

        #endregion // event editNewsletterSettingsFinished


        #region event editDeviceEngineCounterCalibration_4ECInputsFinished

        /// <summary>
        /// Close handler of the calibration dialog with four inputs. With OK it sends the device ID
        /// and the calibrations of engine counters 2 to 5, four values in all.
        /// </summary>
        private void editDeviceEngineCounterCalibration_4ECInputsFinished(IEditDeviceEngineCounterCalibration_4ECInputsViewModel extEngineCounterCalibrationVM, MessageBoxResult extEditResult)
        {
            try
            {
                // Only a confirmed dialog starts the server update.
                if (extEditResult == MessageBoxResult.OK)
                {
                    this.clientServices.Server.UpdateDeviceEngineCounterCalibration_4ECInputsCompleted += serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedWeakEventHandler.EventHandler;

                    // DeviceConfigInProgress is raised here and cleared in
                    // serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted.
                    this.DeviceConfigInProgress = true;
                    this.clientServices.Server.UpdateDeviceEngineCounterCalibration_4ECInputsAsync(
                        extEngineCounterCalibrationVM.DeviceID,
                        extEngineCounterCalibrationVM.EngineCounter2Calibration, extEngineCounterCalibrationVM.EngineCounter3Calibration,
                        extEngineCounterCalibrationVM.EngineCounter4Calibration, extEngineCounterCalibrationVM.EngineCounter5Calibration);
                }
            }
            finally
            {
                // It detaches and disposes on every path, including Cancel.
                extEngineCounterCalibrationVM.OnViewClosed -= editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent.Event;
                extEngineCounterCalibrationVM.Dispose();
            }
        }

        #endregion // event editDeviceEngineCounterCalibration_4ECInputsFinished


        #region event editDeviceEngineCounterCalibration_5ECInputsFinished

        /// <summary>
        /// Close handler of the calibration dialog with five inputs. It is the same flow as the
        /// four-input one but sends counters 2 to 6, five values in all, to the matching server
        /// method.
        /// </summary>
        private void editDeviceEngineCounterCalibration_5ECInputsFinished(IEditDeviceEngineCounterCalibration_5ECInputsViewModel extEngineCounterCalibrationVM, MessageBoxResult extEditResult)
        {
            try
            {
                // Only a confirmed dialog starts the server update.
                if (extEditResult == MessageBoxResult.OK)
                {
                    this.clientServices.Server.UpdateDeviceEngineCounterCalibration_5ECInputsCompleted += serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedWeakEventHandler.EventHandler;

                    // This is the flag that
                    // serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted clears.
                    this.DeviceConfigInProgress = true;
                    this.clientServices.Server.UpdateDeviceEngineCounterCalibration_5ECInputsAsync(
                        extEngineCounterCalibrationVM.DeviceID,
                        extEngineCounterCalibrationVM.EngineCounter2Calibration, extEngineCounterCalibrationVM.EngineCounter3Calibration,
                        extEngineCounterCalibrationVM.EngineCounter4Calibration, extEngineCounterCalibrationVM.EngineCounter5Calibration,
                        extEngineCounterCalibrationVM.EngineCounter6Calibration);
                }
            }
            finally
            {
                // It detaches before disposing, whatever the dialog result was.
                extEngineCounterCalibrationVM.OnViewClosed -= editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent.Event;
                extEngineCounterCalibrationVM.Dispose();
            }
        }

        #endregion // event editDeviceEngineCounterCalibration_5ECInputsFinished


        #region event serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted

        /// <summary>
        /// Completion of the four-input calibration update. On success it reloads the rides book
        /// when the updated device is the one shown there, then confirms.
        /// </summary>
        private void serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // It marshals to the UI thread like the other completion handlers.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, AsyncCompletedEventArgs>)serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // It clears the device-config flag and detaches itself, so the handler runs once per
            // request.
            this.DeviceConfigInProgress = false;
            this.clientServices.Server.UpdateDeviceEngineCounterCalibration_4ECInputsCompleted -= serverUpdateDeviceEngineCounterCalibration_4ECInputsCompletedWeakEventHandler.EventHandler;

            if (e.Error == null &&
                e.Cancelled == false)
            {
                // The reload happens only when UserState carries a Guid. Without one, only the
                // confirmation message is shown.
                if (e.UserState is Guid)
                {
                    // if currently selected device is the one updated -> refresh iew
                    IRidesBookControlViewModel rbvm = this.clientGuiServices.RidesBookControlViewModel;
                    // Example: the rides book shows device A and UserState holds A's ID, so its
                    // data is reloaded. For any other device, or no selection, nothing is
                    // reloaded.
                    if (rbvm.SelectedDevice != null && rbvm.SelectedDevice.ID == (Guid)e.UserState)
                    {
                        rbvm.ReloadRidesBoookData();
                    }
                }

                // notice about commited calibration change
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationCompletedOK);
            }
            else if (e.Cancelled)
            {
                // A cancelled update only shows an info box, and the rides book is not reloaded.
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationCanceled);
            }
            else
            {
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationError);
            }
        }

        #endregion // event serverUpdateDeviceEngineCounterCalibration_4ECInputsCompleted


        #region event serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted

        /// <summary>
        /// Completion of the five-input calibration update. It does the same as the four-input
        /// completion, with the same messages and the same rides-book reload rule.
        /// </summary>
        private void serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // It re-posts to the UI dispatcher when called off the UI thread.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, AsyncCompletedEventArgs>)serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted,
                        sender, e);
                }
                catch
                {
                }
                return;
            }

            // It clears the device-config flag and detaches only the five-input handler.
            this.DeviceConfigInProgress = false;
            this.clientServices.Server.UpdateDeviceEngineCounterCalibration_5ECInputsCompleted -= serverUpdateDeviceEngineCounterCalibration_5ECInputsCompletedWeakEventHandler.EventHandler;

            if (e.Error == null &&
                e.Cancelled == false)
            {
                // The device match again depends on UserState being a Guid.
                if (e.UserState is Guid)
                {
                    // if currently selected device is the one updated -> refresh iew
                    IRidesBookControlViewModel rbvm = this.clientGuiServices.RidesBookControlViewModel;
                    // The reload is limited to the device currently selected in the rides book, so
                    // other devices' views are left untouched.
                    if (rbvm.SelectedDevice != null && rbvm.SelectedDevice.ID == (Guid)e.UserState)
                    {
                        rbvm.ReloadRidesBoookData();
                    }
                }

                // notice about commited calibration change
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationCompletedOK);
            }
            else if (e.Cancelled)
            {
                this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationCanceled);
            }
            else
            {
                // A failed update shows the shared calibration error message, the same one the
                // four-input completion uses.
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDeviceEngineCounterCalibrationError);
            }
        }

        #endregion // event serverUpdateDeviceEngineCounterCalibration_5ECInputsCompleted
    }
}
