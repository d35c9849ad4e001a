/*
 * Builds the rides-book view model. It checks and stores the injected services, creates a delegate
 * and a weak wrapper for each asynchronous server completion and each dialog-close callback, and
 * subscribes to driver-update, current-user and paged-archive completion notifications. It then
 * sets the initial tab selections and busy-indicator texts. Finally it creates the paged CAN chart
 * data view with this instance as its page provider, so chart pages come back through this class.
 * The properties shown here all read and write their backing fields under the shared syncObj lock,
 * and raise a change notification only when the stored value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using System.ComponentModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using DanielVaughan.Logging;
using Ixrazo.Utils.Silverlight.Interface;
using Autofac;
using Ixrazo.Control.Interface.SILBL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel,
        AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        #region Constructors
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="RidesBookViewModel" />, используя соответсвующее предствление.
        /// </summary>
        /// <param name="extView">Представление (связанное с этой моделью предствления).</param>
        public RidesBookViewModel(IRidesBookView extView, IUIDispatcher extUIDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            IClientViewModelServices extClientServices, ISilViewModelGuiServices extClientGuiServices, ILog extLog, IRidesBookViewGUISettingsInfoServices extGUISettingsInfoFactory,
            IRideStateBrushFactory extRideStateBrushFactory, IEngineCounterCalibrationConstantSelector extEngineCounterCalibrationConstantSelector, IRidesBookRideFuelAccountingReceiptProcessor extFuelAccountingReceiptsProcessor, IHistogramDataChartInfoFactory extHistogramDataFactory, IDeviceStateEventInfoItemFactory extDeviceStateEIInfoFactory, IAsyncDataPagedCollectionViewFactory extAsyncDataPagedCollectionViewFactory)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The lock object is created before anything else because every property accessor
            // shown here locks on it, and the constructor itself assigns BusyMessage further down.
            // A null lock target would make those assignments throw ArgumentNullException.
            syncObj = new object();
            #region Incoming parameter's validation
            // Dependencies are checked one at a time in the listed order. The first null one
            // throws ArgumentNullException with its parameter name, so a caller sees only the
            // first missing dependency even when several are null. No field below is assigned
            // until every check has passed.
            if (extUIDispatcher == null)
            {
                throw new ArgumentNullException("extUIDispatcher");
            }
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }
            if (extClientGuiServices == null)
            {
                throw new ArgumentNullException("extClientGuiServices");
            }
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }
            if (extGUISettingsInfoFactory == null)
            {
                throw new ArgumentNullException("extGUISettingsInfoFactory");
            }
            if (extRideStateBrushFactory == null)
            {
                throw new ArgumentNullException("extRideStateBrushFactory");
            }
            if (extEngineCounterCalibrationConstantSelector == null)
            {
                throw new ArgumentNullException("extEngineCounterCalibrationConstantSelector");
            }
            if (extFuelAccountingReceiptsProcessor == null)
            {
                throw new ArgumentNullException("extFuelAccountingReceiptsProcessor");
            }
            if (extHistogramDataFactory == null)
            {
                throw new ArgumentNullException("extHistogramDataFactory");
            }
            if (extDeviceStateEIInfoFactory == null)
            {
                throw new ArgumentNullException("extDeviceStateEIInfoFactory");
            }
            #endregion
            // Fields are assigned only after all checks pass, so the rest of the class can use
            // these services without testing them for null.
            uiDispatcher = extUIDispatcher;
            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;
            log = extLog;
            guiSettingsInfoServices = extGUISettingsInfoFactory;
            rideStateBrushFactory = extRideStateBrushFactory;
            ecCalibrationSelector = extEngineCounterCalibrationConstantSelector;
            fuelAccountingReceiptsProcessor = extFuelAccountingReceiptsProcessor;
            histogramDataFactory = extHistogramDataFactory;
            deviceStateEIInfoFactory = extDeviceStateEIInfoFactory;

            // The selection collection starts empty rather than null, so the view can bind to it
            // and see additions as soon as the instance exists.
            MultipleSelectedRides = new ObservableCollection<RidesBookRideInfoItem>();

            #region weak events management
            // Each callback gets two fields: the plain delegate and a weak wrapper built around
            // that delegate. Keeping the delegate in its own field keeps it reachable for as long
            // as this instance is reachable. The wrapper's Event or EventHandler member is what
            // gets attached to outside sources, as done below for current-user and paged-archive
            // notifications. Action pairs receive a dialog view model and its MessageBoxResult,
            // and EventHandler pairs receive the completion arguments of an asynchronous server
            // call.
            openRidesBookFinishedReference = new Action<ISelectDeviceViewModel, MessageBoxResult>(OpenRidesBookFinished);
            openRidesBookFinishedWeakEvent = new WeakReferenceEvent<ISelectDeviceViewModel, MessageBoxResult>(openRidesBookFinishedReference);

            // Loading rides-book data and loading the list of available months are separate server
            // calls, so each has its own completion pair with its own arguments type.
            getRidesBookDataFinishedReference = new EventHandler<GetRidesBookDataCompletedEventArgs>(GetRidesBookDataFinished);
            getRidesBookDataFinishedWeakEventHandler = new WeakReferenceEventHandler<GetRidesBookDataCompletedEventArgs>(getRidesBookDataFinishedReference);

            getRidesBookAvailableMonthsFinishedReference = new EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>(GetRidesBookAvailableMonthsFinished);
            getRidesBookAvailableMonthsFinishedWeakEventHandler = new WeakReferenceEventHandler<GetRidesBookAvailableMonthsCompletedEventArgs>(getRidesBookAvailableMonthsFinishedReference);

            ridesBookExportSettingsFinishedReference = new Action<IRidesBookExportSettingsViewModel, MessageBoxResult>(RidesBookExportSettingsFinished);
            ridesBookExportSettingsFinishedWeakEvent = new WeakReferenceEvent<IRidesBookExportSettingsViewModel, MessageBoxResult>(ridesBookExportSettingsFinishedReference);

            // The five single-device export kinds (rides, days, months, engine counter and rides
            // through state) each have their own completion pair, because each server call reports
            // completion with a different arguments type.
            exportRidesFinishedReference = new EventHandler<ExportRidesCompletedEventArgs>(ExportRidesFinished);
            exportRidesFinishedWeakEventHandler = new WeakReferenceEventHandler<ExportRidesCompletedEventArgs>(exportRidesFinishedReference);

            exportDaysFinishedReference = new EventHandler<ExportDaysCompletedEventArgs>(ExportDaysFinished);
            exportDaysFinishedWeakEventHandler = new WeakReferenceEventHandler<ExportDaysCompletedEventArgs>(exportDaysFinishedReference);

            exportMonthsFinishedReference = new EventHandler<ExportMonthsCompletedEventArgs>(ExportMonthsFinished);
            exportMonthsFinishedWeakEventHandler = new WeakReferenceEventHandler<ExportMonthsCompletedEventArgs>(exportMonthsFinishedReference);

            exportEngineCounterFinishedReference = new EventHandler<ExportEngineCounterCompletedEventArgs>(ExportEngineCounterFinished);
            exportEngineCounterFinishedWeakEventHandler = new WeakReferenceEventHandler<ExportEngineCounterCompletedEventArgs>(exportEngineCounterFinishedReference);

            exportRidesThroughStateFinishedReference = new EventHandler<ExportRidesThroughStateCompletedEventArgs>(ExportRidesThroughStateFinished);
            exportRidesThroughStateFinishedWeakEventHandler = new WeakReferenceEventHandler<ExportRidesThroughStateCompletedEventArgs>(exportRidesThroughStateFinishedReference);

            // Mileage handling uses four callbacks: reading mileages, closing the edit dialog,
            // applying a manual reading and deleting all mileages. The last two report plain
            // AsyncCompletedEventArgs, which carry only error, cancellation and user state, with
            // no result payload.
            readDeviceMileagesCompletedReference = new EventHandler<ReadDeviceMileagesCompletedEventArgs>(ReadDeviceMileagesCompleted);
            readDeviceMileagesCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadDeviceMileagesCompletedEventArgs>(readDeviceMileagesCompletedReference);

            editDeviceMileageFinishedReference = new Action<IEditDeviceMileageViewModel, MessageBoxResult>(EditDeviceMileageFinished);
            editDeviceMileageFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceMileageViewModel, MessageBoxResult>(editDeviceMileageFinishedReference);

            applyManualMileageReadingCompletedReference = new EventHandler<AsyncCompletedEventArgs>(ApplyManualMileageReadingCompleted);
            applyManualMileageReadingCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(applyManualMileageReadingCompletedReference);

            deleteDeviceAllMileagesCompletedReference = new EventHandler<AsyncCompletedEventArgs>(DeleteDeviceAllMileagesCompleted);
            deleteDeviceAllMileagesCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(deleteDeviceAllMileagesCompletedReference);
            // Of the pairs in this block, this current-user pair is the only one whose wrapper is
            // attached in this constructor, at the OnCurrentUserChanged subscription below.
            currenUserChangedReference = new Action<WebUser>(CurrentUserChanged);
            currenUserChangedWeakEvent = new WeakReferenceEvent<WebUser>(currenUserChangedReference);

            editRidesBookColumnsSettingsFinishedReference = new Action<IEditRidesBookColumnsSettingsViewModel, MessageBoxResult>(EditRidesBookColumnsSettingsFinished);
            editRidesBookColumnsSettingsFinishedWeakEvent = new WeakReferenceEvent<IEditRidesBookColumnsSettingsViewModel, MessageBoxResult>(editRidesBookColumnsSettingsFinishedReference);

            // Saving the user's GUI settings and the "don't show null rides" option both complete
            // with plain AsyncCompletedEventArgs, so their handlers can only inspect error and
            // cancellation state.
            updateWEBUserGUISettingsCompletedReference = new EventHandler<AsyncCompletedEventArgs>(UpdateWEBUserGUISettingsCompleted);
            updateWEBUserGUISettingsCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(updateWEBUserGUISettingsCompletedReference);

            serverUpdateDontShowNullRidesCompletedReference = new EventHandler<AsyncCompletedEventArgs>(ServerUpdateDontShowNullRidesCompleted);
            serverUpdateDontShowNullRidesCompletedWeakEvent = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(serverUpdateDontShowNullRidesCompletedReference);

            serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedReference = new EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs>(serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted);
            serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent = new WeakReferenceEventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs>(serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedReference);

            // Accounting receipts and monthly fuel tank rests are read by separate server calls.
            // Each also gets its own busy text further down, so their loading can be shown apart
            // from the main rides-book load.
            readRidesBookDeviceAccountingReceiptsCompletedReference = new EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs>(readRidesBookDeviceAccountingReceiptsCompleted);
            readRidesBookDeviceAccountingReceiptsCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs>(readRidesBookDeviceAccountingReceiptsCompletedReference);

            readRidesBookDeviceMonthlyFuelTankRestsCompletedReference = new EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs>(readRidesBookDeviceMonthlyFuelTankRestsCompleted);
            readRidesBookDeviceMonthlyFuelTankRestsCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs>(readRidesBookDeviceMonthlyFuelTankRestsCompletedReference);
            // Setting a ride reason involves a selection dialog and a server call, and each of
            // these has its own pair: one for the dialog close with its MessageBoxResult, one for
            // the server completion.
            selectRideReasonFinishedReference = new Action<ISelectRideReasonViewModel, MessageBoxResult>(selectRideReasonFinished);
            selectRideReasonFinishedWeakEvent = new WeakReferenceEvent<ISelectRideReasonViewModel, MessageBoxResult>(selectRideReasonFinishedReference);

            setRidesReasonCompletedReference = new EventHandler<SetRidesReasonCompletedEventArgs>(setRidesReasonCompleted);
            setRidesReasonCompletedWeakEventHandler = new WeakReferenceEventHandler<SetRidesReasonCompletedEventArgs>(setRidesReasonCompletedReference);
            getCANTelemetricDataReportCompletedReference = new EventHandler<GetCANTelemetricDataReportCompletedEventArgs>(getCANTelemetricDataReportCompleted);
            getCANTelemetricDataReportCompletedWeakEventHandler = new WeakReferenceEventHandler<GetCANTelemetricDataReportCompletedEventArgs>(getCANTelemetricDataReportCompletedReference);
            // Payment card data handling has an upload progress callback, completion callbacks for
            // upload, preprocessing and import, and two dialog-close callbacks for the payment
            // card management and selection views.
            paymentCardsDataUploadingProgressReference = new EventHandler<UploadProgressChangedEventArgs>(paymentCardsDataUploadingProgress);
            paymentCardsDataUploadingProgressWeakEventHandler = new WeakReferenceEventHandler<UploadProgressChangedEventArgs>(paymentCardsDataUploadingProgressReference);
            paymentCardsDataUploadCompletedReference = new EventHandler<UploadPaymentCardDataCompletedEventArgs>(paymentCardsDataUploadCompleted);
            paymentCardsDataUploadCompletedWeakEventHandler = new WeakReferenceEventHandler<UploadPaymentCardDataCompletedEventArgs>(paymentCardsDataUploadCompletedReference);
            preprocessPaymentCardDataCompletedReference = new EventHandler<PreprocessPaymentCardDataCompletedEventArgs>(preprocessPaymentCardDataCompleted);
            preprocessPaymentCardDataCompletedWeakEventHandler = new WeakReferenceEventHandler<PreprocessPaymentCardDataCompletedEventArgs>(preprocessPaymentCardDataCompletedReference);
            importPaymentCardDataCompletedReference = new EventHandler<ImportPaymentCardDataCompletedEventArgs>(importPaymentCardDataCompleted);
            importPaymentCardDataCompletedWeakEventHandler = new WeakReferenceEventHandler<ImportPaymentCardDataCompletedEventArgs>(importPaymentCardDataCompletedReference);
            paymentCardsManagementViewClosed_ImportPaymentCardsData_Reference = new Action<IPaymentCardsManagementViewModel, MessageBoxResult>(paymentCardsManagementViewClosed_ImportPaymentCardsData);
            paymentCardsManagementViewClosed_ImportPaymentCardsData_WeakEvent = new WeakReferenceEvent<IPaymentCardsManagementViewModel, MessageBoxResult>(paymentCardsManagementViewClosed_ImportPaymentCardsData_Reference);
            selectPaymentCardsViewClosed_ImportPaymentCardsData_Reference = new Action<ISelectPaymentCardsViewModel, MessageBoxResult>(selectPaymentCardsViewClosed_ImportPaymentCardsData);
            selectPaymentCardsViewClosed_ImportPaymentCardsData_WeakEvent = new WeakReferenceEvent<ISelectPaymentCardsViewModel, MessageBoxResult>(selectPaymentCardsViewClosed_ImportPaymentCardsData_Reference);
            getRidesWithLazyDataCompletedReference = new EventHandler<GetRidesWithLazyDataCompletedEventArgs>(getRidesWithLazyDataCompleted);
            getRidesWithLazyDataCompletedWeakEventHandler = new WeakReferenceEventHandler<GetRidesWithLazyDataCompletedEventArgs>(getRidesWithLazyDataCompletedReference);
            // Bulk export has a device selection dialog callback, an export settings dialog
            // callback and one completion pair per bulk export kind, including the
            // all-vehicles-to-one-file and per-user variants.
            selectDevicesForBulkExportFinished_Reference = new Action<ISelectDeviceViewModel, MessageBoxResult>(selectDevicesForBulkExportFinished);
            selectDevicesForBulkExportFinished_WeakEvent = new WeakReferenceEvent<ISelectDeviceViewModel, MessageBoxResult>(selectDevicesForBulkExportFinished_Reference);
            ridesBookBulkExportSettingsFinished_Reference = new Action<IRidesBookExportSettingsViewModel, MessageBoxResult>(ridesBookBulkExportSettingsFinished);
            ridesBookBulkExportSettingsFinished_WeakEvent = new WeakReferenceEvent<IRidesBookExportSettingsViewModel, MessageBoxResult>(ridesBookBulkExportSettingsFinished_Reference);
            bulkExportRidesFinished_Reference = new EventHandler<BulkExportRidesCompletedEventArgs>(bulkExportRidesFinished);
            bulkExportRidesFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportRidesCompletedEventArgs>(bulkExportRidesFinished_Reference);
            bulkExportDaysFinished_Reference = new EventHandler<BulkExportDaysCompletedEventArgs>(bulkExportDaysFinished);
            bulkExportDaysFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportDaysCompletedEventArgs>(bulkExportDaysFinished_Reference);
            bulkExportMonthsFinished_Reference = new EventHandler<BulkExportMonthsCompletedEventArgs>(bulkExportMonthsFinished);
            bulkExportMonthsFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportMonthsCompletedEventArgs>(bulkExportMonthsFinished_Reference);
            bulkExportEngineCounterFinished_Reference = new EventHandler<BulkExportEngineCounterCompletedEventArgs>(bulkExportEngineCounterFinished);
            bulkExportEngineCounterFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportEngineCounterCompletedEventArgs>(bulkExportEngineCounterFinished_Reference);
            bulkExportRidesThroughStateFinished_Reference = new EventHandler<BulkExportRidesThroughStateCompletedEventArgs>(bulkExportRidesThroughStateFinished);
            bulkExportRidesThroughStateFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportRidesThroughStateCompletedEventArgs>(bulkExportRidesThroughStateFinished_Reference);
            // Setting ride types completes with plain AsyncCompletedEventArgs, like the other
            // server updates that return no result of their own.
            setRidesTypeCompletedReference = new EventHandler<AsyncCompletedEventArgs>(setRidesTypeCompleted);
            setRidesTypeCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(setRidesTypeCompletedReference);
            bulkExportRidesAllVehiclesToOneFileFinished_Reference = new EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs>(bulkExportRidesAllVehiclesToOneFileFinished);
            bulkExportRidesAllVehiclesToOneFileFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs>(bulkExportRidesAllVehiclesToOneFileFinished_Reference);
            bulkExportRidesPerUserFinished_Reference = new EventHandler<BulkExportRidesPerUserCompletedEventArgs>(bulkExportRidesPerUserFinished);
            bulkExportRidesPerUserFinished_WeakEventHandler = new WeakReferenceEventHandler<BulkExportRidesPerUserCompletedEventArgs>(bulkExportRidesPerUserFinished_Reference);
            #endregion
            // Subscribed directly with the method rather than through a weak wrapper, so the
            // drivers configuration holds a strong reference to this instance for as long as the
            // subscription lasts.
            clientServices.DriversConfig.DriversUpdated += driversUpdated;

            // The initial selections are taken from the view: the rides tab as the main tab and
            // the engine counter 2 sub-tab as the engine counter sub-tab.
            SelectedTabItem = extView.RidesTab;
            SelectedEngineCounterSubTabItem = extView.EngineCounter2SubTab;

            #region BusyIndicator message init
            // Each busy text is taken once from the resource catalog. Mileages, accounting
            // receipts and fuel tank rests have their own texts, so each area can show its own
            // loading message. BusyMessage is assigned through its private setter, which takes the
            // lock and notifies listeners if the text changes.
            BusyMessage = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.BusyIndicator_LoadingRidesBookData;
            DeviceMileagesBusyMessage = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.BusyIndicator_LoadingDeviceMileagesData;
            AccountingReceiptsBusyMessage = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.BusyIndicator_LoadingAccountingReceiptsData;
            MonthlyFuelTankRestsBusyMessage = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.BusyIndicator_LoadingMonthlyFuelTankRestsData;
            #endregion

            // Attached through the weak wrapper's Event member, so the client services hold the
            // wrapper rather than a delegate bound directly to this instance's method.
            clientServices.OnCurrentUserChanged += currenUserChangedWeakEvent.Event;


            // The page-completion handler is wired to the server before the paged view is created.
            // It is therefore already attached when the factory receives this instance as
            // provider, even if creating the view issues a page request at once.
            getCANReportChartDataPageCompletedReference = new EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs>(getCANReportChartDataPageCompleted);
            getCANReportChartDataPageCompletedWeakEventHandler = new WeakReferenceEventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs>(getCANReportChartDataPageCompletedReference);
            clientServices.Server.GetLevelWatchedDeviceStateArchivePagedCompleted += getCANReportChartDataPageCompletedWeakEventHandler.EventHandler;

            // The factory receives the UI dispatcher and this instance, which implements the paged
            // data provider interface for LevelWatchedDeviceStateArchive items, so chart page
            // loads are routed back to this class.
            CANReportChartData = extAsyncDataPagedCollectionViewFactory.Create_CANReportChartData(uiDispatcher, this);
            // The page size comes from the class constant and is set right after creation. It and
            // the collection-changed subscription are the final steps of construction.
            CANReportChartData.PageSize = CAN_REPORT_CHART_DATA_PAGE_SIZE;
            CANReportChartData.CollectionChanged += canReportDataCollectionChanged;

        }
        #endregion
        #region Properties
        /// <summary>
        /// The map view model is read and written under syncObj. Because the property type is an
        /// interface, the != in the setter compares references, so assigning the same instance
        /// again raises no notification, while assigning a different instance (or null after a
        /// value) raises one.
        /// </summary>
        public virtual IRidesBookMapViewModel RidesBookMapVM
        {
            get
            {
                lock (syncObj)
                {
                    { return _ridesBookMapVM; }
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != _ridesBookMapVM)
                    {
                        _ridesBookMapVM = value;
                        CallPropertyChanged("RidesBookMapView");
                    }
                }
            }
        }

        /// <summary>
        /// Получает или задает признак IsBusy для текущего вью.
        /// </summary>
        /// <value>
        ///   <c>true</c> если IsBusy истина; иначе, <c>false</c>.
        /// </value>
        public bool IsBusy
        {
            // Reads under the lock so a value written from another thread through the locked
            // setter is seen consistently.
            get
            {
                lock (syncObj)
                {
                    { return _isBusy; }
                }
            }

            // The setter is private, so only this class can change the flag. A notification is
            // raised only on a real change: setting true twice in a row raises once.
            private set
            {
                lock (syncObj)
                {
                    if (value != _isBusy)
                    {
                        _isBusy = value;
                        CallPropertyChanged(Utils.Silverlight.ExpressionHelper.TODO_RefactorMe_GetMemberName(() => IsBusy));
                    }
                }
            }
        }

        /// <summary>
        /// Получает или задает текст, отображаемый на BusyIndicator'е
        /// </summary>
        /// <value>
        /// Текст, отображаемый на BusyIndicator'е
        /// </value>
        public string BusyMessage
        {
            // The getter replaces a stored null with String.Empty and keeps it, so bindings never
            // receive null. Because this getter writes to the field, it takes the lock like the
            // setter does.
            get
            {
                lock (syncObj)
                {
                    if (_busyMessage == null)
                    {
                        _busyMessage = String.Empty;
                    }
                    { return _busyMessage; }
                }
            }

            private set
            {
                lock (syncObj)
                {
                    // For strings, != compares text by value, so assigning an equal text raises
                    // nothing. Once a read has turned null into String.Empty, assigning
                    // String.Empty also raises nothing, while assigning null stores null and
                    // raises once, and the next read turns it back into String.Empty.
                    if (value != _busyMessage)
                    {
                        _busyMessage = value;
                        CallPropertyChanged(Utils.Silverlight.ExpressionHelper.TODO_RefactorMe_GetMemberName(() => BusyMessage));
                    }
                }
            }
        }

        /// <summary>
        /// Получает или задает признак "В данный момент идёт загрузка и/или построение таблицы результатов", использующийся для сообщения об этом tuneCtl
        /// </summary>
        /// <value>
        /// Признак "В данный момент идёт загрузка и/или построение таблицы результатов", использующийся для сообщения об этом tuneCtl
        /// </value>
        public bool DownloadingDataInProgress
        {
            // Read under the same lock as the other properties, so the flag and the busy values
            // are guarded by one shared object.
            get
            {
                lock (syncObj)
                {
                    { return _downloadingDataInProgress; }
                }
            }

            // Private setter with the same change check: going from false to true raises one
            // notification, and setting true again raises none.
            private set
            {
                lock (syncObj)
                {
                    if (value != _downloadingDataInProgress)
                    {
                        _downloadingDataInProgress = value;
                        CallPropertyChanged(Utils.Silverlight.ExpressionHelper.TODO_RefactorMe_GetMemberName(() => DownloadingDataInProgress));
                    }
                }
            }
        }
        #endregion
    }
}
