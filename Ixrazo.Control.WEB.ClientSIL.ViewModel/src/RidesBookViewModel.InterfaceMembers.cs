/*
 * Implements the rides book view model's interface members and keeps its shared state under
 * syncObj: the CAN chart date range, lazily created commands, and the current device. Permission
 * and settings flags are read from the current user on every access, so they change when the user
 * changes. ReloadRidesBoookData starts the month's rides book request and, if the user has the
 * matching permissions, the mileage and fuel tank rest requests. Each request subscribes its
 * completion handler first and then calls the server asynchronously. The day navigation helpers
 * walk the ordered Days list, and Reinitialize resets everything for a new session.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, IViewModel<IRidesBookView>, IGeneralViewModel, AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        /// <summary>
        /// Both accessors lock syncObj. The setter raises the change notification only when the
        /// value really differs, and it does so while still holding the lock. Only code inside this
        /// class can set it.
        /// </summary>
        public virtual DateTime? CANReportChartData_DataFrom
        {
            get
            {
                lock (syncObj)
                {
                    return _canReportChartData_DataFrom;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _canReportChartData_DataFrom)
                    {
                        _canReportChartData_DataFrom = value;
                        CallPropertyChanged("CANReportChartData_DataFrom");
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as CANReportChartData_DataFrom: read under the lock, set privately,
        /// and notified only when the value changes.
        /// </summary>
        public virtual DateTime? CANReportChartData_DataTo
        {
            get
            {
                lock (syncObj)
                {
                    return _canReportChartData_DataTo;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _canReportChartData_DataTo)
                    {
                        _canReportChartData_DataTo = value;
                        CallPropertyChanged("CANReportChartData_DataTo");
                    }
                }
            }
        }

        /// <summary>
        /// When the user's settings open the last rides book automatically, the button is for
        /// choosing a vehicle. In every other case, including when no user is logged in, it reads
        /// as opening the rides book.
        /// </summary>
        public virtual string OpenRidesBookButtonText
        {
            get
            {
                if (clientServices.Server.CurrentUser != null)
                {
                    if (clientServices.Server.CurrentUser.GUISettings.AutomaticallyOpenLastOpenedRidesBook)
                    {
                        return Resources.Catalog.Button_SelectVehicle;
                    }
                    return Resources.Catalog.Button_OpenRidesBook;
                }
                return Resources.Catalog.Button_OpenRidesBook;
            }
        }

        /// <summary>
        /// The sense is negative: this is true when there is no user or the user lacks the
        /// PaymentCardDataImport permission.
        /// </summary>
        public bool PaymentCardDataImportNotEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                return user == null || !user.Permisions.Contains(UserPermision.PaymentCardDataImport);
            }
        }

        /// <summary>
        /// Creating the command lazily under the lock means concurrent first reads all get one
        /// shared instance, and bindings keep a stable reference.
        /// </summary>
        public RelayCommand ImportPaymentCardDataCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_importPaymentCardDataCommand == null)
                    {
                        _importPaymentCardDataCommand = new RelayCommand(ImportPaymentCardData, CanImportPaymentCardData);
                    }
                    return _importPaymentCardDataCommand;
                }
            }
        }

        public RelayCommand PaymentCardsManagementCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_paymentCardsManagementCommand == null)
                    {
                        _paymentCardsManagementCommand = new RelayCommand(PaymentCardsManagement, CanPaymentCardsManagement);
                    }
                    return _paymentCardsManagementCommand;
                }
            }
        }

        /// <summary>
        /// Passes null as the command parameter to the same check the command uses, so the flag and
        /// the command always agree.
        /// </summary>
        public bool ShowRideByBaseStationForSelectedDayInMapEnabled
        {
            get
            {
                return CanShowRideByBaseStationForSelectedDayInMap(null);
            }
        }

        public RelayCommand SetRidesTypeCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_setRidesTypeCommand == null)
                    {
                        _setRidesTypeCommand = new RelayCommand(SetRidesType, CanSetRidesType);
                    }
                    return _setRidesTypeCommand;
                }
            }
        }

        /// <summary>
        /// False when there is no user; otherwise it depends only on the SetRideType permission.
        /// </summary>
        public bool SetRideTypeEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    return user.Permisions.Contains(UserPermision.SetRideType);
                }
                return false;
            }
        }

        public RelayCommand CreateGuardedRouteFromRideCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_createGuardedRouteFromRideCommand == null)
                    {
                        _createGuardedRouteFromRideCommand = new RelayCommand(CreateGuardedRouteFromRide, CanCreateGuardedRouteFromRide);
                    }
                    return _createGuardedRouteFromRideCommand;
                }
            }
        }

        public RelayCommand CreateGuardedRouteFromDayCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_createGuardedRouteFromDayCommand == null)
                    {
                        _createGuardedRouteFromDayCommand = new RelayCommand(CreateGuardedRouteFromDay, CanCreateGuardedRouteFromDay);
                    }
                    return _createGuardedRouteFromDayCommand;
                }
            }
        }

        /// <summary>
        /// Falls back to metric units when no user is logged in.
        /// </summary>
        public SupportedUnits Units
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                if (user == null)
                {
                    return SupportedUnits.Metric;
                }
                return user.GUISettings.Units;
            }
        }

        /// <summary>
        /// Hides the base View with a typed version. The cast throws InvalidCastException if the
        /// base view is not an IRidesBookView.
        /// </summary>
        public new IRidesBookView View
        {
            get
            {
                return (IRidesBookView)base.View;
            }
        }

        /// <summary>
        /// The base disposal runs first. The alreadyDisposed flag makes sure the three
        /// unsubscriptions happen only once, even if disposal is called again.
        /// </summary>
        protected override void OnDispose(bool extDisposing)
        {
            base.OnDispose(extDisposing);
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;
                clientServices.DriversConfig.DriversUpdated -= driversUpdated;
                clientServices.OnCurrentUserChanged -= currenUserChangedWeakEvent.Event;
                clientServices.Server.GetLevelWatchedDeviceStateArchivePagedCompleted -= getCANReportChartDataPageCompletedWeakEventHandler.EventHandler;
            }
        }

        public event Action<WatchedDevice> OnRidesBookOpen;

        /// <summary>
        /// Only the device ID is stored, and the getter looks the device up through clientServices
        /// on every read. The result can therefore be null even after a device was set, if the
        /// lookup no longer finds it.
        /// </summary>
        public WatchedDevice SelectedDevice
        {
            get
            {
                return clientServices.GetDevice(_selectedDeviceID);
            }
            // A null device is stored as Guid.Empty. The change notification is raised on every
            // set, even when the device is the same as before.
            set
            {
                if (value != null)
                {
                    _selectedDeviceID = value.ID;
                }
                else
                {
                    _selectedDeviceID = Guid.Empty;
                }
                CallPropertyChanged("SelectedDevice");
            }
        }

        /// <summary>
        /// Does nothing when no device is selected. Otherwise it starts up to three independent
        /// async loads, each with its own busy flag and message, so every panel can show its own
        /// progress.
        /// </summary>
        public void ReloadRidesBoookData()
        {
            if (SelectedDevice != null)
            {
                // When no month is selected, the server gets a null begin and DateTime.MinValue as
                // the end.
                DateTime? monthBegin = null;
                DateTime monthEnd = DateTime.MinValue;
                if (SelectedRidesBookMonth != null)
                {
                    // The range covers the whole selected month down to the millisecond. For a
                    // 30-day month it runs from day 1 at 00:00:00.000 to day 30 at 23:59:59.999,
                    // because DaysInMonth supplies the last day.
                    monthBegin = new DateTime(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month, 1, 0, 0, 0, 0);
                    monthEnd = new DateTime(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month, DateTime.DaysInMonth(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month), 23, 59, 59, 999);
                }
                log.DebugFormat("ReloadRidesBoookData() start load rides book data: {0} - {1}", new object[] { monthBegin, monthEnd });
                // The completion handler is attached before the async call starts, so its result
                // is handled when the call completes.
                clientServices.Server.GetRidesBookDataCompleted += getRidesBookDataFinishedWeakEventHandler.EventHandler;
                IsBusy = true;
                BusyMessage = Resources.Catalog.BusyIndicator_LoadingRidesBookData;
                clientServices.Server.GetRidesBookDataAsync(SelectedDevice.ID, monthBegin, monthEnd);
                // Mileages are requested only if the user has the DeviceMileages permission. If
                // the permission is missing, the mileage busy flag is left as it was.
                if (clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.DeviceMileages))
                {
                    clientServices.Server.ReadDeviceMileagesCompleted += readDeviceMileagesCompletedWeakEventHandler.EventHandler;
                    DeviceMileagesIsBusy = true;
                    DeviceMileagesBusyMessage = Resources.Catalog.BusyIndicator_LoadingDeviceMileagesData;
                    clientServices.Server.ReadDeviceMileagesAsync(SelectedDevice.ID);
                }
                // Monthly fuel tank rests follow the same pattern, gated by the
                // MonthlyFuelTankRests permission.
                if (clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.MonthlyFuelTankRests))
                {
                    clientServices.Server.ReadRidesBookDeviceMonthlyFuelTankRestsCompleted += readRidesBookDeviceMonthlyFuelTankRestsCompletedWeakEventHandler.EventHandler;
                    MonthlyFuelTankRestsIsBusy = true;
                    MonthlyFuelTankRestsBusyMessage = Resources.Catalog.BusyIndicator_LoadingMonthlyFuelTankRestsData;
                    clientServices.Server.ReadRidesBookDeviceMonthlyFuelTankRestsAsync(SelectedDevice.ID);
                }
            }
        }

        /// <summary>
        /// The order matters. The device is set and the open event is raised first. Then the month
        /// selection and available months are cleared, so the reload that follows sends a null
        /// month begin instead of a month left over from the previous device.
        /// </summary>
        public void OpenRidesBook(WatchedDevice extDevice)
        {
            SelectedDevice = extDevice;
            RaiseOnRidesBookOpen(extDevice);
            SelectedRidesBookMonth = null;
            RidesBookAvailableMonths.Clear();
            ReloadRidesBoookData();
        }

        /// <summary>
        /// Asks for one page of archived level states for the selected device within the requested
        /// CAN report interval. A null resolver is replaced with a new one, and the page arrives
        /// through the server's paged-completed event that this class subscribes to.
        /// </summary>
        public void GetDataPageAsync(AsyncPagedDataProvider_Resolver_CANReportChartData extResolver, int extPageSize, int extPageIndex)
        {
            clientServices.Server.GetLevelWatchedDeviceStateArchivePagedAsync(SelectedDevice.ID, CANTelemetricDataReportRequestedIntervalBegin, CANTelemetricDataReportRequestedIntervalEnd, extPageSize, extPageIndex, extResolver ?? new AsyncPagedDataProvider_Resolver_CANReportChartData());
        }

        public event AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.GetDataCompletedHandler OnGetDataPageCompleted;

        /// <summary>
        /// Finds the first entry in Days whose date matches the given day and returns the date of
        /// the entry before it. Days need not be consecutive: with Days holding the 1st, 3rd and
        /// 4th, asking for the 3rd returns the 1st. Returns null when the day is first, not found,
        /// or Days is empty.
        /// </summary>
        public DateTime? GetPrevDayDate(DateTime extActualDay)
        {
            lock (syncObj)
            {
                if (Days != null && Days.Count > 0)
                {
                    for (int i = 0; i < Days.Count; i++)
                    {
                        if (Days[i].BeginTime.Date == extActualDay.Date)
                        {
                            if (i > 0)
                            {
                                return Days[i - 1].BeginTime.Date;
                            }
                            return null;
                        }
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Scans from the end, so if two entries share a date, the later one is used. It returns
        /// the date of the following entry, or null when the match is last or there is no match.
        /// </summary>
        public DateTime? GetNextDayDate(DateTime extActualDay)
        {
            lock (syncObj)
            {
                if (Days != null && Days.Count > 0)
                {
                    for (int i = Days.Count - 1; i >= 0; i--)
                    {
                        if (Days[i].BeginTime.Date == extActualDay.Date)
                        {
                            if (i < Days.Count - 1)
                            {
                                return Days[i + 1].BeginTime.Date;
                            }
                            return null;
                        }
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Needs at least two days, otherwise both outputs are null. At either end of the list, the
        /// single neighbour goes into extNextDay and extPrevDay stays null. With Days A, B, C,
        /// asking for C gives next = B and prev = null; asking for A gives next = B.
        /// </summary>
        public void GetSurroundingDayDateForCache(DateTime extActualDay, out DateTime? extPrevDay, out DateTime? extNextDay)
        {
            lock (syncObj)
            {
                if (Days != null && Days.Count > 1)
                {
                    for (int i = 0; i < Days.Count; i++)
                    {
                        if (Days[i].BeginTime.Date == extActualDay.Date)
                        {
                            // For the first entry, the only neighbour is the day after it.
                            if (i == 0)
                            {
                                if (Days.Count > 1)
                                {
                                    extNextDay = Days[1].BeginTime.Date;
                                }
                                else
                                {
                                    extNextDay = null;
                                }
                                extPrevDay = null;
                            }
                            else if (i == Days.Count - 1)
                            {
                                if (Days.Count > 1)
                                {
                                    extNextDay = Days[Days.Count - 2].BeginTime.Date;
                                }
                                else
                                {
                                    extNextDay = null;
                                }
                                extPrevDay = null;
                            }
                            else
                            {
                                extPrevDay = Days[i - 1].BeginTime.Date;
                                extNextDay = Days[i + 1].BeginTime.Date;
                            }
                            return;
                        }
                    }
                    // The day was not found in the list, so neither neighbour is known.
                    extPrevDay = null;
                    extNextDay = null;
                }
                else
                {
                    extPrevDay = null;
                    extNextDay = null;
                }
            }
        }

        /// <summary>
        /// GUI settings are rebuilt from the current user's settings. If there is no user, an empty
        /// instance is used and the problem is logged.
        /// </summary>
        public void Reinitialize()
        {
            WebUser user = clientServices.Server.CurrentUser;
            if (user != null)
            {
                GUISettings = guiSettingsInfoServices.Create(UIDispatcher, user.GUISettings);
            }
            else
            {
                log.Error("clientServices.Server.CurrentUser is null => can`t get WebGUISettings of current user. New instance of WebGUISettings used");
                GUISettings = guiSettingsInfoServices.CreateEmpty(UIDispatcher);
            }
            // The initial load of the last opened rides book waits for a driver update. The
            // toolbar stays busy until the drivers configuration reports that it is ready.
            clientServices.DriversConfig.DriversUpdated += initialLoadLastOpenedRidesBookOnDriversUpdate;
            RidesBookToolbarBusy = !clientServices.DriversConfig.Ready;
            RidesBookToolbarBusyMessage = Resources.Catalog.BusyIndicator_RidesBook_InitialDataLoading;
            // Clears the selection and every data collection, including the per-state ride sums
            // and the engine counter series, so nothing from a previous user or device is left
            // behind.
            SelectedDevice = null;
            Rides.Clear();
            Days.Clear();
            Months.Clear();
            RidesBookAvailableMonths.Clear();
            DeviceMileages.Clear();
            EngineCounter2.Items.Clear();
            EngineCounter3.Items.Clear();
            EngineCounter4.Items.Clear();
            EngineCounter5.Items.Clear();
            EngineCounter6.Items.Clear();
            RidesBookRidesThroughState.Clear();
            RidesBookRideThroughStateSums.Clear();
            RidesBookRidesThroughStatePerDay.Clear();
            // The map view model may be absent, so rides are cleared from the map only when it
            // exists.
            if (RidesBookMapVM != null)
            {
                RidesBookMapVM.ClearRidesInMap();
            }
            // Raises a change notification for all properties once the reset is done, so bindings
            // refresh from the new state in a single pass.
            CallAllPropertiesChanged();
        }
    }
}
