/*
 * Runs the completion steps for fuel accounting receipts, monthly fuel tank rests, the rides book
 * column settings, the option to hide null rides, the ride-detail KML export and setting the
 * reason for rides. Most actions follow two steps: a dialog-result handler sets a busy flag,
 * attaches a completion handler to a server event and starts the async call, and then the
 * completion handler finishes the work. Each completion handler first moves itself onto the UI
 * thread, then clears its busy flag, then reloads data or shows a message, and detaches itself
 * from the server event in a finally block. Attaching before the call and detaching after
 * completion means each request is handled once. The handlers share the busy flags, the Selected*
 * items, the receipt and tank-rest collections and lastGoogleMapKmlDataUrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Autofac;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, IViewModel<IRidesBookView>, IGeneralViewModel, AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        #region DeleteRidesBookDeviceAccountingReceipt

        /// <summary>
        /// Called with the result of the delete-confirmation box. Only Yes starts the delete, and
        /// it uses the ID of SelectedAccountingReceipt at the moment of confirmation, so the
        /// selection must still be set when the box closes.
        /// </summary>
        private void DeleteFuelAccountingReceiptFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                AccountingReceiptsIsBusy = true;
                AccountingReceiptsBusyMessage = Resources.Catalog.BusyIndicator_ProcessingAccountingReceipt;

                // The handler is attached before the async call starts, so the completion cannot
                // arrive before anyone is listening. It is detached again in the completion
                // handler.
                clientServices.Server.DeleteRidesBookDeviceAccountingReceiptCompleted += deleteRidesBookDeviceAccountingReceiptCompleted;
                clientServices.Server.DeleteRidesBookDeviceAccountingReceiptAsync(SelectedAccountingReceipt.ID);
            }
        }

        /// <summary>
        /// Completion of the receipt delete. A successful delete reloads the whole rides book
        /// rather than removing the row locally. Because of that, the receipt list and the
        /// selection are rebuilt from server data.
        /// </summary>
        private void deleteRidesBookDeviceAccountingReceiptCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Server completions may arrive off the UI thread. The handler re-queues itself on the
            // dispatcher with the same arguments and returns. The finally block below is not
            // reached on this pass, so the handler is only detached on the UI-thread pass.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(deleteRidesBookDeviceAccountingReceiptCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                // The busy flag is cleared before the result is checked, so the indicator goes
                // away on success, on cancel and on error alike.
                AccountingReceiptsIsBusy = false;

                if (e.Error == null) // there was no eception.
                {
                    if (!e.Cancelled)
                    {
                        ReloadRidesBoookData();
                    }
                    else // report that operation was cancelled
                    {
                        log.Debug("DeleteRidesBookDeviceAccountingReceiptAsync() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteRidesBookDeviceAccountingReceiptCanceled);
                    }
                }
                else // there was some exception
                {
                    log.Error("DeleteRidesBookDeviceAccountingReceiptAsync() ERROR returned", e.Error);

                    #region report error

                    // Only a FaultException, which is a fault sent back by the service, has its
                    // message shown to the user. Any other error shows the generic
                    // communication-error text, and its details go only to the log line above.
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerDeleteRidesBookDeviceAccountingReceiptError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                    #endregion
                }
            }
            finally
            {
                // The handler is detached in finally so that it is removed even if the reload or a
                // popup throws. Without this, the next delete would run this handler twice.
                clientServices.Server.DeleteRidesBookDeviceAccountingReceiptCompleted -= deleteRidesBookDeviceAccountingReceiptCompleted;
            }
        }

        #endregion

        #region AddRidesBookDeviceMonthlyFuelTankRest

        /// <summary>
        /// Called when the new-tank-rest dialog closes. Only OK sends the edited FuelTankRest to
        /// the server. Any other result just logs that the edit was cancelled.
        /// </summary>
        private void EditNewMonthlyFuelTankRestFinished(IEditDeviceMonthlyFuelTankRestViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    MonthlyFuelTankRestsIsBusy = true;
                    MonthlyFuelTankRestsBusyMessage = Resources.Catalog.BusyIndicator_ProcessingMonthlyFuelTankRest;

                    clientServices.Server.AddRidesBookDeviceMonthlyFuelTankRestCompleted += addRidesBookDeviceMonthlyFuelTankRestCompleted;
                    // extVM.FuelTankRest is read here, before the finally block disposes the
                    // dialog view model.
                    clientServices.Server.AddRidesBookDeviceMonthlyFuelTankRestAsync(extVM.FuelTankRest);

                }
                else
                {
                    log.Debug("EditNewMonthlyFuelTankRestFinished() - edit device fuel accounting receipt canceled");
                }
            }
            finally
            {
                // Runs on OK and on cancel alike, so the dialog is always detached and disposed
                // once it has closed. The handler that is removed must be the same one that was
                // attached when the dialog was opened.
                extVM.OnViewClosed -= EditNewMonthlyFuelTankRestFinished;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of adding a tank rest. It follows the same dispatcher, busy-flag and reload
        /// pattern as the other completion handlers, but it uses the tank-rest busy flag and
        /// messages.
        /// </summary>
        private void addRidesBookDeviceMonthlyFuelTankRestCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(addRidesBookDeviceMonthlyFuelTankRestCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                // This clears only the tank-rest busy flag. The receipt and toolbar busy
                // indicators are not affected.
                MonthlyFuelTankRestsIsBusy = false;

                if (e.Error == null) // there was no eception.
                {
                    if (!e.Cancelled)
                    {
                        ReloadRidesBoookData();
                    }
                    else // report that operation was cancelled
                    {
                        log.Debug("addRidesBookDeviceMonthlyFuelTankRestCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddRidesBookDeviceMonthlyFuelTankRestCanceled);
                    }
                }
                else // there was some exception
                {
                    log.Error("addRidesBookDeviceMonthlyFuelTankRestCompleted() ERROR returned", e.Error);

                    #region report error

                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerAddRidesBookDeviceMonthlyFuelTankRestError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                    #endregion
                }
            }
            finally
            {
                // Detached here so that the next add, which attaches again, gets exactly one
                // callback.
                clientServices.Server.AddRidesBookDeviceMonthlyFuelTankRestCompleted -= addRidesBookDeviceMonthlyFuelTankRestCompleted;
            }
        }

        #endregion

        #region UpdateRidesBookDeviceMonthlyFuelTankRest

        /// <summary>
        /// Same flow as adding a tank rest, but it calls the update service. The dialog is detached
        /// and disposed whatever the result.
        /// </summary>
        private void EditExistingMonthlyFuelTankRestFinished(IEditDeviceMonthlyFuelTankRestViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    MonthlyFuelTankRestsIsBusy = true;
                    MonthlyFuelTankRestsBusyMessage = Resources.Catalog.BusyIndicator_ProcessingMonthlyFuelTankRest;

                    clientServices.Server.UpdateRidesBookDeviceMonthlyFuelTankRestCompleted += updateRidesBookDeviceMonthlyFuelTankRestCompleted;
                    // The edited object is sent as it stands, and the list is only refreshed after
                    // the server confirms, through the reload in the completion handler.
                    clientServices.Server.UpdateRidesBookDeviceMonthlyFuelTankRestAsync(extVM.FuelTankRest);

                }
                else
                {
                    log.Debug("EditExistingMonthlyFuelTankRestFinished() - edit device fuel accounting receipt canceled");
                }
            }
            finally
            {
                extVM.OnViewClosed -= EditExistingMonthlyFuelTankRestFinished;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of the tank-rest update. A success reloads the rides book. A cancel shows an
        /// info box, and an error shows an error box.
        /// </summary>
        private void updateRidesBookDeviceMonthlyFuelTankRestCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(updateRidesBookDeviceMonthlyFuelTankRestCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                MonthlyFuelTankRestsIsBusy = false;

                if (e.Error == null) // there was no eception.
                {
                    if (!e.Cancelled)
                    {
                        ReloadRidesBoookData();
                    }
                    else // report that operation was cancelled
                    {
                        log.Debug("updateRidesBookDeviceMonthlyFuelTankRestCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateRidesBookDeviceMonthlyFuelTankRestCanceled);
                    }
                }
                else // there was some exception
                {
                    log.Error("updateRidesBookDeviceMonthlyFuelTankRestCompleted() ERROR returned", e.Error);

                    #region report error

                    // A server fault shows its own message. Anything else shows the generic
                    // communication-error text.
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerUpdateRidesBookDeviceMonthlyFuelTankRestError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                    #endregion
                }
            }
            finally
            {
                clientServices.Server.UpdateRidesBookDeviceMonthlyFuelTankRestCompleted -= updateRidesBookDeviceMonthlyFuelTankRestCompleted;
            }

        }

        #endregion

        #region DeleteRidesBookDeviceMonthlyFuelTankRest

        /// <summary>
        /// Only Yes deletes. The ID is taken from SelectedMonthlyFuelTankRest at the moment of
        /// confirmation.
        /// </summary>
        private void DeleteMonthlyFuelTankRestFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                MonthlyFuelTankRestsIsBusy = true;
                MonthlyFuelTankRestsBusyMessage = Resources.Catalog.BusyIndicator_ProcessingMonthlyFuelTankRest;

                clientServices.Server.DeleteRidesBookDeviceMonthlyFuelTankRestCompleted += deleteMonthlyFuelTankRestCompleted;
                clientServices.Server.DeleteRidesBookDeviceMonthlyFuelTankRestAsync(SelectedMonthlyFuelTankRest.ID);
            }
        }

        /// <summary>
        /// Completion of the tank-rest delete. It is structured like the receipt delete handler but
        /// uses the tank-rest busy flag and messages.
        /// </summary>
        private void deleteMonthlyFuelTankRestCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(deleteMonthlyFuelTankRestCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                MonthlyFuelTankRestsIsBusy = false;

                if (e.Error == null) // there was no eception.
                {
                    if (!e.Cancelled)
                    {
                        // Reloading replaces the deleted entry's row with fresh server data,
                        // instead of removing the item locally.
                        ReloadRidesBoookData();
                    }
                    else // report that operation was cancelled
                    {
                        log.Debug("DeleteRidesBookDeviceMonthlyFuelTankRestAsync() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteRidesBookDeviceMonthlyFuelTankRestCanceled);
                    }
                }
                else // there was some exception
                {
                    log.Error("DeleteRidesBookDeviceMonthlyFuelTankRestAsync() ERROR returned", e.Error);

                    #region report error

                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerDeleteRidesBookDeviceMonthlyFuelTankRestError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                    #endregion
                }
            }
            finally
            {
                clientServices.Server.DeleteRidesBookDeviceMonthlyFuelTankRestCompleted -= deleteMonthlyFuelTankRestCompleted;
            }

        }
        #endregion

        /// <summary>
        /// Reacts to a change of the logged-in user. A non-null user gets GUISettings built from
        /// their stored settings, and then the rides book is shown. A null user gets empty settings
        /// and an error log entry, and no data is loaded.
        /// </summary>
        private void CurrentUserChanged(WebUser extWebUser)
        {
            if (extWebUser != null)
            {
                GUISettings = guiSettingsInfoServices.Create(uiDispatcher, extWebUser.GUISettings);
                ShowRidesBookData();
            }
            else
            {
                GUISettings = guiSettingsInfoServices.CreateEmpty(uiDispatcher);
                log.Error("extWebUser is null");
            }
        }

        #region change columns settings

        /// <summary>
        /// Called when the column-settings dialog closes. On OK it copies the dialog's settings
        /// into GUISettings. It then passes both GUISettings and the current web user's settings
        /// object to UpdateGUISettings, and sends that same user object to the server.
        /// </summary>
        private void EditRidesBookColumnsSettingsFinished(IEditRidesBookColumnsSettingsViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    IsBusy = true;
                    BusyMessage = Resources.Catalog.BusyIndicator_UpdatingWebUserGUISettings;

                    // This is a reference to the current user's settings object, not a fresh one.
                    // Whatever UpdateGUISettings changes in it is what
                    // UpdateWEBUserGUISettingsAsync sends.
                    var webGUISettings = clientServices.Server.CurrentUser.GUISettings;

                    guiSettingsInfoServices.Copy(extVM.GuiSettings, GUISettings);
                    guiSettingsInfoServices.UpdateGUISettings(GUISettings, webGUISettings);

                    // The weak-event wrapper's EventHandler is used for both attaching and
                    // detaching, so both must go through the same wrapper instance.
                    clientServices.Server.UpdateWEBUserGUISettingsCompleted += updateWEBUserGUISettingsCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.UpdateWEBUserGUISettingsAsync(webGUISettings);
                }
                else
                {
                    log.Debug("EditRidesBookColumnsSettingsFinished() - edit device mileage canceled canceled");
                }
            }
            finally
            {
                // The dialog is detached through the weak-event wrapper and disposed on every
                // path, whether OK or cancel.
                extVM.OnViewClosed -= editRidesBookColumnsSettingsFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of saving the column settings. On success nothing needs to change, because
        /// GUISettings were already updated before the call. Only a cancel or an error produces a
        /// message.
        /// </summary>
        private void UpdateWEBUserGUISettingsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(UpdateWEBUserGUISettingsCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                // This is the general IsBusy flag, set when the save started.
                IsBusy = false;

                if (e.Error == null) // there was no eception.
                {
                    if (e.Cancelled) // report that operation was cancelled
                    {
                        log.Debug("UpdateWEBUserGUISettingsCompleted() canceled");

                        #region report error
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_UpdateWEBUserGUISettingsCanceled);
                        #endregion
                    }
                }
                else // there was some exception
                {
                    log.Error("UpdateWEBUserGUISettingsCompleted() ERROR returned", e.Error);

                    #region report error

                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_UpdateWEBUserGUISettingsError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                    #endregion
                }
            }
            finally
            {
                // The weak handler is removed from UpdateWEBUserGUISettingsCompleted. The handler
                // below also listens on this event, so any completion reaches every handler
                // attached to it at that moment.
                clientServices.Server.UpdateWEBUserGUISettingsCompleted -= updateWEBUserGUISettingsCompletedWeakEventHandler.EventHandler;
            }
        }

        #endregion

        #region UpdateDontShowNullRidesSettings

        /// <summary>
        /// Completion of saving the option that hides null rides. This save goes through the same
        /// UpdateWEBUserGUISettingsCompleted event as the column settings. Cancels and errors are
        /// only logged and are never shown to the user.
        /// </summary>
        private void ServerUpdateDontShowNullRidesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(ServerUpdateDontShowNullRidesCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            try
            {
                // This clears only the toolbar busy flag, not IsBusy.
                RidesBookToolbarBusy = false;

                if (e.Error == null) // there was no eception.
                {
                    if (e.Cancelled) // report that operation was cancelled
                    {
                        log.Debug("ServerUpdateDontShowNullRidesCompleted() canceled");
                    }
                }
                else // there was some exception
                {
                    log.Error("ServerUpdateDontShowNullRidesCompleted() ERROR returned", e.Error);
                }
            }
            finally
            {
                // The handler is detached through its own weak-event wrapper, which is separate
                // from the one used for column settings.
                clientServices.Server.UpdateWEBUserGUISettingsCompleted -= serverUpdateDontShowNullRidesCompletedWeakEvent.EventHandler;
            }
        }

        #endregion

        #region PrepareRidesBookRideDetailDataOnExternalWEBasKML

        /// <summary>
        /// Answer to the question about opening the map. It opens a new browser window only on Yes
        /// and only when a KML URL has been stored. The URL is appended, as received from the
        /// server, to the map query address.
        /// </summary>
        private void onOpenGoogleMapConfirmation(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes && lastGoogleMapKmlDataUrl != null)
            {
                clientServices.ExternalWebBrowser.OpenURI(new Uri("http://maps.google.com/maps?q=" + lastGoogleMapKmlDataUrl), "_blank");
            }
        }

        /// <summary>
        /// Completion of preparing the ride detail as KML on an external site. On success the
        /// returned URL is stored in lastGoogleMapKmlDataUrl and the user is asked, with No as the
        /// default, whether to open it.
        /// </summary>
        private void serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted(object sender, PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs>(serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                RidesBookToolbarBusy = false;
                // The busy message is reset together with the flag, so an old message does not
                // show the next time the toolbar becomes busy.
                RidesBookToolbarBusyMessage = string.Empty;

                if (e.Error == null) // there was no eception.
                {
                    if (e.Cancelled) // report that operation was cancelled
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_PrepareRidesBookRideDetailDataOnExternalWEBasKMLCanceled);
                    }
                    else // all went ok
                    {
                        // The URL is stored before the question is shown, because
                        // onOpenGoogleMapConfirmation reads this field when the user answers.
                        lastGoogleMapKmlDataUrl = e.Result;

                        clientGuiServices.MessageBoxPopUpQuestion(Resources.Catalog.Msg_OpenGoogleMapConfirmation, MessageBoxResult.No, onOpenGoogleMapConfirmation);
                    }
                }
                else // there was some exception
                {
                    // Unlike the other handlers, this one shows the raw error message in an info
                    // box for any error type and does not log it.
                    clientGuiServices.MessageBoxPopUpInfo(string.Format(Resources.Catalog.Msg_PrepareRidesBookRideDetailDataOnExternalWEBasKMLError, e.Error.Message));
                }
            }
            finally
            {
                clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted -= serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent.EventHandler;
            }
        }

        #endregion

        #region ReadRidesBookDeviceAccountingReceiptsAsync

        /// <summary>
        /// Completion of reading the accounting receipts. On success it replaces the whole
        /// collection with the server's items, selects the first one and then runs
        /// ProcessFuelAccountingReceipts.
        /// </summary>
        private void readRidesBookDeviceAccountingReceiptsCompleted(object sender, ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs>(readRidesBookDeviceAccountingReceiptsCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                // The inner try logs any exception thrown while filling the list and then rethrows
                // it. The outer finally still detaches the handler.
                try
                {
                    AccountingReceiptsIsBusy = false;

                    if (e.Error == null) // there was no eception.
                    {
                        if (!e.Cancelled)
                        {
                            // The collection is cleared even if the result is null, so a null
                            // result leaves the list empty instead of stale.
                            AccountingReceipts.Clear();

                            if (e.Result != null)
                            {
                                foreach (RidesBookDeviceAccountingReceipt item in e.Result)
                                {
                                    AccountingReceipts.Add(item);
                                }

                                // The first item is selected only when the result has at least one
                                // item. With an empty result, the previous
                                // SelectedAccountingReceipt is left as it was.
                                if (AccountingReceipts.Count > 0)
                                {
                                    SelectedAccountingReceipt = AccountingReceipts[0];
                                }
                            }

                            // This runs after the collection is rebuilt, including when it ended
                            // up empty, so processing always sees the new contents.
                            ProcessFuelAccountingReceipts();
                        }
                        else // report that operation was cancelled
                        {
                            log.Debug("readRidesBookDeviceAccountingReceiptsCompleted() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ReadDeviceAccountingReceiptsCanceled);
                        }
                    }
                    else // there was some exception
                    {
                        log.Error("readRidesBookDeviceAccountingReceiptsCompleted() ERROR returned", e.Error);

                        #region report error
                        clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ReadDeviceAccountingReceiptsError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    log.Error("readRidesBookDeviceAccountingReceiptsCompleted EXCEPTION", ex);
                    throw ex;
                }
            }
            finally
            {
                clientServices.Server.ReadRidesBookDeviceAccountingReceiptsCompleted -= readRidesBookDeviceAccountingReceiptsCompletedWeakEventHandler.EventHandler;
            }
        }

        #endregion

        #region readRidesBookDeviceMonthlyFuelTankRestsCompleted

        /// <summary>
        /// Completion of reading the monthly tank rests. It mirrors the receipt reader, clearing
        /// the list, adding every returned item and selecting the first, but it has no processing
        /// step afterwards.
        /// </summary>
        private void readRidesBookDeviceMonthlyFuelTankRestsCompleted(object sender, ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs>(readRidesBookDeviceMonthlyFuelTankRestsCompleted), sender, e);
                }
                catch { }
                return;
            }

            try
            {
                try
                {
                    MonthlyFuelTankRestsIsBusy = false;

                    if (e.Error == null) // there was no eception.
                    {
                        if (!e.Cancelled)
                        {
                            // The list is cleared before the null check, so a null result empties
                            // the list.
                            MonthlyFuelTankRests.Clear();

                            if (e.Result != null)
                            {
                                foreach (RidesBookDeviceMonthlyFuelTankRest item in e.Result)
                                {
                                    MonthlyFuelTankRests.Add(item);
                                }

                                // With no items, SelectedMonthlyFuelTankRest is left unchanged.
                                if (MonthlyFuelTankRests.Count > 0)
                                {
                                    SelectedMonthlyFuelTankRest = MonthlyFuelTankRests[0];
                                }

                            }
                        }
                        else // report that operation was cancelled
                        {
                            log.Debug("readRidesBookDeviceMonthlyFuelTankRestsCompleted() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ReadDeviceMonthlyFuelTankRestsCanceled);
                        }
                    }
                    else // there was some exception
                    {
                        log.Error("readRidesBookDeviceMonthlyFuelTankRestsCompleted() ERROR returned", e.Error);

                        #region report error
                        clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ReadDeviceMonthlyFuelTankRestsError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    log.Error("readRidesBookDeviceMonthlyFuelTankRestsCompleted EXCEPTION", ex);
                    throw ex;
                }
            }
            finally
            {
                // The handler is detached even when the inner catch rethrows.
                clientServices.Server.ReadRidesBookDeviceMonthlyFuelTankRestsCompleted -= readRidesBookDeviceMonthlyFuelTankRestsCompletedWeakEventHandler.EventHandler;
            }
        }
        #endregion

        #region selectRideReasonFinished

        /// <summary>
        /// Called when the reason-selection dialog closes. On OK it sends the chosen reason for
        /// every ride in MultipleSelectedRides of the selected device in one server call. Other
        /// results do nothing.
        /// </summary>
        private void selectRideReasonFinished(ISelectRideReasonViewModel extVM, MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.OK)
            {
                // Attached before the call starts, so the completion cannot be missed.
                clientServices.Server.SetRidesReasonCompleted += setRidesReasonCompletedWeakEventHandler.EventHandler;

                // The list is sized to the number of selected rides. For example, three selected
                // rides give an array of three ride IDs.
                List<Guid> list = new List<Guid>(MultipleSelectedRides.Count);

                foreach (var item in MultipleSelectedRides)
                    list.Add(item.RideID);

                IsBusy = true;
                // IsBusy is set just before the request starts, once the ID list has been built.
                clientServices.Server.SetRidesReasonAsync(SelectedDevice.ID, list.ToArray(), extVM.SelectedReason);
            }
        }

        #endregion
    }
}
