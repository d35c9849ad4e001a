/*
 * Handles the client side of rides-book server calls that finish asynchronously: merging lazily
 * loaded per-ride histogram data, and a bulk export that several dialogs drive in turn. For the
 * export, the device selection dialog's close handler stores the chosen devices in
 * devicesForBulkExport and calls ExportData in bulk mode. The export settings dialog's close
 * handler then picks one export kind, subscribes the matching Completed handler and starts the
 * server call. That call gets the device IDs, the time interval and the target stream. Each
 * Completed handler passes the outcome to processExportedDataFinished and unsubscribes itself in a
 * finally block, so each subscription serves exactly one completion.
 */
using System;
using System.Linq;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System.IO;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, AsyncDataPagedCollectionView<Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        /// <summary>
        /// Merges the histogram arrays from a GetRidesWithLazyData response into the matching
        /// entries of Rides. It can be raised on a non-UI thread, so it first makes sure it runs on
        /// the UI dispatcher.
        /// </summary>
        private void getRidesWithLazyDataCompleted(object sender, GetRidesWithLazyDataCompletedEventArgs e)
        {
            // Rides and the message boxes must only be touched on the UI thread. Off that thread,
            // the same call is queued on the dispatcher with the same arguments, and this
            // invocation does nothing else.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    // The cast turns this method into a delegate of the right shape for
                    // BeginInvoke. The queued call finds CheckAccess true and runs the body below.
                    UIDispatcher.BeginInvoke(
                         (Action<object, GetRidesWithLazyDataCompletedEventArgs>)getRidesWithLazyDataCompleted,
                        new Object[] { sender, e }
                        );
                }
                catch
                {
                    // When shutting down, the system can not instantiate a dispatcher
                }
                // Without this return the body would run twice: once here on the wrong thread, and
                // once from the dispatcher queue.
                return;
            }

            try
            {
                // The handler is detached before the result is examined, so it stays attached for
                // this one completion whether the call succeeded, failed or was cancelled.
                clientServices.Server.GetRidesWithLazyDataCompleted -= getRidesWithLazyDataCompletedWeakEventHandler.EventHandler;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        // The response is kept in openedRidesBookRides even when it is null. A
                        // null result just skips the merge.
                        openedRidesBookRides = e.Result;

                        if (openedRidesBookRides != null)
                        {
                            foreach (var r in openedRidesBookRides)
                            {
                                // Server rides are matched to view rows by RideID equal to ID,
                                // with a linear search for each returned ride. A ride with no
                                // matching row is ignored. If RideID is duplicated, only the first
                                // row is updated.
                                var rii = Rides.Where(rii1 => rii1.RideID == r.ID).FirstOrDefault();
                                // Each row is updated in place, so whatever is bound to it sees
                                // the new histograms without Rides being rebuilt.
                                if (rii != null)
                                {
                                    // A histogram is replaced only when the server sent it. For
                                    // example, if only the speed and brake pedal arrays come back,
                                    // the other three properties on the row keep their previous
                                    // values.
                                    if (r.CAN_HIST_Speed != null)
                                        rii.CAN_HIST_Speed = histogramDataFactory.Create(Catalog.Caption_CAN_HIST_Speed, r.CAN_HIST_Speed);

                                    if (r.CAN_HIST_AcceleratorPedal != null)
                                        rii.CAN_HIST_AcceleratorPedal = histogramDataFactory.Create(Catalog.Caption_CAN_HIST_AcceleratorPedal, r.CAN_HIST_AcceleratorPedal);

                                    if (r.CAN_HIST_BrakePedal != null)
                                        rii.CAN_HIST_BrakePedal = histogramDataFactory.Create(Catalog.Caption_CAN_HIST_BrakePedal, r.CAN_HIST_BrakePedal);

                                    if (r.CAN_HIST_RPMwithLoad != null)
                                        rii.CAN_HIST_RPMwithLoad = histogramDataFactory.Create(Catalog.Caption_CAN_HIST_RPMwithLoad, r.CAN_HIST_RPMwithLoad);

                                    if (r.CAN_HIST_DecelerationMS_2 != null)
                                        rii.CAN_HIST_DecelerationMS_2 = histogramDataFactory.Create(Catalog.Caption_CAN_HIST_DecelerationMS_2, r.CAN_HIST_DecelerationMS_2);
                                }
                            }

                        }

                    }
                    else
                    {
                        // A cancelled request gives an informational message rather than an error,
                        // and no row is changed.
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetRidesDetailDataCanceled);
                    }
                }
                else
                {
                    // On a server or transport error the exception is logged with context and the
                    // user sees an error message. No rows are updated.
                    log.Error("getRidesWithLazyDataCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetRidesDetailDataError);
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while merging, for example from the histogram factory, land
                // here. The handler has already been detached at that point.
                log.Error("getRidesWithLazyDataCompleted EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
        }

        /// <summary>
        /// Runs when the device selection dialog closes. Only an OK result with at least one
        /// selected device moves the bulk export forward; any other result ends here.
        /// </summary>
        private void selectDevicesForBulkExportFinished(ISelectDeviceViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    // Pressing OK with an empty selection shows a notice and starts no export.
                    if (extVM.MultiSelectedDevices.Length > 0)
                    {
                        // The selection is kept in this field because the settings step reads
                        // devicesForBulkExport when it builds the device ID array.
                        devicesForBulkExport = extVM.MultiSelectedDevices;

                        ExportData(ExportMode.BULK);
                    }
                    else
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);
                }

            }
            finally
            {
                // Done in finally so the close handler is removed on every exit path, including
                // when ExportData throws.
                extVM.OnViewClosed -= selectDevicesForBulkExportFinished_WeakEvent.Event;
            }
        }
       

        /// <summary>
        /// Runs when the export settings dialog closes. It does anything only when the result is OK
        /// and the dialog supplied a non-null target stream. Otherwise the busy state is left
        /// untouched.
        /// </summary>
        private void ridesBookBulkExportSettingsFinished(IRidesBookExportSettingsViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    if (extVM.ExportedDataFileStream != null)
                    {
                        // The busy indicator goes up before an export kind is chosen. In this
                        // method it is lowered only on the final fall-through path, when no export
                        // flag is set.
                        IsBusy = true;
                        BusyMessage = Catalog.BusyIndicator_ExportingRidesBookData;

                        // The export flags are checked in a fixed order, and the first one that is
                        // true starts its export and returns. If both ExportRides and ExportDays
                        // are set, only rides are exported.
                        if (extVM.ExportRides)
                        {
                            // Each branch checks the device list again because the field can be
                            // null or empty when this dialog closes. In that case a notice is
                            // shown and no server call is made.
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                // The Completed handler is attached before the async call starts,
                                // so the completion cannot arrive before anyone is listening. The
                                // handler removes itself when it runs.
                                clientServices.Server.BulkExportRidesCompleted += bulkExportRidesFinished_WeakEventHandler.EventHandler;
                                // Device objects are reduced to their IDs. The format, interval
                                // bounds and stream come straight from the settings dialog.
                                clientServices.Server.BulkExportRidesAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            // Returning here keeps any later flag from also starting an export
                            // into the same stream.
                            return;
                        }

                        if (extVM.ExportDays)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportDaysCompleted += bulkExportDaysFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportDaysAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        if (extVM.ExportMonths)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportMonthsCompleted += bulkExportMonthsFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportMonthsAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // The engine counter branches differ only in the counter number passed: 2,
                        // 3, 4, 5 or 6. All of them share one Completed event and one handler.
                        if (extVM.ExportEngineCounter2)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportEngineCounterCompleted += bulkExportEngineCounterFinished_WeakEventHandler.EventHandler;
                                // The literal 2 is passed as the counter argument, placed between
                                // the device IDs and the interval start.
                                clientServices.Server.BulkExportEngineCounterAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), 2, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Counter 3 is reached only when the counter 2 flag is false, because the
                        // earlier branch returns.
                        if (extVM.ExportEngineCounter3)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportEngineCounterCompleted += bulkExportEngineCounterFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportEngineCounterAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), 3, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Same call as the branches above, with counter 4.
                        if (extVM.ExportEngineCounter4)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportEngineCounterCompleted += bulkExportEngineCounterFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportEngineCounterAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), 4, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Same call as the branches above, with counter 5.
                        if (extVM.ExportEngineCounter5)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportEngineCounterCompleted += bulkExportEngineCounterFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportEngineCounterAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), 5, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Same call as the branches above, with counter 6, the last counter
                        // branch.
                        if (extVM.ExportEngineCounter6)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportEngineCounterCompleted += bulkExportEngineCounterFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportEngineCounterAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), 6, extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Exports rides through state, using the same device, interval and stream
                        // arguments as the rides export.
                        if (extVM.ExportRidesThroughState)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportRidesThroughStateCompleted += bulkExportRidesThroughStateFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportRidesThroughStateAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Unlike the other kinds, this export takes no ExportFormat argument, so
                        // the format chosen in the dialog is not passed on.
                        if (extVM.ExportRidesAllVehiclesToOneFile)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportRidesAllVehiclesToOneFileCompleted += bulkExportRidesAllVehiclesToOneFileFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportRidesAllVehiclesToOneFileAsync(
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }

                        // Exports rides per user. It is the last flag checked before the
                        // fall-through.
                        if (extVM.ExportRidesPerUser)
                        {
                            if (devicesForBulkExport != null && devicesForBulkExport.Length > 0)
                            {
                                clientServices.Server.BulkExportRidesPerUserCompleted += bulkExportRidesPerUserFinished_WeakEventHandler.EventHandler;
                                clientServices.Server.BulkExportRidesPerUserAsync(extVM.ExportFormat,
                                    devicesForBulkExport.Select(d => d.ID).ToArray(), extVM.ExportIntervalBegin, extVM.ExportIntervalEnd, extVM.ExportedDataFileStream);
                            }
                            else
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyDeviceSelected);

                            return;
                        }
                        
                        // Reached only when no export flag is set. The busy indicator is lowered
                        // again and the user is told nothing was selected for export.
                        IsBusy = false;
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_NoDataForExportSelected);
                    }

                }

            }
            finally
            {
                // In finally so the settings dialog's close handler is removed on every path,
                // including the returns inside the branches above.
                extVM.OnViewClosed -= ridesBookExportSettingsFinishedWeakEvent.Event;
            }
        }
        /// <summary>
        /// Completion of the rides export. It forwards the error, the cancel flag, the user state
        /// (cast to a format and stream pair) and the result. The result is read only when there is
        /// no error and no cancellation, because on generated proxy event args reading Result in
        /// those cases throws the stored error. Otherwise null is passed.
        /// </summary>
        private void bulkExportRidesFinished(object extSender, BulkExportRidesCompletedEventArgs e)
        {
            try
            {
                // If UserState is not a Tuple<ExportFormat, Stream>, this cast throws, and the
                // exception is logged by the catch below.
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportRidesFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Unsubscribing in finally detaches the handler even when processing throws, so
                // the next rides export needs a fresh subscription.
                clientServices.Server.BulkExportRidesCompleted -= bulkExportRidesFinished_WeakEventHandler.EventHandler;
            }
        }
        /// <summary>
        /// Same pattern as the rides export handler, for the days export: it forwards the outcome
        /// and then detaches itself.
        /// </summary>
        private void bulkExportDaysFinished(object extSender, BulkExportDaysCompletedEventArgs e)
        {
            try
            {
                // As above, null is passed in place of the result when the call failed or was
                // cancelled.
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportDaysFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Detached on every path so a later days export is not handled twice.
                clientServices.Server.BulkExportDaysCompleted -= bulkExportDaysFinished_WeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Completion of the months export. It forwards the outcome the same way as the other
        /// export handlers.
        /// </summary>
        private void bulkExportMonthsFinished(object extSender, BulkExportMonthsCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportMonthsFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Detached in finally, like the other bulk export handlers.
                clientServices.Server.BulkExportMonthsCompleted -= bulkExportMonthsFinished_WeakEventHandler.EventHandler;
            }
        }
                
        /// <summary>
        /// Single completion handler for all five engine counter exports, whichever counter number
        /// started the call.
        /// </summary>
        private void bulkExportEngineCounterFinished(object extSender, BulkExportEngineCounterCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportEngineCounterFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Removing the handler here also ends the subscription made by whichever counter
                // branch started the call, because all of them add this same handler.
                clientServices.Server.BulkExportEngineCounterCompleted -= bulkExportEngineCounterFinished_WeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Completion of the rides through state export. It hands the outcome to
        /// processExportedDataFinished.
        /// </summary>
        private void bulkExportRidesThroughStateFinished(object extSender, BulkExportRidesThroughStateCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportRidesThroughStateFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Detached on every path after processing.
                clientServices.Server.BulkExportRidesThroughStateCompleted -= bulkExportRidesThroughStateFinished_WeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Completion of the all-vehicles-to-one-file export. The user state is still cast to a
        /// format and stream pair, although that call was started without a format argument.
        /// </summary>
        private void bulkExportRidesAllVehiclesToOneFileFinished(object extSender, BulkExportRidesAllVehiclesToOneFileCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportRidesAllVehiclesToOneFileFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Detached in finally so it runs for one completion only.
                clientServices.Server.BulkExportRidesAllVehiclesToOneFileCompleted -= bulkExportRidesAllVehiclesToOneFileFinished_WeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Completion of the rides per user export. It follows the same pass-through and detach
        /// pattern.
        /// </summary>
        private void bulkExportRidesPerUserFinished(object extSender, BulkExportRidesPerUserCompletedEventArgs e)
        {
            try
            {
                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>)e.UserState, e.Error == null && !e.Cancelled ? e.Result : null);
            }
            catch (Exception ex)
            {
                log.Error("bulkExportRidesPerUserFinished EXCEPTION", ex);

                throw ex; // Is being caught on higher level
            }
            finally
            {
                // Removes this handler on every path, closing out the bulk export started in the
                // settings dialog.
                clientServices.Server.BulkExportRidesPerUserCompleted -= bulkExportRidesPerUserFinished_WeakEventHandler.EventHandler;
            }
        }

        
    }
}
