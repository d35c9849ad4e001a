/*
 * Backs ride-book commands and asynchronous service callbacks for a rides book view model: setting
 * the ride type of selected rides, building guarded routes from rides or a whole day, and loading
 * CAN telemetric reports and paged chart data. It also drives a payment-card import chain: upload
 * progress, upload completion, server-side preprocessing, an optional unassigned-cards notice,
 * card selection, import, and a final reload. The fields serverSidePaymentCardsFile,
 * paymentCardDataImportType and paymentCardsForImport carry data between those steps, so the steps
 * must run in that order. Each service handler is subscribed through a weak-event wrapper just
 * before its async call and most detach themselves when they complete. Every callback first moves
 * itself onto the UI thread if it is raised elsewhere.
 */
#region DECLARATION

using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

#endregion DECLARATION

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Represents logic for <see cref="IRidesBookControlViewModel"/>
    /// </summary>
    public partial class RidesBookViewModel :
        ViewModelBase,                               // base view model
        IRidesBookControlViewModel,                  // to be able to used as main view model in RidesBookControl
        AsyncDataPagedCollectionView<
            LevelWatchedDeviceStateArchive,
            AsyncPagedDataProvider_Resolver_CANReportChartData
        >.IAsyncPagedDataProvider<
            LevelWatchedDeviceStateArchive,
            AsyncPagedDataProvider_Resolver_CANReportChartData
        >                                            // base for use paged collection view for CAN report chart data
        ,IRidesBookDayDataInfoProvider               // to be able to provide archive day data
        ,IReinitializable                            // to be able to reinit state after login
    {
        #region PUBLIC COMMANDS

        /// <summary>
        /// Nothing is exported here; it only opens the device selection view, and work resumes when
        /// that view raises OnViewClosed through selectDevicesForBulkExportFinished_WeakEvent. The
        /// gate is CanExportData, called with a null parameter.
        /// </summary>
        private void BulkExportData(Object extParam)
        {
            if (CanExportData(null))
            {
                var SelectDevice_viewModel = clientGuiServices.SelectDeviceViewModel;
                // Mode and caption are set before subscribing and showing, so the view opens
                // already configured for picking several devices.
                SelectDevice_viewModel.MultiSelectMode = true;
                SelectDevice_viewModel.ViewCaption = Catalog.Caption_SelectDevicesForBulkExport;
                SelectDevice_viewModel.OnViewClosed += selectDevicesForBulkExportFinished_WeakEvent.Event; 
                SelectDevice_viewModel.View.Show();
            }
        }

        /// <summary>
        /// Returns true only when a user is logged in, a device is selected and the toolbar is not
        /// busy; extParam is ignored.
        /// </summary>
        private Boolean CanBulkExportData(Object extParam)
        {
            if (!clientServices.Server.UserLoggedIn)
            { return false; }

            if (SelectedDevice == null)
            { return false; }

            if (RidesBookToolbarBusy)
            { return false; }

            return true;
        }

        /// <summary>
        /// Sends the IDs of all rides in MultipleSelectedRides for SelectedDevice to the server
        /// with one ride type. The completion handler is attached before the async call, so the
        /// result cannot arrive before a listener exists.
        /// </summary>
        private void setRideType(RideType extRideType)
        {
            clientServices.Server.SetRidesTypeCompleted += setRidesTypeCompletedWeakEventHandler.EventHandler;

            // The list is sized to the selection up front, for example three selected rides give
            // an array of exactly three Guids.
            var setRidesList = new List<Guid>(MultipleSelectedRides.Count);
            foreach (RidesBookRideInfoItem rideInfoItem in MultipleSelectedRides)
            { setRidesList.Add(rideInfoItem.RideID); }
            // IsBusy is raised before the request, and while it is set CanSetRidesType and
            // CanCreateGuardedRouteFromDay both return false, which blocks repeated submissions.
            IsBusy = true;
            clientServices.Server.SetRidesTypeAsync(SelectedDevice.ID, setRidesList.ToArray(), extRideType);
        }

        /// <summary>
        /// Callback of the confirmation question; only a Yes answer changes the rides, and any
        /// other result does nothing.
        /// </summary>
        private void setRideTypeToBusinessConfirmed(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            { setRideType(RideType.Business); }
        }

        /// <summary>
        /// Same as the business variant, but sets RideType.Private after a Yes answer.
        /// </summary>
        private void setRideTypeToPrivateConfirmed(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            { setRideType(RideType.Private); }
        }

        /// <summary>
        /// extParam is the command parameter string naming a RideType member, e.g. "Business"
        /// parses to RideType.Business and opens the matching question. Enum.TryParse is
        /// case-sensitive here, so "business" fails, while a numeric string maps to the member with
        /// that value. A parsed value other than Business or Private matches no case and does
        /// nothing.
        /// </summary>
        private void SetRidesType(Object extParam)
        {
            RideType typeValue;
            if (CanSetRidesType(extParam) && Enum.TryParse(extParam as String, out typeValue))
            {
                switch (typeValue)
                {
                    case RideType.Business:
                        // Yes is passed as the default answer, and the actual change runs only
                        // from the callback after the user confirms.
                        clientGuiServices.MessageBoxPopUpQuestion(Catalog.Msg_SetRideTypeToBusinessQuestion, MessageBoxResult.Yes, setRideTypeToBusinessConfirmed);
                        break;

                    case RideType.Private:
                        clientGuiServices.MessageBoxPopUpQuestion(Catalog.Msg_SetRideTypeToPrivateQuestion, MessageBoxResult.Yes, setRideTypeToPrivateConfirmed);
                        break;
                }
            }
        }

        /// <summary>
        /// Requires a logged-in user with RideBookManagement permission, IsBusy cleared, a selected
        /// device, at least one selected ride and a parameter that parses to RideType. A null or
        /// non-string extParam becomes null through the as cast, so TryParse fails and the command
        /// is disabled.
        /// </summary>
        private Boolean CanSetRidesType(Object extParam)
        {
            // check permissions
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser != null)
            {
                if (!currentUser.Permisions.Contains(UserPermision.RideBookManagement))
                { return false; }
            }
            else
            { return false; } // no data, no operation

            if (IsBusy)
            { return false; }

            if (SelectedDevice == null)
            { return false; }

            if (MultipleSelectedRides.Count == 0)
            { return false; }

            RideType typeValue;
            if (!Enum.TryParse(extParam as String, out typeValue))
            { return false; }

            return true;
        }

        /// <summary>
        /// Builds one span from the earliest BeginTime to the latest EndTime over all selected
        /// rides. For rides 08:00–09:00 and 13:00–14:30 the route is requested for 08:00–14:30,
        /// including the gap between them.
        /// </summary>
        private void CreateGuardedRouteFromRide(Object extParam)
        {
            if (CanCreateGuardedRouteFromRide(extParam))
            {
                clientGuiServices.ConfigControlViewModel.CreateGuardedRouteFromArchiveData(SelectedDevice.ID,
                    MultipleSelectedRides.Min(x => x.BeginTime), MultipleSelectedRides.Max(x => x.EndTime));
            }
        }

        /// <summary>
        /// Requires InterventionRouteManagement permission, an idle routes editor, a selected
        /// device and at least one selected ride. The ride count check ensures Min and Max in
        /// CreateGuardedRouteFromRide run over a non-empty selection.
        /// </summary>
        private Boolean CanCreateGuardedRouteFromRide(Object extParam)
        {
            // check permissions
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser != null)
            {
                if (!currentUser.Permisions.Contains(UserPermision.InterventionRouteManagement))
                { return false; }
            }
            else
            { return false; } // no data, no operation

            if (clientGuiServices.ConfigControlViewModel.RoutesEditorBusy)
            { return false; }

            if (SelectedDevice == null)
            { return false; }

            if (MultipleSelectedRides.Count == 0)
            { return false; }

            return true;
        }

        /// <summary>
        /// Uses the whole SelectedDay span instead of individual rides, with the same route
        /// creation call on the config view model.
        /// </summary>
        private void CreateGuardedRouteFromDay(Object extParam)
        {
            if (CanCreateGuardedRouteFromDay(extParam))
            {
                clientGuiServices.ConfigControlViewModel.CreateGuardedRouteFromArchiveData(SelectedDevice.ID,
                    SelectedDay.BeginTime, SelectedDay.EndTime);
            }
        }

        /// <summary>
        /// Same checks as CanCreateGuardedRouteFromRide, except that SelectedDay must be set
        /// instead of rides. Unlike that method, it also returns false while IsBusy is set.
        /// </summary>
        private Boolean CanCreateGuardedRouteFromDay(Object extParam)
        {
            // check permissions
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser != null)
            {
                if (!currentUser.Permisions.Contains(UserPermision.InterventionRouteManagement))
                { return false; }
            }
            else
            { return false; } // no data, no operation

            if (IsBusy)
            { return false; }

            if (clientGuiServices.ConfigControlViewModel.RoutesEditorBusy)
            { return false; }

            if (SelectedDevice == null)
            { return false; }

            if (SelectedDay == null)
            { return false; }

            return true;
        }

        #endregion PUBLIC COMMANDS

        #region PRIVATE EVENT METHODS

        /// <summary>
        /// Handles the CAN telemetric report reply. It stores the report and rebuilds
        /// EngineRPMLimitExceededList from the report's engine RPM warning events.
        /// </summary>
        private void getCANTelemetricDataReportCompleted(Object sender, GetCANTelemetricDataReportCompletedEventArgs e)
        {
            // When raised off the UI thread, the handler re-queues itself with the same arguments
            // through BeginInvoke and returns. If BeginInvoke throws, the exception is swallowed
            // and this reply is dropped.
            if (!UIDispatcher.CheckAccess())
            {
                // Should not happen but when the Url changes for the client (Like with the AutoComplete web service proxy xap)
                // this code can be called from a background thread.
                try { UIDispatcher.BeginInvoke(new Action<Object, GetCANTelemetricDataReportCompletedEventArgs>(getCANTelemetricDataReportCompleted), sender, e); }
                catch { }
                return;
            }

            try
            {
                IsBusy = false;
                // The list is cleared before the error and cancel checks, so after a failed,
                // cancelled or null reply it stays empty instead of showing items from an earlier
                // report.
                EngineRPMLimitExceededList.Clear();
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        // The result is stored even when null, which replaces any earlier report;
                        // the null case is only logged.
                        CANTelemetricDataReport = e.Result;
                        if (CANTelemetricDataReport == null)
                        {
                            log.Warn("Readed CANTelemetricDataReport is null");
                        }
                        else
                        {
                            foreach (WatchedDeviceRecorderSXMFormatEvent wdEvent in CANTelemetricDataReport.EngineRPMWarningLimitExceeded)
                            {
                                // Only events whose state is a LevelGC_072 device become list
                                // items. Other device types are skipped without a log entry, while
                                // a mismatched state type or a null factory result is logged as an
                                // error.
                                if (wdEvent.State != null && wdEvent.State.DeviceType == WatchedDeviceType.LevelGC_072)
                                {
                                    ILevelWatchedDeviceState levelDeviceState = wdEvent.State as ILevelWatchedDeviceState;
                                    if (levelDeviceState != null)
                                    {
                                        DeviceStateEventInfoItem eventInfItem = deviceStateEIInfoFactory.Create(wdEvent.DeviceID,
                                            wdEvent.Type, wdEvent.EventTime, levelDeviceState);
                                        if (eventInfItem != null)
                                        { EngineRPMLimitExceededList.Add(eventInfItem); }
                                        else
                                        { log.Error("DeviceStateEventInfoItem created from ILevelWatchedDeviceState is null"); }
                                    }
                                    else
                                    { log.Error("State of type WatchedDeviceType.LevelGC_072 isn't ILevelWatchedDeviceState"); }
                                }
                            }
                        }
                    }
                    else
                    {
                        log.Debug("getCANTelemetricDataReportCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetCANTelemetricDataReportCanceled);
                    }
                }
                else
                {
                    log.Error("getCANTelemetricDataReportCompleted() ERROR returned", e.Error);
                    // A FaultException carries a server message worth showing; any other error
                    // shows the generic communication error text in the same format string.
                    clientGuiServices.MessageBoxPopUpError(String.Format( Catalog.Msg_GetCANTelemetricDataReportError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Catalog.Exception_CommunicationError
                    ));
                }
            }
            catch (Exception exception)
            { log.Error("getCANTelemetricDataReportCompleted EXCEPTION", exception); throw exception; }
            finally
            { clientServices.Server.GetCANTelemetricDataReportCompleted -= getCANTelemetricDataReportCompletedWeakEventHandler.EventHandler; }
        }

        /// <summary>
        /// Handles one page of CAN chart archive data. Replies whose UserState is not the resolver
        /// are only logged.
        /// </summary>
        private void getCANReportChartDataPageCompleted(Object sender, GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Should not happen but when the Url changes for the client (Like with the AutoComplete web service proxy xap)
                // this code can be called from a background thread.
                try { UIDispatcher.BeginInvoke(new Action<Object, GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs>(getCANReportChartDataPageCompleted), sender, e); }
                catch { }
                return;
            }

            try
            {
                // The resolver in UserState identifies the page request. On cancel or error,
                // CallOnGetDataPageCompleted is still called with success false, an empty list and
                // a total of 0, so the resolver gets an answer on every path.
                if (e.UserState != null && e.UserState is AsyncPagedDataProvider_Resolver_CANReportChartData)
                {
                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        { CallOnGetDataPageCompleted(e.UserState as AsyncPagedDataProvider_Resolver_CANReportChartData, 
                            true, e.Result, e.extTotalItemsCount); }
                        else
                        {
                            log.Debug("getCANReportChartDataPageCompleted() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetCANReportChartDataPageCanceled);
                            CallOnGetDataPageCompleted(e.UserState as AsyncPagedDataProvider_Resolver_CANReportChartData, false,
                                new List<LevelWatchedDeviceStateArchive>(), 0);
                        }
                    }
                    else
                    {
                        log.Error("getCANReportChartDataPageCompleted() ERROR returned", e.Error);
                        clientGuiServices.MessageBoxPopUpError(String.Format( Catalog.Msg_GetCANReportChartDataPageError,
                            (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Catalog.Exception_CommunicationError
                        ));
                        CallOnGetDataPageCompleted(e.UserState as AsyncPagedDataProvider_Resolver_CANReportChartData, false,
                            new List<LevelWatchedDeviceStateArchive>(), 0);
                    }
                }
                else
                { log.WarnFormat( "Data aren't intended pro can report charts" ); }
            }
            catch (Exception exception)
            { log.Error("getCANReportChartDataPageCompleted EXCEPTION", exception); throw exception; }
        }

        #endregion PRIVATE EVENT METHODS

        #region PRIVATE EVENT METHODS - IMPORT PAYMENT CARDS DATA

        /// <summary>
        /// Reports upload progress of the payment-card file; the Downloading* indicator properties
        /// serve this upload as well.
        /// </summary>
        private void paymentCardsDataUploadingProgress(Object sender, UploadProgressChangedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Should not happen but when the Url changes for the client (Like with the AutoComplete web service proxy xap)
                // this code can be called from a background thread.
                try { UIDispatcher.BeginInvoke(new Action<Object, UploadProgressChangedEventArgs>(paymentCardsDataUploadingProgress), sender, e); }
                catch { }
                return;
            }

            // update data downloading progress indicator
            DownloadingDataInProgress = true;
            DownloadProgressMessage = Catalog.BusyIndicator_UploadingData;
            // ProgressPercentage is copied as is, e.g. 40 while 40 percent of the file has been
            // sent.
            DownloadingDataProgressPercentage = e.ProgressPercentage;
        }

        /// <summary>
        /// Second step of the import chain. It clears the progress indicator, and on a successful
        /// upload starts server-side preprocessing of the uploaded file. Cancel and error only show
        /// a message, and the chain stops there.
        /// </summary>
        private void paymentCardsDataUploadCompleted(Object sender, UploadPaymentCardDataCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Should not happen but when the Url changes for the client (Like with the AutoComplete web service proxy xap)
                // this code can be called from a background thread.
                try { UIDispatcher.BeginInvoke(new Action<Object, UploadPaymentCardDataCompletedEventArgs>(paymentCardsDataUploadCompleted), sender, e); }
                catch { }
                return;
            }

            try
            {
                // The indicator is cleared before the result is checked, so it never stays on
                // after a failed or cancelled upload.
                DownloadingDataInProgress = false;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        AccountingReceiptsIsBusy = true;
                        AccountingReceiptsBusyMessage = Catalog.BusyIndicator_PreprocessingPaymentCardsData;
                        // Attached before the async call; preprocessPaymentCardDataCompleted
                        // detaches it again.
                        clientServices.Server.PreprocessPaymentCardDataCompleted += 
                            preprocessPaymentCardDataCompletedWeakEventHandler.EventHandler;
                        // The server-side file name and card data type are kept in fields because
                        // selectPaymentCardsViewClosed_ImportPaymentCardsData passes them to
                        // ImportPaymentCardDataAsync later.
                        serverSidePaymentCardsFile = e.FileName;
                        paymentCardDataImportType = e.CardDataType;
                        clientServices.Server.PreprocessPaymentCardDataAsync(serverSidePaymentCardsFile, paymentCardDataImportType);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_UploadPaymentCardsDataCanceled);
                    }
                }
                else
                {
                    log.Error("paymentCardsDataUploadCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(String.Format( Catalog.Msg_UploadPaymentCardsDataError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Catalog.Exception_CommunicationError
                    ));
                }
            }
            catch (Exception exception)
            { log.Error("paymentCardsDataUploadCompleted EXCEPTION", exception); throw exception; }
        }

        /// <summary>
        /// Third step. A false Result means the server could not read the file. A true Result keeps
        /// the importable cards and either warns about unassigned cards or moves straight on to
        /// card selection.
        /// </summary>
        private void preprocessPaymentCardDataCompleted(Object sender, PreprocessPaymentCardDataCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Should not happen but when the Url changes for the client (Like with the AutoComplete web service proxy xap)
                // this code can be called from a background thread.
                try { UIDispatcher.BeginInvoke(new Action<Object, PreprocessPaymentCardDataCompletedEventArgs>(preprocessPaymentCardDataCompleted), sender, e); }
                catch { }
                return;
            }

            try
            {
                AccountingReceiptsIsBusy = false;
                // The handler is detached first, before any branch, so it runs once per
                // preprocessing request.
                clientServices.Server.PreprocessPaymentCardDataCompleted -= preprocessPaymentCardDataCompletedWeakEventHandler.EventHandler;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        if (e.Result)
                        {
                            // Stored for paymentCardsManagementViewClosed_ImportPaymentCardsData,
                            // which offers these cards in the selection view.
                            paymentCardsForImport = e.extCardsForImport;
                            PaymentCard[] unassignedCards = e.extUnassignedCards;
                            // With any unassigned card, the flow continues from
                            // somePaymentCardsUnassignedInfoDialogClosed after the notice is
                            // closed, not from here.
                            if (unassignedCards.Length > 0)
                            {
                                // show alert warning if panel contains any unassigned cards
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_SomePaymentCardsAreUnassigned, somePaymentCardsUnassignedInfoDialogClosed);
                            }
                            else
                            { paymentCardsManagementViewClosed_ImportPaymentCardsData_WeakEvent.Event(null, MessageBoxResult.OK); }
                        }
                        else
                        {
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_CantImportPaymentsCardDataFile);
                        }
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_PreprocessPaymentCardsDataCanceled);
                    }
                }
                else
                {
                    log.Error("preprocessPaymentCardDataCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(String.Format(Catalog.Msg_PreprocessPaymentCardsDataError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Catalog.Exception_CommunicationError
                    ));
                }
            }
            catch (Exception exception)
            { log.Error("preprocessPaymentCardDataCompleted EXCEPTION", exception); throw exception; }
        }

        /// <summary>
        /// Fourth step: opens the payment card selection view, offering the cards kept from
        /// preprocessing. extResult is not checked, so the selection view opens whatever result the
        /// management view returned.
        /// </summary>
        private void paymentCardsManagementViewClosed_ImportPaymentCardsData(IPaymentCardsManagementViewModel extViewModel, MessageBoxResult extResult)
        {
            // code to execute on UI thread where is necessary
            if (!UIDispatcher.CheckAccess())
            {
                try { UIDispatcher.BeginInvoke(new Action<IPaymentCardsManagementViewModel, MessageBoxResult>(paymentCardsManagementViewClosed_ImportPaymentCardsData), extViewModel, extResult); }
                catch { }
                return;
            }

            try
            {
                if (extViewModel != null)
                { extViewModel.OnViewClosed -= paymentCardsManagementViewClosed_ImportPaymentCardsData_WeakEvent.Event; }

                var SelectPaymentCards_viewModel = clientGuiServices.SelectPaymentCardsViewModel;
                SelectPaymentCards_viewModel.ViewCaption = Catalog.Caption_SelectPaymentCardsForImport;
                SelectPaymentCards_viewModel.AvailableCards = paymentCardsForImport;
                SelectPaymentCards_viewModel.OnViewClosed += selectPaymentCardsViewClosed_ImportPaymentCardsData_WeakEvent.Event;
                SelectPaymentCards_viewModel.View.Show();
            }
            catch (Exception exception)
            { log.Error("paymentCardsManagementViewClosed_ImportPaymentCardsData EXCEPTION", exception); throw exception; }
        }

        /// <summary>
        /// Fifth step. Only OK with at least one selected card starts the import; cancelling does
        /// nothing, and OK with no cards shows a notice.
        /// </summary>
        private void selectPaymentCardsViewClosed_ImportPaymentCardsData(ISelectPaymentCardsViewModel extViewModel, MessageBoxResult extResult)
        {
            // code to execute on UI thread where is necessary
            if (!UIDispatcher.CheckAccess())
            {
                try { UIDispatcher.BeginInvoke(new Action<ISelectPaymentCardsViewModel, MessageBoxResult>(selectPaymentCardsViewClosed_ImportPaymentCardsData), extViewModel, extResult); }
                catch { }
                return;
            }

            try
            {
                // The handler is detached before the result is checked, so every close of this
                // view ends the subscription.
                extViewModel.OnViewClosed -= selectPaymentCardsViewClosed_ImportPaymentCardsData_WeakEvent.Event;
                if (extResult == MessageBoxResult.OK)
                {
                    if (extViewModel.SelectedCards.Length > 0)
                    {
                        AccountingReceiptsIsBusy = true;
                        AccountingReceiptsBusyMessage = Catalog.BusyIndicator_ImportingPaymentCardsData;
                        clientServices.Server.ImportPaymentCardDataCompleted += importPaymentCardDataCompletedWeakEventHandler.EventHandler;
                        // Reuses the file name and data type saved at upload completion and sends
                        // only the card IDs, e.g. two selected cards give an array of two IDs.
                        clientServices.Server.ImportPaymentCardDataAsync(serverSidePaymentCardsFile, paymentCardDataImportType,
                            extViewModel.SelectedCards.Select((PaymentCard card) => { return card.ID; }).ToArray());
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_AnyPaymentCardForDataImportSelected);
                    }
                }
            }
            catch (Exception exception)
            { log.Error("paymentCardsManagementViewClosed_ImportPaymentCardsData EXCEPTION", exception); throw exception; }
        }

        /// <summary>
        /// Final step. It clears the busy state, detaches, and on success reports it and reloads
        /// the rides book so the imported payment data become visible.
        /// </summary>
        private void importPaymentCardDataCompleted(Object sender, ImportPaymentCardDataCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Should not happen but when the Url changes for the client (Like with the AutoComplete web service proxy xap)
                // this code can be called from a background thread.
                try { UIDispatcher.BeginInvoke(new Action<Object, ImportPaymentCardDataCompletedEventArgs>(importPaymentCardDataCompleted), sender, e); }
                catch { }
                return;
            }

            try
            {
                // Busy is cleared and the handler detached before any branch, so neither stays set
                // after an error or cancel.
                AccountingReceiptsIsBusy = false;
                clientServices.Server.ImportPaymentCardDataCompleted -= importPaymentCardDataCompletedWeakEventHandler.EventHandler;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        if (e.Result)
                        {
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ImportPaymentCardsDataSuccessful);
                            ReloadRidesBoookData();
                        }
                        else
                        {
                            // A false Result reuses the same "cannot import file" message as a
                            // failed preprocessing step.
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_CantImportPaymentsCardDataFile);
                        }
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ImportPaymentCardsDataCanceled);
                    }
                }
                else
                {
                    log.Error("importPaymentCardDataCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(String.Format( Catalog.Msg_ImportPaymentCardsDataError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Catalog.Exception_CommunicationError
                    ));
                }
            }
            catch (Exception exception)
            { log.Error("importPaymentCardDataCompleted EXCEPTION", exception); throw exception; }
        }

        #endregion PRIVATE EVENT METHODS - IMPORT PAYMENT CARDS DATA
    }
}
