/*
 * Holds the settings a user picks in the rides-book export dialog and, when the user confirms,
 * gets a writable stream for the chosen file. The constructor checks its services, preselects ride
 * export over the current calendar month, and enables the through-state option from the current
 * user's permissions. Assigning Device fills the engine counter descriptions and in-use flags for
 * that device type and picks the zones or through-state label; BulkExport later picks that label
 * again. The export selection flags behave as one radio group, so setting any of them true clears
 * the rest first. CloseOk chooses the file extension and filter from the bulk, single-file and
 * format settings, shows the save dialog, stores the opened stream and closes the view.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;

    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;

    using DanielVaughan.Logging;

    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.InterfaceSIL;
    #endregion

    /// <summary>
    /// Members used here but not declared here come from DialogViewModelBase: syncObj,
    /// CallPropertyChanged, UIDispatcher, View, dialogResult, and the close commands and event.
    /// Most accessors lock syncObj. A lock is reentrant on the same thread, so a setter that calls
    /// other locked setters does not block itself; the selection setters do this through
    /// AllExportSelectionPropertiesToFalse.
    /// </summary>
    public class RidesBookExportSettingsViewModel : DialogViewModelBase<IRidesBookExportSettingsView, IRidesBookExportSettingsViewModel>, IRidesBookExportSettingsViewModel {
        #region Private variables

        private ILog log;
        private ISilViewModelGuiServices clientGuiServices;
        private IClientViewModelServices clientServices;

        /// <summary>
        /// Null until CloseOk gets a confirmed save dialog; it then holds the stream returned by
        /// the dialog's OpenFile.
        /// </summary>
        private Stream _exportedDataFileStream;

        private bool _bulkExport;

        private DateTime _exportIntervalBegin;
        private DateTime _exportIntervalEnd;

        /// <summary>
        /// Selection flags that their setters keep mutually exclusive.
        /// ExportRidesThroughStateEnabled is declared among them but is not part of that group and
        /// is not cleared with them.
        /// </summary>
        private bool _exportRides;
        private bool _exportDays;
        private bool _exportMonths;
        private bool _exportEngineCounter2;
        private bool _exportEngineCounter3;
        private bool _exportEngineCounter4;
        private bool _exportEngineCounter5;
        private bool _exportEngineCounter6;
        private bool _exportRidesThroughState;
        private bool _exportRidesAllVehiclesToOneFile;
        private bool _exportRidesThroughStateEnabled;
        private bool _exportRidesPerUser;

        /// <summary>
        /// The ExportFormat setter forces this to CSV while ExportRidesAllVehiclesToOneFile is set.
        /// </summary>
        private ExportFormat _exportFormat;

        /// <summary>
        /// The Init method for the assigned device writes each counter's description and in-use
        /// flag together; only counters 2 to 6 exist here.
        /// </summary>
        private string _engineCounter2Description;
        private bool _engineCounter2InUse;

        private string _engineCounter3Description;
        private bool _engineCounter3InUse;

        private string _engineCounter4Description;
        private bool _engineCounter4InUse;

        private string _engineCounter5Description;
        private bool _engineCounter5InUse;

        private string _engineCounter6Description;
        private bool _engineCounter6InUse;

        /// <summary>
        /// Remembers whether the last assigned device has Zone permission. The BulkExport setter
        /// uses it to restore the zones label rather than the through-state one when bulk export is
        /// turned off. It is false until Device is set.
        /// </summary>
        private bool exportZones {
            get;
            set;
        }

        /// <summary>
        /// Backing text for RadioBtn_ExportRidesThroughState_or_Zones_Label, written by the Device
        /// and BulkExport setters.
        /// </summary>
        private string _radioBtn_ExportRidesThroughState_Zones_Label;
        #endregion


        #region Implementation of ViewModelBase

        /// <summary>
        /// Runs only when CanCloseOk allows it, which here is always. The view closes whether the
        /// user saves or cancels the file dialog; only dialogResult and ExportedDataFileStream
        /// differ between the two outcomes.
        /// </summary>
        protected override void CloseOk(object extParam) {
            if (CanCloseOk(extParam)) {
                var saveFileDialog = clientGuiServices.SaveFileDialog;

                // Bulk export ignores ExportFormat: writing all vehicles into one file gives a
                // .csv, and otherwise the result is a .zip.
                if (BulkExport) {
                    if (ExportRidesAllVehiclesToOneFile) {
                        saveFileDialog.DefaultExt = ".csv";
                        saveFileDialog.Filter = Catalog.FileFilter_CSV;
                    } else {
                        saveFileDialog.DefaultExt = ".zip";
                        saveFileDialog.Filter = Catalog.FileFilter_ZIP;
                    }
                } else {
                    // Single-device export: PDF gets a .pdf, and any other format value falls to
                    // the Excel 2007 .xlsx filter.
                    switch (ExportFormat) {
                    case ExportFormat.PDF:
                        saveFileDialog.DefaultExt = ".pdf";
                        saveFileDialog.Filter = Catalog.FileFilter_PDF;
                        break;
                    default:
                        saveFileDialog.DefaultExt = ".xlsx";
                        saveFileDialog.Filter = Catalog.FileFilter_MSExcel2007;
                        break;
                    }
                }

                // ShowDialog returns a nullable bool. Only an explicit true counts as
                // confirmation, so false and null both end as Cancel with the stream field left
                // unchanged.
                var ssd = saveFileDialog.ShowDialog();
                if ((ssd.HasValue) && (ssd.GetValueOrDefault() == true)) {
                    // The stream is opened here, before the view closes, on the file the user
                    // chose in the dialog.
                    ExportedDataFileStream = saveFileDialog.OpenFile();
                    dialogResult = MessageBoxResult.OK;
                } else {
                    dialogResult = MessageBoxResult.Cancel;
                }

                View.Close();
            }
        }

        /// <summary>
        /// Always true, so the guard in CloseOk never blocks; cancelling is likewise always
        /// allowed.
        /// </summary>
        protected override bool CanCloseOk(object extParam) {
            return true;
        }

        protected override bool CanCloseCancel(object extParam) {
            return true;
        }

        #endregion


        #region Engine counters configuration by device type

        /// <summary>
        /// Maps the SXM configuration one to one: inputs 2 to 6 give the descriptions and
        /// engine-counter flags for counters 2 to 6.
        /// </summary>
        private void InitSXM(SXMWatchedDevice extSXMWatchedDevice) {
            EngineCounter2Description = extSXMWatchedDevice.SXMConfig.Input2Description;
            EngineCounter3Description = extSXMWatchedDevice.SXMConfig.Input3Description;
            EngineCounter4Description = extSXMWatchedDevice.SXMConfig.Input4Description;
            EngineCounter5Description = extSXMWatchedDevice.SXMConfig.Input5Description;
            EngineCounter6Description = extSXMWatchedDevice.SXMConfig.Input6Description;
            EngineCounter2InUse = extSXMWatchedDevice.SXMConfig.In2IsEngineCounter;
            EngineCounter3InUse = extSXMWatchedDevice.SXMConfig.In3IsEngineCounter;
            EngineCounter4InUse = extSXMWatchedDevice.SXMConfig.In4IsEngineCounter;
            EngineCounter5InUse = extSXMWatchedDevice.SXMConfig.In5IsEngineCounter;
            EngineCounter6InUse = extSXMWatchedDevice.SXMConfig.In6IsEngineCounter;
        }

        /// <summary>
        /// Level devices supply only inputs 2 to 5. Counter 6 is blanked and marked not in use, so
        /// values from a device assigned earlier do not linger.
        /// </summary>
        private void InitLevel(LevelWatchedDevice extLevelWatchedDevice) {
            EngineCounter2Description = extLevelWatchedDevice.LevelConfig.Input2Description;
            EngineCounter3Description = extLevelWatchedDevice.LevelConfig.Input3Description;
            EngineCounter4Description = extLevelWatchedDevice.LevelConfig.Input4Description;
            EngineCounter5Description = extLevelWatchedDevice.LevelConfig.Input5Description;
            EngineCounter6Description = string.Empty;
            EngineCounter2InUse = extLevelWatchedDevice.LevelConfig.In2IsEngineCounter;
            EngineCounter3InUse = extLevelWatchedDevice.LevelConfig.In3IsEngineCounter;
            EngineCounter4InUse = extLevelWatchedDevice.LevelConfig.In4IsEngineCounter;
            EngineCounter5InUse = extLevelWatchedDevice.LevelConfig.In5IsEngineCounter;
            EngineCounter6InUse = false;
        }

        /// <summary>
        /// For UniversalLight the descriptions shift by one input: counter 2 shows Input1's
        /// description and counter 6 shows Input5's. The in-use flags do not shift and come from
        /// In2 to In6 for both Universal variants.
        /// </summary>
        private void InitUniversal(UniversalWatchedDevice extUniversalWatchedDevice) {
            if (extUniversalWatchedDevice.DeviceType == WatchedDeviceType.UniversalLight) {
                EngineCounter2Description = extUniversalWatchedDevice.UniversalConfig.Input1Description;
                EngineCounter3Description = extUniversalWatchedDevice.UniversalConfig.Input2Description;
                EngineCounter4Description = extUniversalWatchedDevice.UniversalConfig.Input3Description;
                EngineCounter5Description = extUniversalWatchedDevice.UniversalConfig.Input4Description;
                EngineCounter6Description = extUniversalWatchedDevice.UniversalConfig.Input5Description;
            } else {
                EngineCounter2Description = extUniversalWatchedDevice.UniversalConfig.Input2Description;
                EngineCounter3Description = extUniversalWatchedDevice.UniversalConfig.Input3Description;
                EngineCounter4Description = extUniversalWatchedDevice.UniversalConfig.Input4Description;
                EngineCounter5Description = extUniversalWatchedDevice.UniversalConfig.Input5Description;
                EngineCounter6Description = extUniversalWatchedDevice.UniversalConfig.Input6Description;
            }
            EngineCounter2InUse = extUniversalWatchedDevice.UniversalConfig.In2IsEngineCounter;
            EngineCounter3InUse = extUniversalWatchedDevice.UniversalConfig.In3IsEngineCounter;
            EngineCounter4InUse = extUniversalWatchedDevice.UniversalConfig.In4IsEngineCounter;
            EngineCounter5InUse = extUniversalWatchedDevice.UniversalConfig.In5IsEngineCounter;
            EngineCounter6InUse = extUniversalWatchedDevice.UniversalConfig.In6IsEngineCounter;
        }


        /// <summary>
        /// Only counter 2 gets a description, taken from Input2, yet every counter, counter 2
        /// included, is marked not in use.
        /// </summary>
        private void InitCytedor(CytedorWatchedDevice extCytedorWatchedDevice) {
            EngineCounter2Description = extCytedorWatchedDevice.CytedorConfig.Input2Description;
            EngineCounter3Description = string.Empty;
            EngineCounter4Description = string.Empty;
            EngineCounter5Description = string.Empty;
            EngineCounter6Description = string.Empty;
            EngineCounter2InUse = false;
            EngineCounter3InUse = false;
            EngineCounter4InUse = false;
            EngineCounter5InUse = false;
            EngineCounter6InUse = false;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Clears the whole selection group through the public setters, so each flag that was true
        /// raises its own change notification. Setting false never re-enters this method, because
        /// the setters call it only for true. Example: with ExportRides true, setting ExportDays
        /// true first turns ExportRides false (notified), then stores ExportDays true.
        /// </summary>
        private void AllExportSelectionPropertiesToFalse() {
            ExportRides = false;
            ExportDays = false;
            ExportMonths = false;
            ExportEngineCounter2 = false;
            ExportEngineCounter3 = false;
            ExportEngineCounter4 = false;
            ExportEngineCounter5 = false;
            ExportEngineCounter6 = false;
            ExportRidesThroughState = false;
            ExportRidesAllVehiclesToOneFile = false;
            ExportRidesPerUser = false;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// extView, the dispatcher and the inactivity services go straight to the base constructor.
        /// Only the logger and the two service objects are checked here, each throwing
        /// ArgumentNullException with its parameter name.
        /// </summary>
        public RidesBookExportSettingsViewModel(IRidesBookExportSettingsView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog,
            ISilViewModelGuiServices extViewModelGuiServices,
            IClientViewModelServices extClientServices)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor) {
            if (extLog == null) {
                throw new ArgumentNullException("extLog");
            }
            if (extViewModelGuiServices == null) {
                throw new ArgumentNullException("extViewModelGuiServices");
            }
            if (extClientServices == null) {
                throw new ArgumentNullException("extClientServices");
            }
            log = extLog;
            clientGuiServices = extViewModelGuiServices;
            clientServices = extClientServices;

            // All flags start false, so this makes ride export the default choice without clearing
            // anything that was set.
            ExportRides = true;

            // Reads local time once so both bounds fall in the same month. The interval covers the
            // whole current month: in a 30-day month it runs from day 1 at 00:00:00.000 to day 30
            // at 23:59:59.999. DaysInMonth also gives the right last day for February in leap
            // years.
            DateTime now = DateTime.Now;
            ExportIntervalBegin = new DateTime(now.Year, now.Month, 1, 0, 0, 0, 0);
            ExportIntervalEnd = new DateTime(now.Year, now.Month, DateTime.DaysInMonth(now.Year, now.Month), 23, 59, 59, 999);

            // With no current user the through-state option stays disabled. Otherwise it is
            // enabled only when the user holds the DevicesToDo permission.
            WebUser user = clientServices.Server.CurrentUser;
            ExportRidesThroughStateEnabled = ((user != null) && user.Permisions.Contains(UserPermision.DevicesToDo)) ? true : false;
        }
        #endregion

        #region Properties for closing dialog view
        /// <summary>
        /// Set only by CloseOk; other code can read it but not replace it.
        /// </summary>
        public Stream ExportedDataFileStream {
            get {
                lock (syncObj) {
                    return _exportedDataFileStream;
                }
            }
            private set {
                lock (syncObj) {
                    _exportedDataFileStream = value;
                }
            }
        }
        #endregion

        #region Device setting the engine counters and the zones label
        /// <summary>
        /// Write-only. A null device is ignored and leaves the previous descriptions, flags and
        /// label in place. Assigning a device after BulkExport was set true replaces the bulk label
        /// with the zones or through-state label, so the bulk label survives only if BulkExport is
        /// set after Device.
        /// </summary>
        public WatchedDevice Device {
            set {
                if (value != null) {
                    // DevicePermissions is read only when DevicePermissionsValid is true;
                    // otherwise the device counts as lacking Zone permission.
                    if (value.Config.DevicePermissionsValid && value.Config.DevicePermissions.Contains(DevicePermision.Zone)) {
                        RadioBtn_ExportRidesThroughState_or_Zones_Label = Catalog.RadioBtn_ExportZones;
                        exportZones = true;
                    } else {
                        RadioBtn_ExportRidesThroughState_or_Zones_Label = Catalog.RadioBtn_ExportRidesThroughState;
                        exportZones = false;
                    }

                    // Each case casts to a concrete device class, so an object whose class does
                    // not match its DeviceType throws InvalidCastException. Universal and
                    // UniversalLight share InitUniversal, which branches on the type itself.
                    switch (value.DeviceType) {
                    case WatchedDeviceType.LevelGC_072:
                        InitLevel((LevelWatchedDevice)value);
                        break;
                    case WatchedDeviceType.SXMxx:
                        InitSXM((SXMWatchedDevice)value);
                        break;
                    case WatchedDeviceType.Cytedor:
                        InitCytedor((CytedorWatchedDevice)value);
                        break;
                    case WatchedDeviceType.Universal:
                    case WatchedDeviceType.UniversalLight:
                        InitUniversal((UniversalWatchedDevice)value);
                        break;
                    // At this point the label and exportZones have already been updated for the
                    // unsupported device, while the counter properties keep their previous values.
                    default:
                        log.ErrorFormat("Unsupported device type: {0}", value.DeviceType);
                        throw new ArgumentOutOfRangeException(string.Format("Unsupported device type: {0}", value.DeviceType));
                    }
                }
            }
        }
        #endregion

        #region Properties that define export settings
        /// <summary>
        /// Each assignment recomputes the label: bulk mode gets the combined
        /// through-state-and-zones text, and otherwise exportZones picks the zones or through-state
        /// text. No change notification is raised for BulkExport itself, only for the label when
        /// its text changes.
        /// </summary>
        public bool BulkExport {
            get {
                lock (syncObj) {
                    return _bulkExport;
                }
            }
            set {
                lock (syncObj) {
                    _bulkExport = value;
                    if (_bulkExport) {
                        RadioBtn_ExportRidesThroughState_or_Zones_Label = Catalog.RadioBtn_BulkExportRidesThroughStateAndZones;
                    } else if (exportZones) {
                        RadioBtn_ExportRidesThroughState_or_Zones_Label = Catalog.RadioBtn_ExportZones;
                    } else {
                        RadioBtn_ExportRidesThroughState_or_Zones_Label = Catalog.RadioBtn_ExportRidesThroughState;
                    }
                }
            }
        }

        public DateTime ExportIntervalBegin {
            get {
                lock (syncObj) {
                    return _exportIntervalBegin;
                }
            }
            set {
                lock (syncObj) {
                    // Notifies only on an actual change. This setter does not enforce any order
                    // against ExportIntervalEnd.
                    if (value != _exportIntervalBegin) {
                        _exportIntervalBegin = value;
                        CallPropertyChanged("ExportIntervalBegin");
                    }
                }
            }
        }

        public DateTime ExportIntervalEnd {
            get {
                lock (syncObj) {
                    return _exportIntervalEnd;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportIntervalEnd) {
                        _exportIntervalEnd = value;
                        CallPropertyChanged("ExportIntervalEnd");
                    }
                }
            }
        }

        /// <summary>
        /// Part of the selection group. Setting true clears every other flag first; setting false
        /// clears only this one, so all flags can end up false at once.
        /// </summary>
        public bool ExportRides {
            get {
                lock (syncObj) {
                    return _exportRides;
                }
            }
            set {
                lock (syncObj) {
                    // An equal assignment returns without clearing anything or notifying.
                    if (value != _exportRides) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportRides = value;
                        CallPropertyChanged("ExportRides");
                    }
                }
            }
        }

        public bool ExportDays {
            get {
                lock (syncObj) {
                    return _exportDays;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportDays) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportDays = value;
                        CallPropertyChanged("ExportDays");
                    }
                }
            }
        }

        public bool ExportMonths {
            get {
                lock (syncObj) {
                    return _exportMonths;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportMonths) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportMonths = value;
                        CallPropertyChanged("ExportMonths");
                    }
                }
            }
        }

        /// <summary>
        /// Engine counter choices join the same group. This setter does not check
        /// EngineCounter2InUse, so the counter can be chosen even when its in-use flag is false.
        /// </summary>
        public bool ExportEngineCounter2 {
            get {
                lock (syncObj) {
                    return _exportEngineCounter2;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportEngineCounter2) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportEngineCounter2 = value;
                        CallPropertyChanged("ExportEngineCounter2");
                    }
                }
            }
        }

        public bool ExportEngineCounter3 {
            get {
                lock (syncObj) {
                    return _exportEngineCounter3;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportEngineCounter3) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportEngineCounter3 = value;
                        CallPropertyChanged("ExportEngineCounter3");
                    }
                }
            }
        }

        public bool ExportEngineCounter4 {
            get {
                lock (syncObj) {
                    return _exportEngineCounter4;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportEngineCounter4) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportEngineCounter4 = value;
                        CallPropertyChanged("ExportEngineCounter4");
                    }
                }
            }
        }

        public bool ExportEngineCounter5 {
            get {
                lock (syncObj) {
                    return _exportEngineCounter5;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportEngineCounter5) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportEngineCounter5 = value;
                        CallPropertyChanged("ExportEngineCounter5");
                    }
                }
            }
        }

        public bool ExportEngineCounter6 {
            get {
                lock (syncObj) {
                    return _exportEngineCounter6;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportEngineCounter6) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportEngineCounter6 = value;
                        CallPropertyChanged("ExportEngineCounter6");
                    }
                }
            }
        }

        /// <summary>
        /// Also a member of the selection group; this setter does not consult
        /// ExportRidesThroughStateEnabled.
        /// </summary>
        public bool ExportRidesThroughState {
            get {
                lock (syncObj) {
                    return _exportRidesThroughState;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportRidesThroughState) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportRidesThroughState = value;
                        CallPropertyChanged("ExportRidesThroughState");
                    }
                }
            }
        }


        /// <summary>
        /// Can be turned on only in bulk mode. Outside bulk mode a true assignment leaves the field
        /// false but still raises the notification, so a bound control reads false again and
        /// reverts. Turning it on clears the other selections and queues a switch of ExportFormat
        /// to CSV; turning it off just stores and notifies.
        /// </summary>
        public virtual bool ExportRidesAllVehiclesToOneFile {
            get {
                lock (syncObj) {
                    return _exportRidesAllVehiclesToOneFile;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportRidesAllVehiclesToOneFile) {
                        if (value && !BulkExport) {
                            CallPropertyChanged("ExportRidesAllVehiclesToOneFile");
                        } else {
                            if (value) {
                                AllExportSelectionPropertiesToFalse();
                                _exportRidesAllVehiclesToOneFile = value;
                                // The format change runs later on the dispatcher, after this
                                // setter returns and releases the lock. By then the flag is set,
                                // so the ExportFormat setter stores CSV; if the format is already
                                // CSV, the queued assignment changes nothing.
                                UIDispatcher.BeginInvoke(() => {
                                    ExportFormat = ExportFormat.CSV;
                                });
                            }
                            _exportRidesAllVehiclesToOneFile = value;
                            CallPropertyChanged("ExportRidesAllVehiclesToOneFile");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike its neighbours it takes no lock. Within this class the private setter is called
        /// only from the constructor.
        /// </summary>
        public virtual bool ExportRidesThroughStateEnabled {
            get {
                return _exportRidesThroughStateEnabled;
            }
            private set {
                if (value != _exportRidesThroughStateEnabled) {
                    _exportRidesThroughStateEnabled = value;
                    CallPropertyChanged("ExportRidesThroughStateEnabled");
                }
            }
        }


        /// <summary>
        /// Another member of the selection group, cleared like the rest when a different selection
        /// is turned on.
        /// </summary>
        public virtual bool ExportRidesPerUser {
            get {
                lock (syncObj) {
                    return _exportRidesPerUser;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportRidesPerUser) {
                        if (value) AllExportSelectionPropertiesToFalse();
                        _exportRidesPerUser = value;
                        CallPropertyChanged("ExportRidesPerUser");
                    }
                }
            }
        }

        /// <summary>
        /// While ExportRidesAllVehiclesToOneFile is set, any differing assignment stores CSV
        /// instead. Example: the format is CSV, the flag is set and PDF is assigned. The value
        /// differs, so CSV is stored again and ExportFormat is still notified, and a bound selector
        /// snaps back to CSV.
        /// </summary>
        public virtual ExportFormat ExportFormat {
            get {
                lock (syncObj) {
                    return _exportFormat;
                }
            }
            set {
                lock (syncObj) {
                    if (value != _exportFormat) {
                        if (ExportRidesAllVehiclesToOneFile) {
                            _exportFormat = ExportFormat.CSV;
                        } else {
                            _exportFormat = value;
                        }
                        CallPropertyChanged("ExportFormat");
                    }
                }
            }
        }
        #endregion

        #region Properties displaying engine counters descriptions and visibility
        /// <summary>
        /// The getter turns a null field into an empty string on first read, so bindings never see
        /// null even when a device configuration supplies no description.
        /// </summary>
        public string EngineCounter2Description {
            get {
                lock (syncObj) {
                    if (_engineCounter2Description == null) _engineCounter2Description = string.Empty;
                    return _engineCounter2Description;
                }
            }
            private set {
                lock (syncObj) {
                    // String inequality compares text, so assigning equal text does not notify.
                    if (value != _engineCounter2Description) {
                        _engineCounter2Description = value;
                        CallPropertyChanged("EngineCounter2Description");
                    }
                }
            }
        }

        /// <summary>
        /// Written only by the Init methods through the private setter, and notifies only when the
        /// flag changes.
        /// </summary>
        public bool EngineCounter2InUse {
            get {
                lock (syncObj) {
                    return _engineCounter2InUse;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter2InUse) {
                        _engineCounter2InUse = value;
                        CallPropertyChanged("EngineCounter2InUse");
                    }
                }
            }
        }


        public string EngineCounter3Description {
            get {
                lock (syncObj) {
                    if (_engineCounter3Description == null) _engineCounter3Description = string.Empty;
                    return _engineCounter3Description;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter3Description) {
                        _engineCounter3Description = value;
                        CallPropertyChanged("EngineCounter3Description");
                    }
                }
            }
        }

        public bool EngineCounter3InUse {
            get {
                lock (syncObj) {
                    return _engineCounter3InUse;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter3InUse) {
                        _engineCounter3InUse = value;
                        CallPropertyChanged("EngineCounter3InUse");
                    }
                }
            }
        }

        public string EngineCounter4Description {
            get {
                lock (syncObj) {
                    if (_engineCounter4Description == null) _engineCounter4Description = string.Empty;
                    return _engineCounter4Description;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter4Description) {
                        _engineCounter4Description = value;
                        CallPropertyChanged("EngineCounter4Description");
                    }
                }
            }
        }

        public bool EngineCounter4InUse {
            get {
                lock (syncObj) {
                    return _engineCounter4InUse;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter4InUse) {
                        _engineCounter4InUse = value;
                        CallPropertyChanged("EngineCounter4InUse");
                    }
                }
            }
        }

        public string EngineCounter5Description {
            get {
                lock (syncObj) {
                    if (_engineCounter5Description == null) _engineCounter5Description = string.Empty;
                    return _engineCounter5Description;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter5Description) {
                        _engineCounter5Description = value;
                        CallPropertyChanged("EngineCounter5Description");
                    }
                }
            }
        }

        public bool EngineCounter5InUse {
            get {
                lock (syncObj) {
                    return _engineCounter5InUse;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter5InUse) {
                        _engineCounter5InUse = value;
                        CallPropertyChanged("EngineCounter5InUse");
                    }
                }
            }
        }

        public string EngineCounter6Description {
            get {
                lock (syncObj) {
                    if (_engineCounter6Description == null) _engineCounter6Description = string.Empty;
                    return _engineCounter6Description;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter6Description) {
                        _engineCounter6Description = value;
                        CallPropertyChanged("EngineCounter6Description");
                    }
                }
            }
        }

        public bool EngineCounter6InUse {
            get {
                lock (syncObj) {
                    return _engineCounter6InUse;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _engineCounter6InUse) {
                        _engineCounter6InUse = value;
                        CallPropertyChanged("EngineCounter6InUse");
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same null-to-empty getter as the descriptions. The setter notifies under the
        /// property's public name, which differs from the backing field's name.
        /// </summary>
        public string RadioBtn_ExportRidesThroughState_or_Zones_Label {
            get {
                lock (syncObj) {
                    if (_radioBtn_ExportRidesThroughState_Zones_Label == null) _radioBtn_ExportRidesThroughState_Zones_Label = string.Empty;
                    return _radioBtn_ExportRidesThroughState_Zones_Label;
                }
            }
            private set {
                lock (syncObj) {
                    if (value != _radioBtn_ExportRidesThroughState_Zones_Label) {
                        _radioBtn_ExportRidesThroughState_Zones_Label = value;
                        CallPropertyChanged("RadioBtn_ExportRidesThroughState_or_Zones_Label");
                    }
                }
            }
        }
        #endregion

        #region IDialogViewModel<IRidesBookExportSettingsView, IRidesBookExportSettingsViewModel> Members

        /// <summary>
        /// These explicit interface members forward to the base class's CloseOkCommand and
        /// CloseCancelCommand, and pass OnViewClosed handlers to the base event. Code that holds
        /// the interface therefore works with the same commands and event as the base class.
        /// </summary>
        RelayCommand IDialogViewModel<IRidesBookExportSettingsView, IRidesBookExportSettingsViewModel>.CloseOkCommand {
            get { return CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IRidesBookExportSettingsView, IRidesBookExportSettingsViewModel>.CloseCancelCommand {
            get { return CloseCancelCommand; }
        }

        event Action<IRidesBookExportSettingsViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IRidesBookExportSettingsView, IRidesBookExportSettingsViewModel>.OnViewClosed {
            add { OnViewClosed += value; }
            remove { OnViewClosed -= value; }
        }
        #endregion
    }
}
