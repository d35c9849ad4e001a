/*
 * Handles what happens after three kinds of dialog close on the rides book view model: data
 * export, manual mileage readings and fuel accounting receipts. When a dialog closes with OK, the
 * matching handler sets a busy flag, subscribes a completion handler on clientServices.Server and
 * starts the async server call. The completion handler clears the busy flag, reports cancellation
 * or errors through clientGuiServices, and unsubscribes itself in a finally block. Exports run in
 * two stages: the server export yields a file name, which is then downloaded into the stream
 * picked in the settings dialog, and that stream is closed. Mileage and receipt completions first
 * move onto the UI thread through UIDispatcher, then refresh the mileage list or the rides book
 * data.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SilverlightMap;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, IViewModel<IRidesBookView>, IGeneralViewModel, AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        #region show ride book export settings dialog

        /// <summary>
        /// Called when the export settings dialog closes. The export flags are tested in order and
        /// the first one set wins, so if ExportRides and ExportDays were both true only rides would
        /// be exported. In each branch the completion event is subscribed before the async call, so
        /// the handler is already attached when the result arrives.
        /// </summary>
        private void RidesBookExportSettingsFinished(IRidesBookExportSettingsViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                // Any other dialog result starts nothing, and the finally block below still
                // detaches this method from the dialog.
                if (extResult == MessageBoxResult.OK)
                {
                    // Without a destination stream there is nowhere to write the result, so no
                    // export is started.
                    if (extVM.ExportedDataFileStream != null)
                    {
                        // IsBusy stays set until processExportedDataFinished clears it, or until
                        // the else branch below clears it when no export kind was chosen.
                        IsBusy = true;
                        BusyMessage = Catalog.BusyIndicator_ExportingRidesBookData;

                        if (extVM.ExportRides)
                        {
                            clientServices.Server.ExportRidesCompleted += exportRidesFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportRidesAsync(extVM.ExportFormat, SelectedDevice.ID, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportDays)
                        {
                            clientServices.Server.ExportDaysCompleted += exportDaysFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportDaysAsync(extVM.ExportFormat, SelectedDevice.ID, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportMonths)
                        {
                            clientServices.Server.ExportMonthsCompleted += exportMonthsFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportMonthsAsync(extVM.ExportFormat, SelectedDevice.ID, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportEngineCounter2)
                        {
                            clientServices.Server.ExportEngineCounterCompleted += exportEngineCounterFinishedWeakEventHandler.EventHandler;
                            // All five engine counter branches share one server call and one
                            // completion handler. Only the literal counter number differs, from 2
                            // to 6.
                            clientServices.Server.ExportEngineCounterAsync(extVM.ExportFormat, SelectedDevice.ID, 2, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportEngineCounter3)
                        {
                            clientServices.Server.ExportEngineCounterCompleted += exportEngineCounterFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportEngineCounterAsync(extVM.ExportFormat, SelectedDevice.ID, 3, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportEngineCounter4)
                        {
                            clientServices.Server.ExportEngineCounterCompleted += exportEngineCounterFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportEngineCounterAsync(extVM.ExportFormat, SelectedDevice.ID, 4, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportEngineCounter5)
                        {
                            clientServices.Server.ExportEngineCounterCompleted += exportEngineCounterFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportEngineCounterAsync(extVM.ExportFormat, SelectedDevice.ID, 5, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportEngineCounter6)
                        {
                            clientServices.Server.ExportEngineCounterCompleted += exportEngineCounterFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportEngineCounterAsync(extVM.ExportFormat, SelectedDevice.ID, 6, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else if (extVM.ExportRidesThroughState)
                        {
                            clientServices.Server.ExportRidesThroughStateCompleted += exportRidesThroughStateFinishedWeakEventHandler.EventHandler;
                            clientServices.Server.ExportRidesThroughStateAsync(extVM.ExportFormat, SelectedDevice.ID, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                        }
                        else
                        {
                            // No export kind was selected, so the busy state set above is undone
                            // before the user is told nothing was chosen.
                            IsBusy = false;
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_NoDataForExportSelected);
                        }
                    }
                }
            }
            finally
            {
                // Runs on every path, including a non-OK result, so the dialog's close event no
                // longer reaches this method.
                extVM.OnViewClosed -= ridesBookExportSettingsFinishedWeakEvent.Event;
            }
        }

        /// <summary>
        /// Shared second stage for every export completion. extAdditionalData carries the chosen
        /// format and the destination stream. extFileName is the server-side file name, and it is
        /// null unless the export succeeded. DownloadExportedExcelFileFinished later takes the
        /// destination stream from its own e.UserState and writes the file into it.
        /// </summary>
        private void processExportedDataFinished(Exception extException, bool extCancelled, Tuple<ExportFormat, Stream> extAdditionalData, string extFileName)
        {
            // Cleared first on every outcome. On success the download progress properties take
            // over as the visible indicator.
            IsBusy = false;

            if (extException == null)
            {
                if (!extCancelled)
                {
                    //download file
                    DownloadingDataInProgress = true;
                    // Progress starts at zero, and DownloadExportedExcelFileProgress updates it as
                    // data arrives.
                    DownloadingDataProgressPercentage = 0;
                    DownloadProgressMessage = Catalog.BusyIndicator_DownloadingData;
                    clientServices.Server.DownloadExportedFileAsync(extAdditionalData.Item1, extFileName, DownloadExportedExcelFileFinished, DownloadExportedExcelFileProgress, extAdditionalData.Item2);
                }
                else
                {
                    // The export was cancelled, so no download follows. For that reason the
                    // destination stream is closed here and not in the download handler.
                    log.Debug("ExportData() canceled");
                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ExportDataCanceled);

                    //close stream
                    extAdditionalData.Item2.Close();
                }
            }
            else
            {
                // The export failed. The exception message is shown and the stream is closed,
                // since no download will follow.
                log.Error("ExportData() ERROR returned", extException);
                clientGuiServices.MessageBoxPopUpError(string.Format(Catalog.Msg_ExportDataError, extException.Message));

                //close stream
                extAdditionalData.Item2.Close();
            }
        }

        /// <summary>
        /// Completion of ExportRidesAsync. e.Result is read only when there is no error and no
        /// cancellation, because generated completed-event args throw from Result in those cases.
        /// Exceptions are logged and rethrown. The handler is detached in finally, so the next
        /// export's subscription does not add a second call to it.
        /// </summary>
        private void ExportRidesFinished(object sender, ExportRidesCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("ExportRidesFinished EXCEPTION", ex);
                throw ex;
            }
            finally
            {
                clientServices.Server.ExportRidesCompleted -= exportRidesFinishedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Download progress callback. It sets the in-progress flag and message again on each
        /// report, so the indicator shows even if they were reset, and it copies the percentage
        /// from e.
        /// </summary>
        private void DownloadExportedExcelFileProgress(object sender, Interface.DownloadProgressChangedEventArgs e)
        {
            DownloadingDataInProgress = true;
            DownloadProgressMessage = Catalog.BusyIndicator_DownloadingData;
            DownloadingDataProgressPercentage = e.ProgressPercentage;
        }
        /// <summary>
        /// Final stage of the download. The destination stream comes from e.UserState, and the
        /// inner finally closes it after success, cancellation or error alike. Exceptions are
        /// logged and rethrown.
        /// </summary>
        private void DownloadExportedExcelFileFinished(object sender, Interface.OpenReadCompletedEventArgs e)
        {
            try
            {
                // The progress display is reset before the outcome is examined.
                DownloadingDataInProgress = false;
                DownloadingDataProgressPercentage = 0;
                
                Stream fileStream = ((Tuple<ExportFormat, Stream>)e.UserState).Item2;
                try
                {
                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            //save file into stream
                            byte[] buffer = new byte[4096];
                            int read = 0;
                            // Copies e.Result into the destination in chunks of up to 4096 bytes
                            // until Read returns 0. For example, a 10,000-byte file read in full
                            // chunks takes three writes: 4096, 4096 and 1808 bytes.
                            while ((read = e.Result.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                fileStream.Write(buffer, 0, read);
                            }
                        }
                        else
                        {
                            // The download was cancelled, so nothing was written. The stream is
                            // still closed in the finally block.
                            log.Debug("DownloadExportedFileFinished() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ExportedDataDownloadCanceled);
                        }
                    }
                    else
                    {
                        // The download error message is shown, and the stream is still closed in
                        // the finally block below.
                        log.Error("DownloadExportedFileFinished() ERROR returned", e.Error);
                        clientGuiServices.MessageBoxPopUpError(string.Format(Catalog.Msg_ExportedDataDownloadError, e.Error.Message));
                    }                        
                }
                finally
                {
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error("DownloadExportedFileFinished EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Day exports follow the same pattern as ExportRidesFinished. Only the event args type and
        /// the event being detached differ.
        /// </summary>
        private void ExportDaysFinished(object sender, ExportDaysCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("ExportDaysFinished EXCEPTION", ex);
                throw ex;
            }
            finally
            {
                clientServices.Server.ExportDaysCompleted -= exportDaysFinishedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Month exports follow the same pattern, detaching ExportMonthsCompleted.
        /// </summary>
        private void ExportMonthsFinished(object sender, ExportMonthsCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("ExportMonthsFinished EXCEPTION", ex);
                throw ex;
            }
            finally
            {
                clientServices.Server.ExportMonthsCompleted -= exportMonthsFinishedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Shared by all five engine counter exports, whichever counter number was requested.
        /// </summary>
        private void ExportEngineCounterFinished(object sender, ExportEngineCounterCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("ExportEngineCounterFinished EXCEPTION", ex);
                throw ex;
            }
            finally
            {
                clientServices.Server.ExportEngineCounterCompleted -= exportEngineCounterFinishedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Rides-through-state exports follow the same pattern, detaching their own completion
        /// event.
        /// </summary>
        private void ExportRidesThroughStateFinished(object sender, ExportRidesThroughStateCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("ExportRidesThroughStateFinished EXCEPTION", ex);
                throw ex;
            }
            finally
            {
                clientServices.Server.ExportRidesThroughStateCompleted -= exportRidesThroughStateFinishedWeakEventHandler.EventHandler;
            }
        }

        #endregion

        #region mileages handling

        /// <summary>
        /// Completion of ReadDeviceMileagesAsync. When raised off the UI thread, it queues itself
        /// on UIDispatcher with the same arguments and returns, and any failure to queue is
        /// swallowed. Only the pass on the UI thread touches the bound collection and detaches the
        /// handler.
        /// </summary>
        private void ReadDeviceMileagesCompleted(object sender, ReadDeviceMileagesCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, ReadDeviceMileagesCompletedEventArgs>(ReadDeviceMileagesCompleted), sender, e);
                }
                catch { }
            }
            else
            {
                try
                {
                    // The busy flag is cleared on every outcome of the UI-thread pass.
                    DeviceMileagesIsBusy = false;

                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            // The list is cleared only on success, so after a cancel or an error
                            // the previous entries stay. A null result leaves the list empty.
                            DeviceMileages.Clear();
                            if (e.Result != null)
                            {
                                foreach (RidesBookDeviceMileage mileage in e.Result)
                                {
                                    DeviceMileages.Add(mileage);
                                } 

                                // The first returned mileage becomes the selected one. With an
                                // empty result, SelectedDeviceMileage is left as it was.
                                if (DeviceMileages.Count > 0)
                                {
                                    SelectedDeviceMileage = DeviceMileages[0];
                                }
                            }

                            //notify about list change
                            CallPropertyChanged("Units");
                            // Both notifications are raised even when the result was null, so
                            // bindings to these properties read them again after the list was
                            // cleared.
                            CallPropertyChanged("DeleteDeviceAllMileagesCommandVisible");
                        }
                        else
                        {
                            log.Debug("ReadDeviceMileagesCompleted() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ReadDeviceMileagesCanceled);
                        }
                    }
                    else
                    {
                        log.Error("ReadDeviceMileagesCompleted() ERROR returned", e.Error);
                        // Only a FaultException, which is a fault reported by the service, shows
                        // its own message. Any other error is shown with the generic communication
                        // error text instead.
                        clientGuiServices.MessageBoxPopUpError(string.Format(Catalog.Msg_ReadDeviceMileagesError, e.Error is FaultException ? e.Error.Message : Catalog.Exception_CommunicationError));
                    }
                }
                catch (Exception ex)
                {
                    log.Error("ReadDeviceMileagesCompleted EXCEPTION", ex);
                    throw ex;
                }
                finally
                {
                    // Detached after each completion. ApplyManualMileageReadingCompleted
                    // subscribes it again before it requests a new read.
                    clientServices.Server.ReadDeviceMileagesCompleted -= readDeviceMileagesCompletedWeakEventHandler.EventHandler;
                }
            }
        }

        /// <summary>
        /// Called when the mileage edit dialog closes. On OK the entered mileage is sent to the
        /// server, with the same object passed twice. ApplyManualMileageReadingCompleted expects to
        /// find it in e.UserState to decide whether the open month must be reloaded.
        /// </summary>
        private void EditDeviceMileageFinished(IEditDeviceMileageViewModel extVM, MessageBoxResult extResult)
        {            
            try
            {
                if (extResult == MessageBoxResult.OK)
                {                    
                    //show busy indicator
                    DeviceMileagesIsBusy = true;
                    DeviceMileagesBusyMessage = Catalog.BusyIndicator_ProcessingDeviceMileage;
                    //start process
                    clientServices.Server.ApplyManualMileageReadingCompleted += applyManualMileageReadingCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.ApplyManualMileageReadingAsync(extVM.Mileage, extVM.Mileage);
                }
                else
                {
                    log.Debug("EditDeviceMileageFinished() - edit device mileage canceled canceled");
                }
            }
            finally
            {
                extVM.OnViewClosed -= editDeviceMileageFinishedWeakEvent.Event;
                // Disposed after the async call has already read extVM.Mileage, and on cancel too.
                // The dialog view model is therefore unsubscribed and disposed whatever the
                // result.
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of the manual mileage reading. After moving to the UI thread, a success
        /// starts a fresh read of the mileage list. If the applied reading lies in the selected
        /// rides book month, that month's rides book data is reloaded as well. The success message
        /// is shown either way.
        /// </summary>
        private void ApplyManualMileageReadingCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(ApplyManualMileageReadingCompleted), sender, e);
                }
                catch { }
            }
            else
            {
                try
                {
                    // Cleared here, then set again at once on success, because the list reload
                    // starts immediately.
                    DeviceMileagesIsBusy = false;

                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            //refresh device mileages                            
                            clientServices.Server.ReadDeviceMileagesCompleted += readDeviceMileagesCompletedWeakEventHandler.EventHandler;
                            // The read handler is attached before ReadDeviceMileagesAsync is
                            // called, so ReadDeviceMileagesCompleted receives the result and then
                            // detaches itself.
                            DeviceMileagesIsBusy = true;
                            DeviceMileagesBusyMessage = Catalog.BusyIndicator_LoadingDeviceMileagesData;
                            clientServices.Server.ReadDeviceMileagesAsync(SelectedDevice.ID);

                            //check if mileage is in oppened rides book month and reload rides book data if yes
                            RidesBookDeviceMileage applyMileage = e.UserState as RidesBookDeviceMileage;
                            if (applyMileage != null)
                            {
                                // Year and month must both match, so a reading from the same month
                                // of a different year does not trigger a reload.
                                if (applyMileage.ReadingTime.Year == SelectedRidesBookMonth.Year && applyMileage.ReadingTime.Month == SelectedRidesBookMonth.Month)
                                {
                                    DateTime dtFrom;
                                    DateTime dtTo;
                                    dtFrom = new DateTime(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month, 1, 0, 0, 0, 0);
                                    // The range covers the whole selected month, from day 1 at
                                    // 00:00:00.000 to its last day at 23:59:59.999. DaysInMonth
                                    // picks that last day, for example 30 for a 30-day month or 29
                                    // for February in a leap year.
                                    dtTo = new DateTime(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month, DateTime.DaysInMonth(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month), 23, 59, 59, 999);
                                    log.DebugFormat("ApplyManualMileageReadingCompleted() start load rides book data: {0} - {1}", dtFrom, dtTo);

                                    // Attached before GetRidesBookDataAsync is called, so the
                                    // rides book completion handler receives this reload.
                                    clientServices.Server.GetRidesBookDataCompleted += getRidesBookDataFinishedWeakEventHandler.EventHandler;
                                    IsBusy = true;
                                    BusyMessage = Catalog.BusyIndicator_LoadingRidesBookData;
                                    clientServices.Server.GetRidesBookDataAsync(SelectedDevice.ID, dtFrom, dtTo);
                                }
                                else
                                {
                                    log.DebugFormat("Stored device mileage: {0} doesn`t match opened rides book month: {1}/{2} => rides book data hasn`t been reloaded", applyMileage.ReadingTime, SelectedRidesBookMonth.Month, SelectedRidesBookMonth.Year);
                                }
                            }
                            else
                            {
                                // If UserState is not a mileage, the rides book is not reloaded.
                                // The mileage list reload above is already running, and the
                                // success message still follows.
                                log.Error("e.UserState isn`t RidesBookDeviceMileage");
                            }

                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ApplyManualMileageReadingSuccess);
                        }
                        else
                        {
                            log.Debug("ApplyManualMileageReadingCompleted() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ApplyManualMileageReadingCanceled);
                        }
                    }
                    else
                    {
                        log.Error("ApplyManualMileageReadingCompleted() ERROR returned", e.Error);
                        // The same FaultException rule as in the mileage read chooses between the
                        // service's own message and the generic communication error.
                        clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ApplyManualMileageReadingError, e.Error is FaultException ? e.Error.Message : Catalog.Exception_CommunicationError));
                    }                    
                }
                finally
                {
                    // Detached after each completion, so the next accepted dialog's += leaves a
                    // single subscription.
                    clientServices.Server.ApplyManualMileageReadingCompleted -= applyManualMileageReadingCompletedWeakEventHandler.EventHandler;
                }
            }
        }

        #endregion

        #region fuel accounting handling

        /// <summary>
        /// Called when the dialog for a new fuel receipt closes. On OK the receipt is sent to
        /// AddRidesBookDeviceAccountingReceiptAsync, with
        /// addRidesBookDeviceAccountingReceiptCompleted attached first as the completion handler.
        /// On every path the dialog is unsubscribed and disposed, after its FuelReceipt has been
        /// read.
        /// </summary>
        private void EditNewFuelAccountingReceiptFinished(IEditDeviceFuelAccountingReceiptViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    //show busy indicator
                    AccountingReceiptsIsBusy = true;
                    AccountingReceiptsBusyMessage = Catalog.BusyIndicator_ProcessingAccountingReceipt;
                    //start process
                    clientServices.Server.AddRidesBookDeviceAccountingReceiptCompleted += addRidesBookDeviceAccountingReceiptCompleted;
                    clientServices.Server.AddRidesBookDeviceAccountingReceiptAsync(extVM.FuelReceipt);
                }
                else
                {
                    log.Debug("EditNewFuelAccountingReceiptFinished() - edit device fuel accounting receipt canceled");
                }
            }
            finally
            {
                extVM.OnViewClosed -= EditNewFuelAccountingReceiptFinished;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of adding a receipt. It moves to the UI thread like the mileage handlers. On
        /// success the rides book data is reloaded through ReloadRidesBoookData and no message is
        /// shown, while cancellation and errors are reported to the user.
        /// </summary>
        private void addRidesBookDeviceAccountingReceiptCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(addRidesBookDeviceAccountingReceiptCompleted), sender, e);
                }
                catch { }
            }
            else
            {
                try
                {
                    AccountingReceiptsIsBusy = false;

                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            ReloadRidesBoookData();
                        }
                        else
                        {
                            log.Debug("AddRidesBookDeviceAccountingReceiptAsync() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddRidesBookDeviceAccountingReceiptCanceled);
                        }
                    }
                    else
                    {
                        log.Error("AddRidesBookDeviceAccountingReceiptAsync() ERROR returned", e.Error);
                        clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerAddRidesBookDeviceAccountingReceiptError, e.Error is FaultException ? e.Error.Message : Catalog.Exception_CommunicationError));
                    }
                }
                finally
                {                    
                    // Removing the method group undoes the earlier subscription, because delegates
                    // for the same method and target compare equal.
                    clientServices.Server.AddRidesBookDeviceAccountingReceiptCompleted -= addRidesBookDeviceAccountingReceiptCompleted;
                }
            }
        }

        /// <summary>
        /// Counterpart for editing an existing receipt. The flow is identical, but the receipt goes
        /// to UpdateRidesBookDeviceAccountingReceiptAsync and completes in
        /// updateRidesBookDeviceAccountingReceiptCompleted.
        /// </summary>
        private void EditExistingFuelAccountingReceiptFinished(IEditDeviceFuelAccountingReceiptViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    //show busy indicator
                    AccountingReceiptsIsBusy = true;
                    AccountingReceiptsBusyMessage = Catalog.BusyIndicator_ProcessingAccountingReceipt;
                    //start process
                    clientServices.Server.UpdateRidesBookDeviceAccountingReceiptCompleted += updateRidesBookDeviceAccountingReceiptCompleted;
                    clientServices.Server.UpdateRidesBookDeviceAccountingReceiptAsync(extVM.FuelReceipt);
                }
                else
                {
                    log.Debug("EditExistingFuelAccountingReceiptFinished() - edit device fuel accounting receipt canceled");
                }
            }
            finally
            {
                extVM.OnViewClosed -= EditExistingFuelAccountingReceiptFinished;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of a receipt update. It is handled like
        /// addRidesBookDeviceAccountingReceiptCompleted but uses the update event and the update
        /// messages.
        /// </summary>
        private void updateRidesBookDeviceAccountingReceiptCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(updateRidesBookDeviceAccountingReceiptCompleted), sender, e);
                }
                catch { }
            }
            else
            {
                try
                {
                    AccountingReceiptsIsBusy = false;

                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            ReloadRidesBoookData();
                        }
                        else
                        {
                            log.Debug("UpdateRidesBookDeviceAccountingReceiptAsync() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateRidesBookDeviceAccountingReceiptCanceled);
                        }
                    }
                    else
                    {
                        log.Error("UpdateRidesBookDeviceAccountingReceiptAsync() ERROR returned", e.Error);
                        // Errors are reported the same way as in the add path: the service's fault
                        // message, or otherwise the generic communication error.
                        clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerUpdateRidesBookDeviceAccountingReceiptError, e.Error is FaultException ? e.Error.Message : Catalog.Exception_CommunicationError));
                    }
                }
                finally
                {
                    // Detached after each completion, so editing another receipt later subscribes
                    // the handler only once.
                    clientServices.Server.UpdateRidesBookDeviceAccountingReceiptCompleted -= updateRidesBookDeviceAccountingReceiptCompleted;
                }
            }
        }

        #endregion
    }
}
