/*
 * Holds the state of the rides book view model: the injected services, the book data as the server
 * sent it, the values carried between the steps of the payment card import, one strong delegate
 * and one weak wrapper per dialog or server callback, and the backing fields of the bound
 * properties and commands. The receipt, tank rest and CAN report properties and the commands shown
 * here read and write their fields under the shared syncObj lock. Their collections and commands
 * are built on the first read. Their setters raise CallPropertyChanged only when the value
 * changes. Two Visibility properties compute pane visibility on every read from SelectedDevice and
 * SelectedRide and store nothing. The column visibility flags at the end have private setters, so
 * only this class can change them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using DanielVaughan.Logging;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// The fields of the rides book view model, and the few properties that the other pieces read
    /// or announce but do not declare. The constructors are in RidesBookViewModel.DesignerConstructor.cs
    /// (designer) and RidesBookViewModel.Constructor.cs (the one the container uses), the lock object in the first.
    /// </summary>
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, IViewModel<IRidesBookView>, IGeneralViewModel, AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        #region Constants
        /// <summary>
        /// How many archive records of the CAN report chart one paged server call brings.
        /// </summary>
        public const int CAN_REPORT_CHART_DATA_PAGE_SIZE = 100;
        #endregion

        #region Services (set once by the constructor)
        /// <summary>
        /// These are plain fields, not readonly, so the compiler does not enforce the set-once rule
        /// in the region name. That rule holds only as long as the code that assigns these fields
        /// keeps it.
        /// </summary>
        private ILog log;
        private IUIDispatcher uiDispatcher;
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        private IRidesBookViewGUISettingsInfoServices guiSettingsInfoServices;
        private IRideStateBrushFactory rideStateBrushFactory;
        private IEngineCounterCalibrationConstantSelector ecCalibrationSelector;
        private IRidesBookRideFuelAccountingReceiptProcessor fuelAccountingReceiptsProcessor;
        private IHistogramDataChartInfoFactory histogramDataFactory;
        private IDeviceStateEventInfoItemFactory deviceStateEIInfoFactory;
        #endregion

        #region State
        /// <summary>
        /// This class's own flag: the base keeps a private one of its own for its part of the
        /// disposal, so OnDispose here must not depend on it.
        /// </summary>
        private bool alreadyDisposed;
        private bool dontShowNullRidesChangeInProgress;
        private bool dontShowNullRidesChangeInProgressFromOutside;

        /// <summary>
        /// The data of the opened rides book as the server sent it; the Rides, Days, Months and
        /// engine counter lists are built from these. Null until a book is loaded.
        /// </summary>
        private RidesBookRide[] openedRidesBookRides;
        private RidesBookDay[] openedRidesBookDays;
        private RidesBookMonth[] openedRidesBookMonths;
        private RidesBookEngineCounter[] openedRidesBookEngineCounters;

        /// <summary>
        /// The devices picked for the bulk export; null until the device selection is confirmed.
        /// </summary>
        private WatchedDevice[] devicesForBulkExport;
        /// <summary>
        /// Address of the KML file that the server prepared for the last "show in Google Maps".
        /// </summary>
        private string lastGoogleMapKmlDataUrl;

        /// <summary>
        /// The payment card import runs in steps (upload, preprocess, pick cards, import); these
        /// carry the server-side file, its card type and the cards found in it between the steps.
        /// </summary>
        private string serverSidePaymentCardsFile;
        /// <summary>
        /// Being an enum, this never reads as null. Before the first upload it holds the enum's
        /// default value, so do not treat that value as "nothing picked".
        /// </summary>
        private PaymentCardType paymentCardDataImportType;
        private PaymentCard[] paymentCardsForImport;
        #endregion

        #region Weak events (each handler delegate is kept next to its weak wrapper, see the constructor)
        /// <summary>
        /// Two shapes of pair appear in this region. An Action taking a view model and a
        /// MessageBoxResult goes with a WeakReferenceEvent wrapper; these are the callbacks that
        /// report how a dialog was closed. An EventHandler over a CompletedEventArgs type goes with
        /// a WeakReferenceEventHandler wrapper; these belong to asynchronous server calls. The
        /// Reference half is an ordinary field, so it holds its delegate strongly for as long as
        /// this view model lives. Keep both halves of a pair together when one of them is renamed,
        /// added or removed.
        /// </summary>
        private Action<ISelectDeviceViewModel, MessageBoxResult> openRidesBookFinishedReference;
        private WeakReferenceEvent<ISelectDeviceViewModel, MessageBoxResult> openRidesBookFinishedWeakEvent;
        private EventHandler<GetRidesBookDataCompletedEventArgs> getRidesBookDataFinishedReference;
        private WeakReferenceEventHandler<GetRidesBookDataCompletedEventArgs> getRidesBookDataFinishedWeakEventHandler;
        private EventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> getRidesBookAvailableMonthsFinishedReference;
        private WeakReferenceEventHandler<GetRidesBookAvailableMonthsCompletedEventArgs> getRidesBookAvailableMonthsFinishedWeakEventHandler;
        private Action<IRidesBookExportSettingsViewModel, MessageBoxResult> ridesBookExportSettingsFinishedReference;
        private WeakReferenceEvent<IRidesBookExportSettingsViewModel, MessageBoxResult> ridesBookExportSettingsFinishedWeakEvent;
        /// <summary>
        /// There is one pair for each single-device export kind: rides, days, months, engine
        /// counter and rides through state. The bulk pairs further down repeat these five and add
        /// two more, all vehicles to one file and per user.
        /// </summary>
        private EventHandler<ExportRidesCompletedEventArgs> exportRidesFinishedReference;
        private WeakReferenceEventHandler<ExportRidesCompletedEventArgs> exportRidesFinishedWeakEventHandler;
        private EventHandler<ExportDaysCompletedEventArgs> exportDaysFinishedReference;
        private WeakReferenceEventHandler<ExportDaysCompletedEventArgs> exportDaysFinishedWeakEventHandler;
        private EventHandler<ExportMonthsCompletedEventArgs> exportMonthsFinishedReference;
        private WeakReferenceEventHandler<ExportMonthsCompletedEventArgs> exportMonthsFinishedWeakEventHandler;
        private EventHandler<ExportEngineCounterCompletedEventArgs> exportEngineCounterFinishedReference;
        private WeakReferenceEventHandler<ExportEngineCounterCompletedEventArgs> exportEngineCounterFinishedWeakEventHandler;
        private EventHandler<ExportRidesThroughStateCompletedEventArgs> exportRidesThroughStateFinishedReference;
        private WeakReferenceEventHandler<ExportRidesThroughStateCompletedEventArgs> exportRidesThroughStateFinishedWeakEventHandler;
        /// <summary>
        /// The mileage work uses four pairs: read, the edit dialog, apply a manual reading, and
        /// delete all mileages. The apply and delete calls complete with plain
        /// AsyncCompletedEventArgs, so all that comes back is Error, Cancelled and UserState. No
        /// result data is returned.
        /// </summary>
        private EventHandler<ReadDeviceMileagesCompletedEventArgs> readDeviceMileagesCompletedReference;
        private WeakReferenceEventHandler<ReadDeviceMileagesCompletedEventArgs> readDeviceMileagesCompletedWeakEventHandler;
        private Action<IEditDeviceMileageViewModel, MessageBoxResult> editDeviceMileageFinishedReference;
        private WeakReferenceEvent<IEditDeviceMileageViewModel, MessageBoxResult> editDeviceMileageFinishedWeakEvent;
        private EventHandler<AsyncCompletedEventArgs> applyManualMileageReadingCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> applyManualMileageReadingCompletedWeakEventHandler;
        private EventHandler<AsyncCompletedEventArgs> deleteDeviceAllMileagesCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> deleteDeviceAllMileagesCompletedWeakEventHandler;
        /// <summary>
        /// The currenUser spelling is kept as in the field names. This pair takes a single WebUser,
        /// so it is neither a dialog-closed callback nor a server completion.
        /// </summary>
        private Action<WebUser> currenUserChangedReference;
        private WeakReferenceEvent<WebUser> currenUserChangedWeakEvent;
        private Action<IEditRidesBookColumnsSettingsViewModel, MessageBoxResult> editRidesBookColumnsSettingsFinishedReference;
        private WeakReferenceEvent<IEditRidesBookColumnsSettingsViewModel, MessageBoxResult> editRidesBookColumnsSettingsFinishedWeakEvent;
        /// <summary>
        /// This completion uses AsyncCompletedEventArgs, so a handler can only learn whether the
        /// settings update failed or was cancelled. It gets no settings object back.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> updateWEBUserGUISettingsCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> updateWEBUserGUISettingsCompletedWeakEventHandler;
        /// <summary>
        /// These two pairs end in WeakEvent but are declared as WeakReferenceEventHandler, the same
        /// type as the other server completions. Go by the declared type, not by the suffix.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> serverUpdateDontShowNullRidesCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> serverUpdateDontShowNullRidesCompletedWeakEvent;
        private EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedReference;
        private WeakReferenceEventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent;
        private EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> readRidesBookDeviceAccountingReceiptsCompletedReference;
        private WeakReferenceEventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> readRidesBookDeviceAccountingReceiptsCompletedWeakEventHandler;
        private EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> readRidesBookDeviceMonthlyFuelTankRestsCompletedReference;
        private WeakReferenceEventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> readRidesBookDeviceMonthlyFuelTankRestsCompletedWeakEventHandler;
        private Action<ISelectRideReasonViewModel, MessageBoxResult> selectRideReasonFinishedReference;
        private WeakReferenceEvent<ISelectRideReasonViewModel, MessageBoxResult> selectRideReasonFinishedWeakEvent;
        private EventHandler<SetRidesReasonCompletedEventArgs> setRidesReasonCompletedReference;
        private WeakReferenceEventHandler<SetRidesReasonCompletedEventArgs> setRidesReasonCompletedWeakEventHandler;
        private EventHandler<GetCANTelemetricDataReportCompletedEventArgs> getCANTelemetricDataReportCompletedReference;
        private WeakReferenceEventHandler<GetCANTelemetricDataReportCompletedEventArgs> getCANTelemetricDataReportCompletedWeakEventHandler;
        /// <summary>
        /// These are the payment card import pairs, in the order the fields are declared: upload
        /// progress, upload completed, preprocess, import, then the management and card-selection
        /// dialogs. The upload progress pair is the only one in this region that carries progress
        /// instead of a completion.
        /// </summary>
        private EventHandler<UploadProgressChangedEventArgs> paymentCardsDataUploadingProgressReference;
        private WeakReferenceEventHandler<UploadProgressChangedEventArgs> paymentCardsDataUploadingProgressWeakEventHandler;
        private EventHandler<UploadPaymentCardDataCompletedEventArgs> paymentCardsDataUploadCompletedReference;
        private WeakReferenceEventHandler<UploadPaymentCardDataCompletedEventArgs> paymentCardsDataUploadCompletedWeakEventHandler;
        private EventHandler<PreprocessPaymentCardDataCompletedEventArgs> preprocessPaymentCardDataCompletedReference;
        private WeakReferenceEventHandler<PreprocessPaymentCardDataCompletedEventArgs> preprocessPaymentCardDataCompletedWeakEventHandler;
        private EventHandler<ImportPaymentCardDataCompletedEventArgs> importPaymentCardDataCompletedReference;
        private WeakReferenceEventHandler<ImportPaymentCardDataCompletedEventArgs> importPaymentCardDataCompletedWeakEventHandler;
        private Action<IPaymentCardsManagementViewModel, MessageBoxResult> paymentCardsManagementViewClosed_ImportPaymentCardsData_Reference;
        private WeakReferenceEvent<IPaymentCardsManagementViewModel, MessageBoxResult> paymentCardsManagementViewClosed_ImportPaymentCardsData_WeakEvent;
        private Action<ISelectPaymentCardsViewModel, MessageBoxResult> selectPaymentCardsViewClosed_ImportPaymentCardsData_Reference;
        private WeakReferenceEvent<ISelectPaymentCardsViewModel, MessageBoxResult> selectPaymentCardsViewClosed_ImportPaymentCardsData_WeakEvent;
        private EventHandler<GetRidesWithLazyDataCompletedEventArgs> getRidesWithLazyDataCompletedReference;
        private WeakReferenceEventHandler<GetRidesWithLazyDataCompletedEventArgs> getRidesWithLazyDataCompletedWeakEventHandler;
        /// <summary>
        /// The device picker for the bulk export uses the same ISelectDeviceViewModel callback type
        /// as openRidesBookFinished. The two pairs differ only in the handler each delegate points
        /// to, so do not swap their fields.
        /// </summary>
        private Action<ISelectDeviceViewModel, MessageBoxResult> selectDevicesForBulkExportFinished_Reference;
        private WeakReferenceEvent<ISelectDeviceViewModel, MessageBoxResult> selectDevicesForBulkExportFinished_WeakEvent;
        private Action<IRidesBookExportSettingsViewModel, MessageBoxResult> ridesBookBulkExportSettingsFinished_Reference;
        private WeakReferenceEvent<IRidesBookExportSettingsViewModel, MessageBoxResult> ridesBookBulkExportSettingsFinished_WeakEvent;
        private EventHandler<BulkExportRidesCompletedEventArgs> bulkExportRidesFinished_Reference;
        private WeakReferenceEventHandler<BulkExportRidesCompletedEventArgs> bulkExportRidesFinished_WeakEventHandler;
        private EventHandler<BulkExportDaysCompletedEventArgs> bulkExportDaysFinished_Reference;
        private WeakReferenceEventHandler<BulkExportDaysCompletedEventArgs> bulkExportDaysFinished_WeakEventHandler;
        private EventHandler<BulkExportMonthsCompletedEventArgs> bulkExportMonthsFinished_Reference;
        private WeakReferenceEventHandler<BulkExportMonthsCompletedEventArgs> bulkExportMonthsFinished_WeakEventHandler;
        private EventHandler<BulkExportEngineCounterCompletedEventArgs> bulkExportEngineCounterFinished_Reference;
        private WeakReferenceEventHandler<BulkExportEngineCounterCompletedEventArgs> bulkExportEngineCounterFinished_WeakEventHandler;
        private EventHandler<BulkExportRidesThroughStateCompletedEventArgs> bulkExportRidesThroughStateFinished_Reference;
        private WeakReferenceEventHandler<BulkExportRidesThroughStateCompletedEventArgs> bulkExportRidesThroughStateFinished_WeakEventHandler;
        /// <summary>
        /// This pair sits among the bulk export pairs but completes the set-rides-type call. Its
        /// plain AsyncCompletedEventArgs brings back only status.
        /// </summary>
        private EventHandler<AsyncCompletedEventArgs> setRidesTypeCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> setRidesTypeCompletedWeakEventHandler;
        private EventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> bulkExportRidesAllVehiclesToOneFileFinished_Reference;
        private WeakReferenceEventHandler<BulkExportRidesAllVehiclesToOneFileCompletedEventArgs> bulkExportRidesAllVehiclesToOneFileFinished_WeakEventHandler;
        private EventHandler<BulkExportRidesPerUserCompletedEventArgs> bulkExportRidesPerUserFinished_Reference;
        private WeakReferenceEventHandler<BulkExportRidesPerUserCompletedEventArgs> bulkExportRidesPerUserFinished_WeakEventHandler;
        /// <summary>
        /// This completes one page of the CAN chart archive. The class itself is the
        /// IAsyncPagedDataProvider for CANReportChartData, so this pair carries the server answer
        /// for each page that the collection view asks for.
        /// </summary>
        private EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> getCANReportChartDataPageCompletedReference;
        private WeakReferenceEventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> getCANReportChartDataPageCompletedWeakEventHandler;
        #endregion

        #region Backing fields of the properties
        /// <summary>
        /// Busy state is kept as a flag and its text: the general pair, downloading (which also has
        /// a percentage), device mileages, accounting receipts, monthly fuel tank rests and the
        /// toolbar. _loadRidesBookAvailableMonthsInProgress has a flag only. Each flag is a
        /// separate field, so any number of them can be true at once.
        /// </summary>
        private bool _isBusy;
        private string _busyMessage;
        private bool _downloadingDataInProgress;
        /// <summary>
        /// This is a plain int with no range check in these fields. Whatever percentage the
        /// progress reports supply is what gets stored.
        /// </summary>
        private int _downloadingDataProgressPercentage;
        private string _downloadProgressMessage;
        private bool _loadRidesBookAvailableMonthsInProgress;
        private bool _readDeviceMileagesInProgress;
        private string _deviceMileagesBusyMessage;
        private bool _accountingReceiptsIsBusy;
        private string _accountingReceiptsBusyMessage;
        private bool _monthlyFuelTankRestsIsBusy;
        private string _monthlyFuelTankRestsBusyMessage;
        private bool _ridesBookToolbarBusy;
        private string _ridesBookToolbarBusyMessage;

        private Guid _selectedDeviceID;
        private IRidesBookMapViewModel _ridesBookMapVM;
        private IRidesBookViewGUISettingsInfo _guiSettings;
        private bool _dontShowNullRides;
        private object _selectedTabItem;
        private object _selectedEngineCounterSubTabItem;

        /// <summary>
        /// Rides, days and months each have an ObservableCollection with a PagedCollectionView
        /// beside it. The other lists here have no view field, and selection is held either as a
        /// single item or, for rides, also as _multipleSelectedRides.
        /// </summary>
        private ObservableCollection<RidesBookRideInfoItem> _rides;
        private PagedCollectionView _ridesView;
        private RidesBookRideInfoItem _selectedRide;
        private ObservableCollection<RidesBookRideInfoItem> _multipleSelectedRides;
        private ObservableCollection<RidesBookDayInfoItem> _days;
        private PagedCollectionView _daysView;
        private RidesBookDayInfoItem _selectedDay;
        /// <summary>
        /// The RidesBookMonthInfoIntem spelling is the type's real name and must stay as written.
        /// </summary>
        private ObservableCollection<RidesBookMonthInfoIntem> _months;
        private PagedCollectionView _monthsView;
        private ObservableCollection<RidesBookAvailableMonth> _ridesBookAvailableMonths;
        private RidesBookAvailableMonth _selectedRidesBookMonth;
        private ObservableCollection<RidesBookDeviceMileage> _deviceMileages;
        private RidesBookDeviceMileage _selectedDeviceMileage;
        /// <summary>
        /// The engine counters are five separate fields numbered 2 to 6, not a list. Adding a
        /// counter means adding a field and its property, not an element.
        /// </summary>
        private RidesBookEngineCounterInfoItem _engineCounter2;
        private RidesBookEngineCounterInfoItem _engineCounter3;
        private RidesBookEngineCounterInfoItem _engineCounter4;
        private RidesBookEngineCounterInfoItem _engineCounter5;
        private RidesBookEngineCounterInfoItem _engineCounter6;
        private ObservableCollection<RidesBookRideThroughState> _ridesBookRidesThroughState;
        private ObservableCollection<RidesBookRideThroughStateSum> _ridesBookRideThroughStateSums;
        private ObservableCollection<RidesBookRideThroughStatePerDay> _ridesBookRidesThroughStatePerDay;
        private RidesBookRideThroughStatePerDay _selectedRidesBookRideThroughStatePerDay;
        private ObservableCollection<RidesBookDeviceAccountingReceipt> _accountingReceipts;
        private RidesBookDeviceAccountingReceipt _selectedAccountingReceipt;
        private ObservableCollection<RidesBookDeviceMonthlyFuelTankRest> _monthlyFuelTankRests;
        private RidesBookDeviceMonthlyFuelTankRest _selectedMonthlyFuelTankRest;

        /// <summary>
        /// The type is written with its full namespace, so this field always names the MILAVIK
        /// type, whatever the other using directives bring in. The property below is declared the
        /// same way.
        /// </summary>
        private Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport _canTelemetricDataReport;
        /// <summary>
        /// Both ends are non-nullable DateTime. Until something sets them they hold
        /// DateTime.MinValue, the field default, not "no interval".
        /// </summary>
        private DateTime _canTelemetricDataReportRequestedIntervalBegin;
        private DateTime _canTelemetricDataReportRequestedIntervalEnd;
        private ObservableCollection<DeviceStateEventInfoItem> _engineRPMLimitExceededList;
        private AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData> _canReportChartData;
        /// <summary>
        /// Unlike the requested interval above, these are nullable. A null bound here is distinct
        /// from any real DateTime value.
        /// </summary>
        private DateTime? _canReportChartData_DataFrom;
        private DateTime? _canReportChartData_DataTo;

        /// <summary>
        /// Each command field stays null until its property is first read. After that it holds one
        /// RelayCommand for the life of the view model. Every getter shown below builds its command
        /// from an execute method and a matching Can... check.
        /// </summary>
        private RelayCommand _openRidesBookCommand;
        private RelayCommand _reloadRidesBookCommand;
        private RelayCommand _showRideInMapCommand;
        private RelayCommand _showDayInMapCommand;
        private RelayCommand _showRideByBaseStationForSelectedDayInMapCommand;
        private RelayCommand _showECDataInMapCommand;
        private RelayCommand _showRidesThroughStatePerDayInMapCommand;
        private RelayCommand _showRidesThroughStatePerDayInGoogleMapCommand;
        private RelayCommand _showRideInGoogleMapCommand;
        private RelayCommand _showDayInGoogleMapCommand;
        private RelayCommand _showECDataInGoogleMapCommand;
        private RelayCommand _exportData;
        private RelayCommand _bulkExportData;
        private RelayCommand _newDeviceMileage;
        private RelayCommand _editDeviceMileage;
        private RelayCommand _deleteDeviceAllMileages;
        private RelayCommand _editRidesColumnsSettingsCommand;
        private RelayCommand _editDaysColumnsSettingsCommand;
        private RelayCommand _editMonthsColumnsSettingsCommand;
        private RelayCommand _setRidesTypeCommand;
        private RelayCommand _setRidesReasonCommand;
        private RelayCommand _newFuelAccountingReceiptCommand;
        private RelayCommand _editAccountingReceiptCommand;
        private RelayCommand _deleteAccountingReceiptCommand;
        private RelayCommand _newMonthlyFuelTankRestCommand;
        private RelayCommand _editMonthlyFuelTankRestCommand;
        private RelayCommand _deleteMonthlyFuelTankRestCommand;
        private RelayCommand _readCANTelemetricDataReportCommand;
        private RelayCommand _importPaymentCardDataCommand;
        private RelayCommand _paymentCardsManagementCommand;
        private RelayCommand _createGuardedRouteFromRideCommand;
        private RelayCommand _createGuardedRouteFromDayCommand;
        #endregion

        #region Backing fields of the column visibility flags (RidesBookViewModel.ViewProperties.cs, .RidesAndDaysColumns.cs, .DaysAndMonthsColumns.cs and below)
        /// <summary>
        /// Most rides columns have an _SI_ flag and an _IMP_ flag as two separate booleans. Columns
        /// 30, 31 and 33 to 37 have a single flag instead. The column numbers skip, so a number
        /// missing here has no flag.
        /// </summary>
        private bool _ridesBook_Rides_Column8_SI_VisibleEx;
        private bool _ridesBook_Rides_Column8_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column13_SI_VisibleEx;
        private bool _ridesBook_Rides_Column13_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column14_SI_VisibleEx;
        private bool _ridesBook_Rides_Column14_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column15_SI_VisibleEx;
        private bool _ridesBook_Rides_Column15_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column16_SI_VisibleEx;
        private bool _ridesBook_Rides_Column16_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column17_SI_VisibleEx;
        private bool _ridesBook_Rides_Column17_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column19_SI_VisibleEx;
        private bool _ridesBook_Rides_Column19_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column20_SI_VisibleEx;
        private bool _ridesBook_Rides_Column20_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column21_SI_VisibleEx;
        private bool _ridesBook_Rides_Column21_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column22_SI_VisibleEx;
        private bool _ridesBook_Rides_Column22_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column23_SI_VisibleEx;
        private bool _ridesBook_Rides_Column23_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column24_SI_VisibleEx;
        private bool _ridesBook_Rides_Column24_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column25_SI_VisibleEx;
        private bool _ridesBook_Rides_Column25_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column26_SI_VisibleEx;
        private bool _ridesBook_Rides_Column26_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column27_SI_VisibleEx;
        private bool _ridesBook_Rides_Column27_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column28_SI_VisibleEx;
        private bool _ridesBook_Rides_Column28_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column29_SI_VisibleEx;
        private bool _ridesBook_Rides_Column29_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column30VisibleEx;
        private bool _ridesBook_Rides_Column31VisibleEx;
        private bool _ridesBook_Rides_Column32_SI_VisibleEx;
        private bool _ridesBook_Rides_Column32_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column33VisibleEx;
        private bool _ridesBook_Rides_Column34VisibleEx;
        private bool _ridesBook_Rides_Column35VisibleEx;
        private bool _ridesBook_Rides_Column36VisibleEx;
        private bool _ridesBook_Rides_Column37VisibleEx;
        private bool _ridesBook_Rides_Column38_SI_VisibleEx;
        private bool _ridesBook_Rides_Column38_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column39_SI_VisibleEx;
        private bool _ridesBook_Rides_Column39_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column40_SI_VisibleEx;
        private bool _ridesBook_Rides_Column40_IMP_VisibleEx;
        private bool _ridesBook_Rides_Column41_SI_VisibleEx;
        private bool _ridesBook_Rides_Column41_IMP_VisibleEx;

        /// <summary>
        /// Every days column listed here has both an _SI_ and an _IMP_ flag. No single-flag column
        /// appears in this group.
        /// </summary>
        private bool _ridesBook_Days_Column5_SI_VisibleEx;
        private bool _ridesBook_Days_Column5_IMP_VisibleEx;
        private bool _ridesBook_Days_Column7_SI_VisibleEx;
        private bool _ridesBook_Days_Column7_IMP_VisibleEx;
        private bool _ridesBook_Days_Column9_SI_VisibleEx;
        private bool _ridesBook_Days_Column9_IMP_VisibleEx;
        private bool _ridesBook_Days_Column11_SI_VisibleEx;
        private bool _ridesBook_Days_Column11_IMP_VisibleEx;
        private bool _ridesBook_Days_Column12_SI_VisibleEx;
        private bool _ridesBook_Days_Column12_IMP_VisibleEx;
        private bool _ridesBook_Days_Column13_SI_VisibleEx;
        private bool _ridesBook_Days_Column13_IMP_VisibleEx;
        private bool _ridesBook_Days_Column14_SI_VisibleEx;
        private bool _ridesBook_Days_Column14_IMP_VisibleEx;
        private bool _ridesBook_Days_Column15_SI_VisibleEx;
        private bool _ridesBook_Days_Column15_IMP_VisibleEx;
        private bool _ridesBook_Days_Column16_SI_VisibleEx;
        private bool _ridesBook_Days_Column16_IMP_VisibleEx;
        private bool _ridesBook_Days_Column17_SI_VisibleEx;
        private bool _ridesBook_Days_Column17_IMP_VisibleEx;
        private bool _ridesBook_Days_Column18_SI_VisibleEx;
        private bool _ridesBook_Days_Column18_IMP_VisibleEx;
        private bool _ridesBook_Days_Column19_SI_VisibleEx;
        private bool _ridesBook_Days_Column19_IMP_VisibleEx;
        private bool _ridesBook_Days_Column20_SI_VisibleEx;
        private bool _ridesBook_Days_Column20_IMP_VisibleEx;
        private bool _ridesBook_Days_Column21_SI_VisibleEx;
        private bool _ridesBook_Days_Column21_IMP_VisibleEx;
        private bool _ridesBook_Days_Column22_SI_VisibleEx;
        private bool _ridesBook_Days_Column22_IMP_VisibleEx;
        private bool _ridesBook_Days_Column23_SI_VisibleEx;
        private bool _ridesBook_Days_Column23_IMP_VisibleEx;
        private bool _ridesBook_Days_Column24_SI_VisibleEx;
        private bool _ridesBook_Days_Column24_IMP_VisibleEx;
        private bool _ridesBook_Days_Column25_SI_VisibleEx;
        private bool _ridesBook_Days_Column25_IMP_VisibleEx;
        private bool _ridesBook_Days_Column26_SI_VisibleEx;
        private bool _ridesBook_Days_Column26_IMP_VisibleEx;
        private bool _ridesBook_Days_Column27_SI_VisibleEx;
        private bool _ridesBook_Days_Column27_IMP_VisibleEx;
        private bool _ridesBook_Days_Column28_SI_VisibleEx;
        private bool _ridesBook_Days_Column28_IMP_VisibleEx;
        private bool _ridesBook_Days_Column29_SI_VisibleEx;
        private bool _ridesBook_Days_Column29_IMP_VisibleEx;
        private bool _ridesBook_Days_Column30_SI_VisibleEx;
        private bool _ridesBook_Days_Column30_IMP_VisibleEx;
        private bool _ridesBook_Days_Column31_SI_VisibleEx;
        private bool _ridesBook_Days_Column31_IMP_VisibleEx;
        private bool _ridesBook_Days_Column32_SI_VisibleEx;
        private bool _ridesBook_Days_Column32_IMP_VisibleEx;
        private bool _ridesBook_Days_Column33_SI_VisibleEx;
        private bool _ridesBook_Days_Column33_IMP_VisibleEx;
        private bool _ridesBook_Days_Column34_SI_VisibleEx;
        private bool _ridesBook_Days_Column34_IMP_VisibleEx;
        private bool _ridesBook_Days_Column37_SI_VisibleEx;
        private bool _ridesBook_Days_Column37_IMP_VisibleEx;
        private bool _ridesBook_Days_Column38_SI_VisibleEx;
        private bool _ridesBook_Days_Column38_IMP_VisibleEx;

        /// <summary>
        /// The months columns are listed as _SI_ and _IMP_ pairs. Column 35 of the months is not
        /// here; its pair sits in the next group with its properties below.
        /// </summary>
        private bool _ridesBook_Months_Column2_SI_VisibleEx;
        private bool _ridesBook_Months_Column2_IMP_VisibleEx;
        private bool _ridesBook_Months_Column4_SI_VisibleEx;
        private bool _ridesBook_Months_Column4_IMP_VisibleEx;
        private bool _ridesBook_Months_Column6_SI_VisibleEx;
        private bool _ridesBook_Months_Column6_IMP_VisibleEx;
        private bool _ridesBook_Months_Column8_SI_VisibleEx;
        private bool _ridesBook_Months_Column8_IMP_VisibleEx;
        private bool _ridesBook_Months_Column9_SI_VisibleEx;
        private bool _ridesBook_Months_Column9_IMP_VisibleEx;
        private bool _ridesBook_Months_Column10_SI_VisibleEx;
        private bool _ridesBook_Months_Column10_IMP_VisibleEx;
        private bool _ridesBook_Months_Column12_SI_VisibleEx;
        private bool _ridesBook_Months_Column12_IMP_VisibleEx;
        private bool _ridesBook_Months_Column13_SI_VisibleEx;
        private bool _ridesBook_Months_Column13_IMP_VisibleEx;
        private bool _ridesBook_Months_Column14_SI_VisibleEx;
        private bool _ridesBook_Months_Column14_IMP_VisibleEx;
        private bool _ridesBook_Months_Column15_SI_VisibleEx;
        private bool _ridesBook_Months_Column15_IMP_VisibleEx;
        private bool _ridesBook_Months_Column16_SI_VisibleEx;
        private bool _ridesBook_Months_Column16_IMP_VisibleEx;
        private bool _ridesBook_Months_Column17_SI_VisibleEx;
        private bool _ridesBook_Months_Column17_IMP_VisibleEx;
        private bool _ridesBook_Months_Column18_SI_VisibleEx;
        private bool _ridesBook_Months_Column18_IMP_VisibleEx;
        private bool _ridesBook_Months_Column19_SI_VisibleEx;
        private bool _ridesBook_Months_Column19_IMP_VisibleEx;
        private bool _ridesBook_Months_Column20_SI_VisibleEx;
        private bool _ridesBook_Months_Column20_IMP_VisibleEx;
        private bool _ridesBook_Months_Column21_SI_VisibleEx;
        private bool _ridesBook_Months_Column21_IMP_VisibleEx;
        private bool _ridesBook_Months_Column22_SI_VisibleEx;
        private bool _ridesBook_Months_Column22_IMP_VisibleEx;
        private bool _ridesBook_Months_Column23_SI_VisibleEx;
        private bool _ridesBook_Months_Column23_IMP_VisibleEx;
        private bool _ridesBook_Months_Column24_SI_VisibleEx;
        private bool _ridesBook_Months_Column24_IMP_VisibleEx;
        private bool _ridesBook_Months_Column25_SI_VisibleEx;
        private bool _ridesBook_Months_Column25_IMP_VisibleEx;
        private bool _ridesBook_Months_Column26_SI_VisibleEx;
        private bool _ridesBook_Months_Column26_IMP_VisibleEx;
        private bool _ridesBook_Months_Column27_SI_VisibleEx;
        private bool _ridesBook_Months_Column27_IMP_VisibleEx;
        private bool _ridesBook_Months_Column28_SI_VisibleEx;
        private bool _ridesBook_Months_Column28_IMP_VisibleEx;
        private bool _ridesBook_Months_Column31_SI_VisibleEx;
        private bool _ridesBook_Months_Column31_IMP_VisibleEx;
        private bool _ridesBook_Months_Column32_SI_VisibleEx;
        private bool _ridesBook_Months_Column32_IMP_VisibleEx;
        private bool _ridesBook_Months_Column33_SI_VisibleEx;
        private bool _ridesBook_Months_Column33_IMP_VisibleEx;
        private bool _ridesBook_Months_Column34_SI_VisibleEx;
        private bool _ridesBook_Months_Column34_IMP_VisibleEx;

        /// <summary>
        /// These are the backing fields of the virtual flag properties at the end of the class:
        /// engine counter columns 6 to 9, months column 35, rides through state columns 7 and 9,
        /// per-day column 6, and sums columns 2 and 4.
        /// </summary>
        private bool _ridesBook_EngineCounters_Column6_SI_VisibleEx;
        private bool _ridesBook_EngineCounters_Column6_IMP_VisibleEx;
        private bool _ridesBook_EngineCounters_Column7_SI_VisibleEx;
        private bool _ridesBook_EngineCounters_Column7_IMP_VisibleEx;
        private bool _ridesBook_EngineCounters_Column8_SI_VisibleEx;
        private bool _ridesBook_EngineCounters_Column8_IMP_VisibleEx;
        private bool _ridesBook_EngineCounters_Column9_SI_VisibleEx;
        private bool _ridesBook_EngineCounters_Column9_IMP_VisibleEx;
        private bool _ridesBook_Months_Column35_SI_VisibleEx;
        private bool _ridesBook_Months_Column35_IMP_VisibleEx;
        private bool _ridesBook_RidesThroughState_Column7_SI_VisibleEx;
        private bool _ridesBook_RidesThroughState_Column7_IMP_VisibleEx;
        private bool _ridesBook_RidesThroughState_Column9_SI_VisibleEx;
        private bool _ridesBook_RidesThroughState_Column9_IMP_VisibleEx;
        private bool _ridesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx;
        private bool _ridesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx;
        private bool _ridesBook_RideThroughStateSums_Column2_SI_VisibleEx;
        private bool _ridesBook_RideThroughStateSums_Column2_IMP_VisibleEx;
        private bool _ridesBook_RideThroughStateSums_Column4_SI_VisibleEx;
        private bool _ridesBook_RideThroughStateSums_Column4_IMP_VisibleEx;
        #endregion

        #region Accounting receipts and monthly fuel tank rests

        /// <summary>
        /// Each of the two lists has its own busy indicator, so loading or changing receipts does
        /// not block the rest of the rides book. The flags notify only on a real change.
        /// </summary>
        public bool AccountingReceiptsIsBusy
        {
            get
            {
                // Reads take syncObj, the same lock the setter holds. A thread reading the flag
                // therefore sees either the old value or the finished new one.
                lock (syncObj) return _accountingReceiptsIsBusy;
            }
            private set
            {
                lock (syncObj)
                {
                    // The check comes before the write, so setting true twice while one load runs
                    // raises one notification, not two. A view that counts notifications sees only
                    // real changes.
                    if (value != _accountingReceiptsIsBusy)
                    {
                        // CallPropertyChanged is called while syncObj is still held. A handler on
                        // the same thread that reads other properties here enters the lock again,
                        // which Monitor allows because the lock is reentrant.
                        _accountingReceiptsIsBusy = value; CallPropertyChanged("AccountingReceiptsIsBusy");
                    }
                }
            }
        }

        public string AccountingReceiptsBusyMessage
        {
            get
            {
                lock (syncObj)
                {
                    // Never returns null, so bindings always get text.
                    if (_accountingReceiptsBusyMessage == null) _accountingReceiptsBusyMessage = string.Empty;
                    return _accountingReceiptsBusyMessage;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    // String != compares text, not references. Setting "Loading" when the field
                    // already holds "Loading" raises nothing. Setting null after a read has stored
                    // string.Empty does count as a change and notifies, and the next read turns it
                    // back into string.Empty.
                    if (value != _accountingReceiptsBusyMessage)
                    {
                        _accountingReceiptsBusyMessage = value; CallPropertyChanged("AccountingReceiptsBusyMessage");
                    }
                }
            }
        }

        /// <summary>
        /// Created on first read and then only cleared and refilled, so a binding keeps the same
        /// instance for the life of the view model.
        /// </summary>
        public ObservableCollection<RidesBookDeviceAccountingReceipt> AccountingReceipts
        {
            get
            {
                lock (syncObj)
                {
                    // The lock makes the first creation happen once even when two threads read at
                    // the same time. Without it, each thread could build its own collection, and a
                    // binding could end up watching an instance that is later replaced.
                    if (_accountingReceipts == null) _accountingReceipts = new ObservableCollection<RidesBookDeviceAccountingReceipt>();
                    return _accountingReceipts;
                }
            }
        }

        /// <summary>
        /// The receipt that the edit and delete commands work on.
        /// </summary>
        public RidesBookDeviceAccountingReceipt SelectedAccountingReceipt
        {
            get
            {
                lock (syncObj) return _selectedAccountingReceipt;
            }
            set
            {
                lock (syncObj)
                {
                    // Assigning the item that is already selected raises nothing. Assigning null
                    // clears the selection and notifies only if a receipt was selected.
                    if (value != _selectedAccountingReceipt)
                    {
                        _selectedAccountingReceipt = value; CallPropertyChanged("SelectedAccountingReceipt");
                    }
                }
            }
        }

        /// <summary>
        /// This follows the same rules as AccountingReceiptsIsBusy, but for the tank rest list. The
        /// setter is private, so only this class can switch it, and its message property below
        /// follows the same pattern.
        /// </summary>
        public bool MonthlyFuelTankRestsIsBusy
        {
            get
            {
                lock (syncObj) return _monthlyFuelTankRestsIsBusy;
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _monthlyFuelTankRestsIsBusy)
                    {
                        _monthlyFuelTankRestsIsBusy = value; CallPropertyChanged("MonthlyFuelTankRestsIsBusy");
                    }
                }
            }
        }

        public string MonthlyFuelTankRestsBusyMessage
        {
            get
            {
                lock (syncObj)
                {
                    // This applies the same null-to-empty rule as AccountingReceiptsBusyMessage.
                    // The empty string is written back to the field, so the field stays non-null
                    // until the setter is given null again.
                    if (_monthlyFuelTankRestsBusyMessage == null) _monthlyFuelTankRestsBusyMessage = string.Empty;
                    return _monthlyFuelTankRestsBusyMessage;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _monthlyFuelTankRestsBusyMessage)
                    {
                        _monthlyFuelTankRestsBusyMessage = value; CallPropertyChanged("MonthlyFuelTankRestsBusyMessage");
                    }
                }
            }
        }

        public ObservableCollection<RidesBookDeviceMonthlyFuelTankRest> MonthlyFuelTankRests
        {
            get
            {
                lock (syncObj)
                {
                    // The list is created under the lock on first read and returned as that same
                    // instance afterwards. Code that fills it should clear and add items rather
                    // than assign a new collection.
                    if (_monthlyFuelTankRests == null) _monthlyFuelTankRests = new ObservableCollection<RidesBookDeviceMonthlyFuelTankRest>();
                    return _monthlyFuelTankRests;
                }
            }
        }

        /// <summary>
        /// The tank rest that the edit and delete commands work on.
        /// </summary>
        public RidesBookDeviceMonthlyFuelTankRest SelectedMonthlyFuelTankRest
        {
            get
            {
                lock (syncObj) return _selectedMonthlyFuelTankRest;
            }
            set
            {
                lock (syncObj)
                {
                    // This uses the same change check as SelectedAccountingReceipt. Only an
                    // assignment of a different item, or of null while something is selected,
                    // notifies the view.
                    if (value != _selectedMonthlyFuelTankRest)
                    {
                        _selectedMonthlyFuelTankRest = value; CallPropertyChanged("SelectedMonthlyFuelTankRest");
                    }
                }
            }
        }

        #endregion

        #region CAN telemetric data report

        /// <summary>
        /// The last CAN report read from the server for the selected device and month; null
        /// before the first read and after the month selection is cleared.
        /// </summary>
        public Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport CANTelemetricDataReport
        {
            get
            {
                lock (syncObj) return _canTelemetricDataReport;
            }
            private set
            {
                lock (syncObj)
                {
                    // Setting null after a report was loaded counts as a change and notifies. The
                    // view is told to drop what it shows, just as it is told when a new report
                    // arrives.
                    if (value != _canTelemetricDataReport)
                    {
                        _canTelemetricDataReport = value; CallPropertyChanged("CANTelemetricDataReport");
                    }
                }
            }
        }

        /// <summary>
        /// The interval that the report and its chart pages are asked for. Choosing a month sets
        /// it to the whole month (RidesBookViewModel.DataProperties.cs).
        /// </summary>
        public DateTime CANTelemetricDataReportRequestedIntervalBegin
        {
            get
            {
                lock (syncObj) return _canTelemetricDataReportRequestedIntervalBegin;
            }
            set
            {
                lock (syncObj)
                {
                    // DateTime != compares ticks only, so the same instant with a different Kind
                    // counts as no change and raises nothing. Moving the begin by one tick does
                    // notify.
                    if (value != _canTelemetricDataReportRequestedIntervalBegin)
                    {
                        _canTelemetricDataReportRequestedIntervalBegin = value; CallPropertyChanged("CANTelemetricDataReportRequestedIntervalBegin");
                    }
                }
            }
        }

        /// <summary>
        /// Nothing in these two setters ties the end to the begin. Each notifies on its own, and an
        /// end earlier than the begin is stored as given.
        /// </summary>
        public DateTime CANTelemetricDataReportRequestedIntervalEnd
        {
            get
            {
                lock (syncObj) return _canTelemetricDataReportRequestedIntervalEnd;
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _canTelemetricDataReportRequestedIntervalEnd)
                    {
                        _canTelemetricDataReportRequestedIntervalEnd = value; CallPropertyChanged("CANTelemetricDataReportRequestedIntervalEnd");
                    }
                }
            }
        }

        /// <summary>
        /// The engine RPM warning limit events of the last report, one item each.
        /// </summary>
        public ObservableCollection<DeviceStateEventInfoItem> EngineRPMLimitExceededList
        {
            get
            {
                lock (syncObj)
                {
                    // Created on first read under the lock and kept for the life of the view
                    // model. A report with no limit events leaves it empty, not null.
                    if (_engineRPMLimitExceededList == null) _engineRPMLimitExceededList = new ObservableCollection<DeviceStateEventInfoItem>();
                    return _engineRPMLimitExceededList;
                }
            }
        }

        /// <summary>
        /// The paged chart data of the report; made by the constructor, with this view model as
        /// its page provider.
        /// </summary>
        public AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData> CANReportChartData
        {
            get
            {
                // Returns whatever instance was last assigned through the private setter, or null
                // if none has been assigned yet. Binding code should be ready for null.
                lock (syncObj) return _canReportChartData;
            }
            private set
            {
                lock (syncObj)
                {
                    // Only a different instance notifies. Assigning the same paged view again does
                    // nothing, so the view's binding is not reset.
                    if (value != _canReportChartData)
                    {
                        _canReportChartData = value; CallPropertyChanged("CANReportChartData");
                    }
                }
            }
        }

        /// <summary>
        /// The CAN report pane is shown only for a device whose configuration has CAN in use (the
        /// same gate as the CAN columns in UpdateColumnsVisibilityBy_CAN_InUseAndGUIUnits, which
        /// announces this property).
        /// </summary>
        public Visibility CANTelemetricDataReportPaneVisible
        {
            get
            {
                // The device is read once into a local, so both type tests below look at the same
                // device. The getter takes no lock and stores no result.
                WatchedDevice selectedDevice = SelectedDevice;
                // The as operator gives null for any other type. A device that is neither a
                // LevelWatchedDevice nor a UniversalWatchedDevice, or no device at all, leaves
                // canInUse false and the pane Collapsed.
                LevelWatchedDevice levelDevice = selectedDevice as LevelWatchedDevice;
                UniversalWatchedDevice universalDevice = selectedDevice as UniversalWatchedDevice;
                bool canInUse = false;
                // A LevelWatchedDevice whose LevelConfig.CAN_InUse is true gives Visible. The same
                // device with a null LevelConfig skips this branch and falls to the universal
                // test, which leaves false unless the object is also a UniversalWatchedDevice with
                // a config. The universal branch reads CAN_Enabled, not CAN_InUse.
                if (levelDevice != null && levelDevice.LevelConfig != null)
                    canInUse = levelDevice.LevelConfig.CAN_InUse;
                else if (universalDevice != null && universalDevice.UniversalConfig != null)
                    canInUse = universalDevice.UniversalConfig.CAN_Enabled;
                // No field backs this value. It is recomputed on each read, so a binding picks up
                // a device change only when PropertyChanged is raised for this name.
                return canInUse ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The histograms pane is shown when the selected ride has at least one CAN histogram
        /// (announced by SelectedRide).
        /// </summary>
        public Visibility HistogramsPaneVisible
        {
            get
            {
                // The ride is read once into a local, and the getter takes no lock and stores
                // nothing. A binding refreshes only when this name is announced.
                RidesBookRideInfoItem ride = SelectedRide;
                // Any one of the five histogram fields being non-null is enough. A ride with only
                // CAN_HIST_BrakePedal set shows the pane. A ride with all five null, or no
                // selected ride, gets Collapsed.
                if (ride != null &&
                    (ride.CAN_HIST_Speed != null || ride.CAN_HIST_AcceleratorPedal != null || ride.CAN_HIST_BrakePedal != null ||
                     ride.CAN_HIST_RPMwithLoad != null || ride.CAN_HIST_DecelerationMS_2 != null))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        #endregion

        #region Context menu commands over the private command methods of RidesBookViewModel.MenuCommands.cs

        /// <summary>
        /// Created lazily under the lock like the other commands, so every binding gets the same
        /// instance.
        /// </summary>
        public RelayCommand ShowRideInGoogleMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    // The method groups bind ShowRideInGoogleMap as the action and
                    // CanShowRideInGoogleMap as the check. Renaming either method means updating
                    // this line, and the pair is fixed once the command exists.
                    if (_showRideInGoogleMapCommand == null) _showRideInGoogleMapCommand = new RelayCommand(ShowRideInGoogleMap, CanShowRideInGoogleMap);
                    return _showRideInGoogleMapCommand;
                }
            }
        }

        public RelayCommand ShowDayInGoogleMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_showDayInGoogleMapCommand == null) _showDayInGoogleMapCommand = new RelayCommand(ShowDayInGoogleMap, CanShowDayInGoogleMap);
                    return _showDayInGoogleMapCommand;
                }
            }
        }

        /// <summary>
        /// Handed to every engine counter item (EngineCounter2..6) for its context menu.
        /// </summary>
        public RelayCommand ShowECDataInGoogleMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    // All five engine counter items get this one instance, not one each. Every
                    // counter's context menu runs the same execute method and the same check.
                    if (_showECDataInGoogleMapCommand == null) _showECDataInGoogleMapCommand = new RelayCommand(ShowECDataInGoogleMap, CanShowECDataInGoogleMap);
                    return _showECDataInGoogleMapCommand;
                }
            }
        }

        public RelayCommand SetRidesReasonCommand
        {
            get
            {
                lock (syncObj)
                {
                    // This is built like the other commands: the first read under the lock creates
                    // it and later reads return it. SetRidesReason is the action and
                    // CanSetRidesReason gates it.
                    if (_setRidesReasonCommand == null) _setRidesReasonCommand = new RelayCommand(SetRidesReason, CanSetRidesReason);
                    return _setRidesReasonCommand;
                }
            }
        }

        public RelayCommand NewFuelAccountingReceiptCommand
        {
            get
            {
                lock (syncObj)
                {
                    // The three receipt commands, new, edit and delete, are separate instances.
                    // Each has its own Can... method, so the three can be enabled independently.
                    if (_newFuelAccountingReceiptCommand == null) _newFuelAccountingReceiptCommand = new RelayCommand(NewFuelAccountingReceipt, CanNewFuelAccountingReceipt);
                    return _newFuelAccountingReceiptCommand;
                }
            }
        }

        public RelayCommand EditAccountingReceiptCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editAccountingReceiptCommand == null) _editAccountingReceiptCommand = new RelayCommand(EditAccountingReceipt, CanEditAccountingReceipt);
                    return _editAccountingReceiptCommand;
                }
            }
        }

        public RelayCommand DeleteAccountingReceiptCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteAccountingReceiptCommand == null) _deleteAccountingReceiptCommand = new RelayCommand(DeleteAccountingReceipt, CanDeleteAccountingReceipt);
                    return _deleteAccountingReceiptCommand;
                }
            }
        }

        public RelayCommand NewMonthlyFuelTankRestCommand
        {
            get
            {
                lock (syncObj)
                {
                    // The tank rest commands repeat the receipt pattern: new, edit and delete,
                    // each with its own execute and Can... method. Edit and delete sit beside
                    // SelectedMonthlyFuelTankRest.
                    if (_newMonthlyFuelTankRestCommand == null) _newMonthlyFuelTankRestCommand = new RelayCommand(NewMonthlyFuelTankRest, CanNewMonthlyFuelTankRest);
                    return _newMonthlyFuelTankRestCommand;
                }
            }
        }

        public RelayCommand EditMonthlyFuelTankRestCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editMonthlyFuelTankRestCommand == null) _editMonthlyFuelTankRestCommand = new RelayCommand(EditMonthlyFuelTankRest, CanEditMonthlyFuelTankRest);
                    return _editMonthlyFuelTankRestCommand;
                }
            }
        }

        public RelayCommand DeleteMonthlyFuelTankRestCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteMonthlyFuelTankRestCommand == null) _deleteMonthlyFuelTankRestCommand = new RelayCommand(DeleteMonthlyFuelTankRest, CanDeleteMonthlyFuelTankRest);
                    return _deleteMonthlyFuelTankRestCommand;
                }
            }
        }

        public RelayCommand ReadCANTelemetricDataReportCommand
        {
            get
            {
                lock (syncObj)
                {
                    // ReadCANTelemetricDataReport is the action and CanReadCANTelemetricDataReport
                    // is the gate. This is the last lazily built command here.
                    if (_readCANTelemetricDataReportCommand == null) _readCANTelemetricDataReportCommand = new RelayCommand(ReadCANTelemetricDataReport, CanReadCANTelemetricDataReport);
                    return _readCANTelemetricDataReportCommand;
                }
            }
        }

        #endregion

        #region Column visibility flags set by UpdateColumnsVisibilityBy_CAN_InUseAndGUIUnits (RidesBookViewModel.ColumnsVisibility.cs)

        /// <summary>
        /// The engine counter, months and rides-through-state columns whose flags no other piece
        /// declares; the same pattern as RidesBookViewModel.ViewProperties.cs, .RidesAndDaysColumns.cs and
        /// .DaysAndMonthsColumns.cs: private setter, notification
        /// only on a real change.
        /// </summary>
        public virtual bool RidesBook_EngineCounters_Column6_SI_VisibleEx
        {
            // There is no syncObj here. Unlike the locked properties above, the flag is read and
            // written directly.
            get { return _ridesBook_EngineCounters_Column6_SI_VisibleEx; }
            private set
            {
                // The _SI_ and _IMP_ flags of one column are separate properties with separate
                // notifications. This setter never looks at its partner, so any rule between the
                // two is up to the code that sets them.
                if (value != this._ridesBook_EngineCounters_Column6_SI_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column6_SI_VisibleEx = value;
                    // The name is passed as a literal string. If the property is renamed without
                    // changing this string, bindings to the new name get no notice.
                    CallPropertyChanged("RidesBook_EngineCounters_Column6_SI_VisibleEx");
                }
            }
        }

        /// <summary>
        /// The property is virtual while its setter is private, so a derived class can override
        /// only the getter. An override that returns a different value would hide the stored flag
        /// from bindings.
        /// </summary>
        public virtual bool RidesBook_EngineCounters_Column6_IMP_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column6_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column6_IMP_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column6_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column6_IMP_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_EngineCounters_Column7_SI_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column7_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column7_SI_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column7_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column7_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_EngineCounters_Column7_IMP_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column7_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column7_IMP_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column7_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column7_IMP_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_EngineCounters_Column8_SI_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column8_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column8_SI_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column8_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column8_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_EngineCounters_Column8_IMP_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column8_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column8_IMP_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column8_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column8_IMP_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_EngineCounters_Column9_SI_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column9_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column9_SI_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column9_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column9_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_EngineCounters_Column9_IMP_VisibleEx
        {
            get { return _ridesBook_EngineCounters_Column9_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_EngineCounters_Column9_IMP_VisibleEx)
                {
                    this._ridesBook_EngineCounters_Column9_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_EngineCounters_Column9_IMP_VisibleEx");
                }
            }
        }

        /// <summary>
        /// Months column 35 is declared here with the engine counter flags rather than with the
        /// other months columns, but it behaves the same way: a private setter and notification
        /// only on change.
        /// </summary>
        public virtual bool RidesBook_Months_Column35_SI_VisibleEx
        {
            get { return _ridesBook_Months_Column35_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_Months_Column35_SI_VisibleEx)
                {
                    this._ridesBook_Months_Column35_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_Months_Column35_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_Months_Column35_IMP_VisibleEx
        {
            get { return _ridesBook_Months_Column35_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_Months_Column35_IMP_VisibleEx)
                {
                    this._ridesBook_Months_Column35_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_Months_Column35_IMP_VisibleEx");
                }
            }
        }

        /// <summary>
        /// The rides-through-state flags cover columns 7 and 9 only, each as an _SI_ and _IMP_
        /// pair.
        /// </summary>
        public virtual bool RidesBook_RidesThroughState_Column7_SI_VisibleEx
        {
            get { return _ridesBook_RidesThroughState_Column7_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RidesThroughState_Column7_SI_VisibleEx)
                {
                    this._ridesBook_RidesThroughState_Column7_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RidesThroughState_Column7_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_RidesThroughState_Column7_IMP_VisibleEx
        {
            get { return _ridesBook_RidesThroughState_Column7_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RidesThroughState_Column7_IMP_VisibleEx)
                {
                    this._ridesBook_RidesThroughState_Column7_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RidesThroughState_Column7_IMP_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_RidesThroughState_Column9_SI_VisibleEx
        {
            get { return _ridesBook_RidesThroughState_Column9_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RidesThroughState_Column9_SI_VisibleEx)
                {
                    this._ridesBook_RidesThroughState_Column9_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RidesThroughState_Column9_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_RidesThroughState_Column9_IMP_VisibleEx
        {
            get { return _ridesBook_RidesThroughState_Column9_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RidesThroughState_Column9_IMP_VisibleEx)
                {
                    this._ridesBook_RidesThroughState_Column9_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RidesThroughState_Column9_IMP_VisibleEx");
                }
            }
        }

        /// <summary>
        /// The per-day list has one flagged column, 6, as an _SI_ and _IMP_ pair.
        /// </summary>
        public virtual bool RidesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx
        {
            get { return _ridesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx)
                {
                    this._ridesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx
        {
            get { return _ridesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx)
                {
                    this._ridesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx");
                }
            }
        }

        /// <summary>
        /// The sums flags are columns 2 and 4, each as an _SI_ and _IMP_ pair, and they close this
        /// set of properties.
        /// </summary>
        public virtual bool RidesBook_RideThroughStateSums_Column2_SI_VisibleEx
        {
            get { return _ridesBook_RideThroughStateSums_Column2_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RideThroughStateSums_Column2_SI_VisibleEx)
                {
                    this._ridesBook_RideThroughStateSums_Column2_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RideThroughStateSums_Column2_SI_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_RideThroughStateSums_Column2_IMP_VisibleEx
        {
            get { return _ridesBook_RideThroughStateSums_Column2_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RideThroughStateSums_Column2_IMP_VisibleEx)
                {
                    this._ridesBook_RideThroughStateSums_Column2_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RideThroughStateSums_Column2_IMP_VisibleEx");
                }
            }
        }

        public virtual bool RidesBook_RideThroughStateSums_Column4_SI_VisibleEx
        {
            get { return _ridesBook_RideThroughStateSums_Column4_SI_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RideThroughStateSums_Column4_SI_VisibleEx)
                {
                    this._ridesBook_RideThroughStateSums_Column4_SI_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RideThroughStateSums_Column4_SI_VisibleEx");
                }
            }
        }

        /// <summary>
        /// This is the last flag. As with the others, setting it to the value it already holds
        /// raises nothing, so repeated visibility updates with unchanged settings stay silent.
        /// </summary>
        public virtual bool RidesBook_RideThroughStateSums_Column4_IMP_VisibleEx
        {
            get { return _ridesBook_RideThroughStateSums_Column4_IMP_VisibleEx; }
            private set
            {
                if (value != this._ridesBook_RideThroughStateSums_Column4_IMP_VisibleEx)
                {
                    this._ridesBook_RideThroughStateSums_Column4_IMP_VisibleEx = value;
                    CallPropertyChanged("RidesBook_RideThroughStateSums_Column4_IMP_VisibleEx");
                }
            }
        }
        #endregion
    }
}
