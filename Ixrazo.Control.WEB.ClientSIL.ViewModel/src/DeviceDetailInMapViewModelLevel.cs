/*
 * Holds the display state of one level-type tracked device for a detail panel on a map, as
 * bindable properties. UpdateByDevice copies configuration and live state from a
 * LevelWatchedDevice into those properties, converts CAN readings, decides which inputs and
 * outputs are shown, and then passes the device on to RouteState. UpdateByDeviceExtendedConfig
 * adds the vehicle image and the assigned driver. The two update methods share the logged-in and
 * assigned driver IDs, and each one recomputes DriverName from whatever the other stored last, so
 * they may be called in either order. Unit-converted and aggregate properties have no backing
 * field; the setters of their sources raise change notifications for them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

using DanielVaughan.Logging;
using Ixrazo.Utils.SysSIL.Portable;
using System.Windows.Data;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Implements the map detail view model for the level view type. The view, UI dispatcher and
    /// user-inactivity services go straight to ViewModelBase, which keeps the view behind View and
    /// the dispatcher behind UIDispatcher.
    /// </summary>
    public class DeviceDetailInMapViewModelLevel : ViewModelBase, IDeviceDetailInMapViewModel<IDeviceDetailInMapViewLevel>
    {
        #region Privates

        /// <summary>
        /// Used only to record a failed vehicle-image decode in UpdateByDeviceExtendedConfig.
        /// </summary>
        private ILog log;
        /// <summary>
        /// Turns the raw vehicle image data from the extended config into the object bound to
        /// VehicleImage.
        /// </summary>
        private IImageTools imageTools;

        /// <summary>
        /// Resolves driver names from driver IDs for DriverName and LastDriverName.
        /// </summary>
        private IDriversConfigProvider driversCfg;

        /// <summary>
        /// Handed to RouteState.UpdateByDevice on each device update; this class does not read it
        /// itself.
        /// </summary>
        private IGuardedRoutesDataProvider guardedRoutesDataProvider;

        /// <summary>
        /// Source of Server.CurrentUser, which is read for the CAN permission check and passed to
        /// the route state.
        /// </summary>
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;

        #endregion

        /// <summary>
        /// Execute handler of ViewCloseRequestCommand. It ignores the command parameter and only
        /// raises OnViewCloseRequested; the subscriber does the closing.
        /// </summary>
        private void ViewCloseRequest(object extParam)
        {
            // With no subscriber the request is dropped silently instead of throwing on a null
            // delegate.
            if (OnViewCloseRequested != null)
                OnViewCloseRequested();
        }

        /// <summary>
        /// The command can always execute, so a close control bound to it is never disabled.
        /// </summary>
        private bool CanViewCloseRequest(object extParam)
        {
            return true;
        }

        #region Initialization

        /// <summary>
        /// Requires all six services of its own to be non-null. The five arguments passed to the
        /// base are not checked here.
        /// </summary>
        public DeviceDetailInMapViewModelLevel(IDeviceDetailInMapViewLevel extView,
            IUIDispatcher extUIDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            IClientViewModelServices extClientServices,
            ISilViewModelGuiServices extClientGuiServices,
            ILog extLog,
            IImageTools extImageTools,
            IDriversConfigProvider extDriversCfg,
            IGuardedRoutesDataProvider extGuardedRoutesDataProvider)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // These checks run after the base constructor has already received the view and
            // dispatcher, so an ArgumentNullException comes from a half-built object that is then
            // discarded.
            if (extClientServices == null)
                throw new ArgumentNullException("extClientServices");
            if (extClientGuiServices == null)
                throw new ArgumentNullException("extClientGuiServices");
            if (extLog == null)
                throw new ArgumentNullException("extLog");
            if (extImageTools == null)
                throw new ArgumentNullException("extImageTools");
            if (extDriversCfg == null)
                throw new ArgumentNullException("extDriversCfg");
            if (extGuardedRoutesDataProvider == null)
                throw new ArgumentNullException("extGuardedRoutesDataProvider");

            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;
            log = extLog;
            imageTools = extImageTools;
            driversCfg = extDriversCfg;

            guardedRoutesDataProvider = extGuardedRoutesDataProvider;

            // Guid.Empty marks that no device has been loaded yet; UpdateByDevice replaces it with
            // the device ID.
            DeviceId = Guid.Empty;

            // Visibility.Visible is the enum's zero value, so every visibility field already
            // starts as Visible. This assignment changes nothing and raises no notification, while
            // the Collapsed assignments below do change their fields.
            Input1Visible = Visibility.Visible;
            Input2Visible = Input3Visible = Input4Visible = Input5Visible = Input6Visible = Input7Visible = Input8Visible = Visibility.Collapsed;
            // Before any device data arrives, only input 1 is shown. The output setters also
            // notify OutputsVisible, which becomes Collapsed.
            Output1Visible = Output2Visible = Visibility.Collapsed;
        }

        /// <summary>
        /// Plain auto property without change notification, so a binding to it does not refresh
        /// when the device changes.
        /// </summary>
        public Guid DeviceId { get; private set; }

        /// <summary>
        /// Taken from the view rather than from the device passed to UpdateByDevice.
        /// </summary>
        public WatchedDeviceType DeviceType
        {
            get
            {
                return View.DeviceType;
            }
        }

        /// <summary>
        /// Copies a LevelWatchedDevice into every bindable property and then updates RouteState.
        /// Any other type, including null, is rejected with an ArgumentException before anything is
        /// changed. Most setters fire only on a real change, so repeating an update with the same
        /// data raises few notifications. extUnits and extShowAlarmStateOnWeb are stored as they
        /// are.
        /// </summary>
        public void UpdateByDevice(WatchedDevice extDevice, SupportedUnits extUnits, bool extShowAlarmStateOnWeb)
        {
            LevelWatchedDevice levelDevice = extDevice as LevelWatchedDevice;
            if (levelDevice == null)
                throw new ArgumentException("extDevice isn`t LevelWatchedDevice");

            // DeviceId is set first so that it reflects the new device even if a later step
            // throws.
            DeviceId = extDevice.ID;
            RegNo = levelDevice.LevelConfig.RegNo;
            Description = levelDevice.LevelConfig.Description;
            // Position values are copied unconverted. The metric-to-imperial values are derived
            // later by HeightFt and SpeedMpH.
            LatitudeMs = levelDevice.LevelState.GPSPosition.LatitudeMs;
            LongitudeMs = levelDevice.LevelState.GPSPosition.LongitudeMs;
            HeightM = levelDevice.LevelState.GPSPosition.HeightM;
            SpeedKmPerH = levelDevice.LevelState.GPSPosition.SpeedKmPerH;
            PositionFromDevice = levelDevice.LevelState.GPSPosition.PositionValid;
            GPSTime = levelDevice.LevelState.GPSPosition.GPSTime;

            // Inputs 1 to 5 take their labels from InputNDescription, but inputs 6 to 8 take
            // theirs from ExtendedFunctionNDescription. The visibility tests further down use the
            // same split.
            In1Active = levelDevice.LevelState.Inputs.In1Active;
            Input1Description = levelDevice.LevelConfig.Input1Description;
            In2Active = levelDevice.LevelState.Inputs.In2Active;
            Input2Description = levelDevice.LevelConfig.Input2Description;
            In3Active = levelDevice.LevelState.Inputs.In3Active;
            Input3Description = levelDevice.LevelConfig.Input3Description;
            In4Active = levelDevice.LevelState.Inputs.In4Active;
            Input4Description = levelDevice.LevelConfig.Input4Description;
            In5Active = levelDevice.LevelState.Inputs.In5Active;
            Input5Description = levelDevice.LevelConfig.Input5Description;
            In6Active = levelDevice.LevelState.Inputs.In6Active;
            Input6Description = levelDevice.LevelConfig.ExtendedFunction6Description;
            In7Active = levelDevice.LevelState.Inputs.In7Active;
            Input7Description = levelDevice.LevelConfig.ExtendedFunction7Description;
            In8Active = levelDevice.LevelState.Inputs.In8Active;
            Input8Description = levelDevice.LevelConfig.ExtendedFunction8Description;

            // May be null here; the PlaceName getter turns null into an empty string.
            PlaceName = levelDevice.LevelState.GPSPosition.PlaceName;

            // A missing driver ID becomes 0. It is kept in a field so that
            // UpdateByDeviceExtendedConfig can rebuild DriverName later without the device.
            loggedInDriverID = levelDevice.LevelState.DriverID.DriverID ?? 0;
            // Combines the current logged-in ID with the assigned ID stored by the last
            // UpdateByDeviceExtendedConfig, which is null if that method has not run yet.
            DriverName = driversCfg.GetDriverNameNoWait(loggedInDriverID, assignedDriverID);
            // Only the last logged-in ID is supplied here; the assigned-driver argument is always
            // null for this name.
            LastDriverName = driversCfg.GetDriverNameNoWait(levelDevice.LevelState.DriverID.LastLoggedInDriverID ?? 0, null);

            // The raw configuration flag is stored. The CAN_Enabled getter also checks the current
            // user's permission, so the panel can hide CAN data even when CAN is in use.
            CAN_Enabled = levelDevice.LevelConfig.CAN_InUse;
            if (levelDevice.LevelConfig.CAN_InUse)
            {
                CAN_Time = levelDevice.LevelState.CAN.CAN_Time;
                // The double? cast comes before the division, so the division is in floating
                // point. Example: a tachograph value of 123456 m gives 123.456 km; null stays
                // null.
                CAN_TachoKm = levelDevice.LevelState.CAN.CAN_TachoM != null ? (double?)(((double?)levelDevice.LevelState.CAN.CAN_TachoM) / 1000.0) : null;
                // Converts millilitres to litres the same way. Example: 45500 ml gives 45.5 L.
                CAN_FuelConsumptionTotalL = levelDevice.LevelState.CAN.CAN_FuelConsumptionTotalMl != null ? (double?)(((double?)levelDevice.LevelState.CAN.CAN_FuelConsumptionTotalMl) / 1000.0) : null;
                // The raw tank level is interpreted according to the configured encoding. Only two
                // encodings are converted, and any other value leaves the level null. The FMS
                // variant also needs the configured tank volume, while the other uses only the raw
                // value cast to byte.
                switch (levelDevice.LevelConfig.CAN_FuelTankLevelUnits)
                {
                    case Ixrazo.Control.Interface.MILAVIK.CAN_FuelTankLevelUnits.eCAN_FuelTankLevelUnits_FMS_0_4PERCENT:
                        CAN_FuelTankLevelL = levelDevice.LevelState.CAN.CAN_FuelTankLevel != null ? (double?)Conversion.CAN_FMS_0_4_PERCENT_FuelTankLevelToL_double(
                            (byte)levelDevice.LevelState.CAN.CAN_FuelTankLevel, levelDevice.LevelConfig.FuelTankVolumeML) : null;
                        break;
                    case Ixrazo.Control.Interface.MILAVIK.CAN_FuelTankLevelUnits.eCAN_FuelTankLevelUnits_VolskwagenPercent_0_0255:
                        CAN_FuelTankLevelL = levelDevice.LevelState.CAN.CAN_FuelTankLevel != null ? (double?)Conversion.CAN_VW_FuelTankLevelToL(
                            (byte)levelDevice.LevelState.CAN.CAN_FuelTankLevel) : null;
                        break;
                    default:
                        CAN_FuelTankLevelL = null;
                        break;
                }
            }
            else
            {
                // Without CAN all four readings are cleared, so no values from an earlier update
                // stay on screen.
                CAN_Time = null;
                CAN_TachoKm = null;
                CAN_FuelTankLevelL = null;
                CAN_FuelConsumptionTotalL = null;
            }

            // Stored for the bindings. Metric and imperial values are both exposed whatever unit
            // is chosen.
            Units = extUnits;
            ShowAlarmOnWeb = extShowAlarmStateOnWeb;

            // A null time means the device sent no extended-function data. That clears the alarm
            // flags below and turns ShowExtendedFunctions off.
            ExtendedFunctionsTime = levelDevice.LevelState.AwbProtocolExtendeFunctions.ExtendedFunctionsTime;

            // Output labels are copied even without extended data, because the output visibility
            // tests below depend on them.
            Output1Description = levelDevice.LevelConfig.Output1Description;
            Output2Description = levelDevice.LevelConfig.Output2Description;
            // Alarm, battery-error and output states are trusted only when extended data exists;
            // otherwise they are all forced to false.
            if (ExtendedFunctionsTime != null)
            {
                AlarmActive = levelDevice.LevelState.AwbProtocolExtendeFunctions.Alarm;
                AlarmCardReader = levelDevice.LevelState.AwbProtocolExtendeFunctions.AlarmCardReader;
                MainAcuError = levelDevice.LevelState.AwbProtocolExtendeFunctions.MainAcuError;
                BackUpAcuError = levelDevice.LevelState.AwbProtocolExtendeFunctions.BackUpAcuError;
                Outputs_Out1On = levelDevice.LevelState.AwbProtocolExtendeFunctions.Out1On;
                Outputs_Out2On = levelDevice.LevelState.AwbProtocolExtendeFunctions.Out2On;
            }
            else
            {
                AlarmActive = false;
                AlarmCardReader = false;
                MainAcuError = false;
                BackUpAcuError = false;
                Outputs_Out1On = false;
                Outputs_Out2On = false;
            }

            // A row is visible only if its show flag is set and its label is non-null, non-empty
            // and not the single character "-". Example: ShowInput1onWeb true with the label "-"
            // gives Collapsed. This can hide input 1 even though the constructor shows it by
            // default.
            Input1Visible = (levelDevice.LevelConfig.ShowInput1onWeb) && (levelDevice.LevelConfig.Input1Description != null) && (levelDevice.LevelConfig.Input1Description.Length > 0) && (levelDevice.LevelConfig.Input1Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input2Visible = (levelDevice.LevelConfig.ShowInput2onWeb) && (levelDevice.LevelConfig.Input2Description != null) && (levelDevice.LevelConfig.Input2Description.Length > 0) && (levelDevice.LevelConfig.Input2Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input3Visible = (levelDevice.LevelConfig.ShowInput3onWeb) && (levelDevice.LevelConfig.Input3Description != null) && (levelDevice.LevelConfig.Input3Description.Length > 0) && (levelDevice.LevelConfig.Input3Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input4Visible = (levelDevice.LevelConfig.ShowInput4onWeb) && (levelDevice.LevelConfig.Input4Description != null) && (levelDevice.LevelConfig.Input4Description.Length > 0) && (levelDevice.LevelConfig.Input4Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input5Visible = (levelDevice.LevelConfig.ShowInput5onWeb) && (levelDevice.LevelConfig.Input5Description != null) && (levelDevice.LevelConfig.Input5Description.Length > 0) && (levelDevice.LevelConfig.Input5Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input6Visible = (levelDevice.LevelConfig.ShowInput6onWeb) && (levelDevice.LevelConfig.ExtendedFunction6Description != null) && (levelDevice.LevelConfig.ExtendedFunction6Description.Length > 0) && (levelDevice.LevelConfig.ExtendedFunction6Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input7Visible = (levelDevice.LevelConfig.ShowInput7onWeb) && (levelDevice.LevelConfig.ExtendedFunction7Description != null) && (levelDevice.LevelConfig.ExtendedFunction7Description.Length > 0) && (levelDevice.LevelConfig.ExtendedFunction7Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input8Visible = (levelDevice.LevelConfig.ShowInput8onWeb) && (levelDevice.LevelConfig.ExtendedFunction8Description != null) && (levelDevice.LevelConfig.ExtendedFunction8Description.Length > 0) && (levelDevice.LevelConfig.ExtendedFunction8Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            // The output setters also raise OutputsVisible, so the section holding both outputs
            // updates with them.
            Output1Visible = (levelDevice.LevelConfig.ShowOutput1onWeb) && (levelDevice.LevelConfig.Output1Description != null) && (levelDevice.LevelConfig.Output1Description.Length > 0) && (levelDevice.LevelConfig.Output1Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Output2Visible = (levelDevice.LevelConfig.ShowOutput2onWeb) && (levelDevice.LevelConfig.Output2Description != null) && (levelDevice.LevelConfig.Output2Description.Length > 0) && (levelDevice.LevelConfig.Output2Description != "-") ? Visibility.Visible : Visibility.Collapsed;

            // Runs last, after all properties are set. Reading RouteState creates the route state
            // on first use, and it receives the whole device, the route data provider and the
            // current user.
            RouteState.UpdateByDevice(extDevice, guardedRoutesDataProvider, clientServices.Server.CurrentUser);
        }

        /// <summary>
        /// Used only to guard the lazy creation of the close command.
        /// </summary>
        private Object syncObj = new Object();

        /// <summary>
        /// Both IDs are shared between the two update methods so either call can rebuild
        /// DriverName. loggedInDriverID is 0 until the first UpdateByDevice.
        /// </summary>
        long loggedInDriverID;
        long? assignedDriverID;

        /// <summary>
        /// Applies the extended configuration. A null config clears the vehicle image and the
        /// assigned driver, and either way DriverName is then rebuilt.
        /// </summary>
        public void UpdateByDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendeConfig)
        {
            if (extDeviceExtendeConfig != null)
            {
                try
                {
                    // A decode failure is logged and leaves no image. It does not stop the
                    // assigned driver from being applied afterwards.
                    VehicleImage = imageTools.BitmapImageFromRawData(extDeviceExtendeConfig.VehicleImageData);
                }
                catch (Exception E)
                {
                    log.Error("UpdateByDeviceExtendedConfig.VehicleImage EXCEPTION", E);
                    VehicleImage = null;
                }

                assignedDriverID = extDeviceExtendeConfig.AssignedDriver;
            }
            else
            {
                VehicleImage = null;
                assignedDriverID = null;
            }

            // Uses the logged-in ID from the last UpdateByDevice, or 0 if none has run, together
            // with the assigned ID just stored.
            DriverName = driversCfg.GetDriverNameNoWait(loggedInDriverID, assignedDriverID);
        }

        #endregion

        #region IGeneralViewModel Members

        /// <summary>
        /// Raised by the close command; the owner of the view model subscribes to close the panel.
        /// </summary>
        public event Action OnViewCloseRequested;

        #endregion

        #region IDeviceDetailInMapViewModel Members

        /// <summary>
        /// The constructor passes an IDeviceDetailInMapViewLevel to the base, so this cast matches
        /// the stored view.
        /// </summary>
        public IDeviceDetailInMapViewLevel View
        {
            get { return (IDeviceDetailInMapViewLevel)base.View; }
        }

        #region Commands

        /// <summary>
        /// Created on first read of ViewCloseRequestCommand and then reused.
        /// </summary>
        RelayCommand _viewCloseRequestCommand;

        public RelayCommand ViewCloseRequestCommand
        {
            get
            {
                // The lock makes concurrent first reads share one command instance instead of each
                // building its own.
                lock (syncObj)
                {
                    if (_viewCloseRequestCommand == null)
                        _viewCloseRequestCommand = new RelayCommand(ViewCloseRequest, CanViewCloseRequest);
                    return _viewCloseRequestCommand;
                }
            }
        }

        #endregion

        #region Binding properties

        /// <summary>
        /// Most bindable properties below follow one pattern. The setter compares with the stored
        /// value, and only on a change stores it and calls CallPropertyChanged with the property
        /// name. That string must match the property name exactly, or bound controls will not
        /// refresh.
        /// </summary>
        string _regNo;
        public string RegNo
        {
            get
            {
                return _regNo;
            }
            private set
            {
                if (value != _regNo)
                {
                    _regNo = value;
                    CallPropertyChanged("RegNo");
                }
            }
        }

        string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            private set
            {
                if (value != _description)
                {
                    _description = value;
                    CallPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Nullable comparison is lifted, so setting null over null raises no notification, while
        /// null to a value or a value to null does.
        /// </summary>
        int? _latitudeMs;
        public int? LatitudeMs
        {
            get
            {
                return _latitudeMs;
            }
            private set
            {
                if (value != _latitudeMs)
                {
                    _latitudeMs = value;
                    CallPropertyChanged("LatitudeMs");
                }
            }
        }

        int? _longitudeMs;
        public int? LongitudeMs
        {
            get
            {
                return _longitudeMs;
            }
            private set
            {
                if (value != _longitudeMs)
                {
                    _longitudeMs = value;
                    CallPropertyChanged("LongitudeMs");
                }
            }
        }

        /// <summary>
        /// Besides its own name, it also notifies HeightFt, because that value has no field and is
        /// computed from this one.
        /// </summary>
        int? _heightM;
        public int? HeightM
        {
            get
            {
                return _heightM;
            }
            private set
            {
                if (value != _heightM)
                {
                    _heightM = value;
                    CallPropertyChanged("HeightM");
                    CallPropertyChanged("HeightFt");
                }
            }
        }

        /// <summary>
        /// Converts the stored metres and rounds to the nearest whole number. Math.Round sends
        /// halves to the even neighbour, so a converted 328.5 becomes 328. It stays null when the
        /// height is null.
        /// </summary>
        public virtual int? HeightFt
        {
            get
            {
                if (HeightM != null)
                    return (int)Math.Round(Conversion.MetersToFeets((double)HeightM));
                else
                    return null;
            }
        }

        short? _speedKmPerH;
        /// <summary>
        /// Also notifies SpeedMpH, which is derived from this value.
        /// </summary>
        public short? SpeedKmPerH
        {
            get
            {
                return _speedKmPerH;
            }
            private set
            {
                if (value != _speedKmPerH)
                {
                    _speedKmPerH = value;
                    CallPropertyChanged("SpeedKmPerH");
                    CallPropertyChanged("SpeedMpH");
                }
            }
        }

        /// <summary>
        /// Converts and rounds like HeightFt, then narrows to short; a null speed gives null.
        /// </summary>
        public short? SpeedMpH
        {
            get
            {
                if (SpeedKmPerH != null)
                    return (short)Math.Round(Conversion.SpeedKmHToMpH((double)SpeedKmPerH));
                else
                    return null;
            }
        }

        bool _positionFromDevice;
        /// <summary>
        /// Mirrors the device's PositionValid flag from the last update.
        /// </summary>
        public bool PositionFromDevice
        {
            get
            {
                return _positionFromDevice;
            }
            private set
            {
                if (value != _positionFromDevice)
                {
                    _positionFromDevice = value;
                    CallPropertyChanged("PositionFromDevice");
                }
            }
        }

        DateTime? _gpsTime;
        public DateTime? GPSTime
        {
            get
            {
                return _gpsTime;
            }
            private set
            {
                if (value != _gpsTime)
                {
                    _gpsTime = value;
                    CallPropertyChanged("GPSTime");
                }
            }
        }

        /// <summary>
        /// The eight inputs each pair an active flag from the device state with a label from the
        /// configuration, and both are refreshed on every UpdateByDevice.
        /// </summary>
        bool _in1Active;
        public bool In1Active
        {
            get
            {
                return _in1Active;
            }
            private set
            {
                if (value != _in1Active)
                {
                    _in1Active = value;
                    CallPropertyChanged("In1Active");
                }
            }
        }

        string _input1Description;
        public string Input1Description
        {
            get
            {
                return _input1Description;
            }
            private set
            {
                if (value != _input1Description)
                {
                    _input1Description = value;
                    CallPropertyChanged("Input1Description");
                }
            }
        }

        bool _in2Active;
        public bool In2Active
        {
            get
            {
                return _in2Active;
            }
            private set
            {
                if (value != _in2Active)
                {
                    _in2Active = value;
                    CallPropertyChanged("In2Active");
                }
            }
        }

        string _input2Description;
        public string Input2Description
        {
            get
            {
                return _input2Description;
            }
            private set
            {
                if (value != _input2Description)
                {
                    _input2Description = value;
                    CallPropertyChanged("Input2Description");
                }
            }
        }

        bool _in3Active;
        public bool In3Active
        {
            get
            {
                return _in3Active;
            }
            private set
            {
                if (value != _in3Active)
                {
                    _in3Active = value;
                    CallPropertyChanged("In3Active");
                }
            }
        }

        string _input3Description;
        public string Input3Description
        {
            get
            {
                return _input3Description;
            }
            private set
            {
                if (value != _input3Description)
                {
                    _input3Description = value;
                    CallPropertyChanged("Input3Description");
                }
            }
        }

        bool _in4Active;
        public bool In4Active
        {
            get
            {
                return _in4Active;
            }
            private set
            {
                if (value != _in4Active)
                {
                    _in4Active = value;
                    CallPropertyChanged("In4Active");
                }
            }
        }

        string _input4Description;
        public string Input4Description
        {
            get
            {
                return _input4Description;
            }
            private set
            {
                if (value != _input4Description)
                {
                    _input4Description = value;
                    CallPropertyChanged("Input4Description");
                }
            }
        }

        bool _in5Active;
        public bool In5Active
        {
            get
            {
                return _in5Active;
            }
            private set
            {
                if (value != _in5Active)
                {
                    _in5Active = value;
                    CallPropertyChanged("In5Active");
                }
            }
        }

        string _input5Description;
        public string Input5Description
        {
            get
            {
                return _input5Description;
            }
            private set
            {
                if (value != _input5Description)
                {
                    _input5Description = value;
                    CallPropertyChanged("Input5Description");
                }
            }
        }

        bool _in6Active;
        public bool In6Active
        {
            get
            {
                return _in6Active;
            }
            private set
            {
                if (value != _in6Active)
                {
                    _in6Active = value;
                    CallPropertyChanged("In6Active");
                }
            }
        }

        string _input6Description;
        public string Input6Description
        {
            get
            {
                return _input6Description;
            }
            private set
            {
                if (value != _input6Description)
                {
                    _input6Description = value;
                    CallPropertyChanged("Input6Description");
                }
            }
        }

        bool _in7Active;
        public bool In7Active
        {
            get
            {
                return _in7Active;
            }
            private set
            {
                if (value != _in7Active)
                {
                    _in7Active = value;
                    CallPropertyChanged("In7Active");
                }
            }
        }

        string _input7Description;
        public string Input7Description
        {
            get
            {
                return _input7Description;
            }
            private set
            {
                if (value != _input7Description)
                {
                    _input7Description = value;
                    CallPropertyChanged("Input7Description");
                }
            }
        }

        bool _in8Active;
        public bool In8Active
        {
            get
            {
                return _in8Active;
            }
            private set
            {
                if (value != _in8Active)
                {
                    _in8Active = value;
                    CallPropertyChanged("In8Active");
                }
            }
        }

        string _input8Description;
        public string Input8Description
        {
            get
            {
                return _input8Description;
            }
            private set
            {
                if (value != _input8Description)
                {
                    _input8Description = value;
                    CallPropertyChanged("Input8Description");
                }
            }
        }

        /// <summary>
        /// Set from the extended-function data, or false when the device sent none.
        /// </summary>
        bool _outputs_Out1On;
        public bool Outputs_Out1On
        {
            get
            {
                return _outputs_Out1On;
            }
            private set
            {
                if (value != _outputs_Out1On)
                {
                    _outputs_Out1On = value;
                    CallPropertyChanged("Outputs_Out1On");
                }
            }
        }

        string _output1Description;
        public string Output1Description
        {
            get
            {
                return _output1Description;
            }
            private set
            {
                if (value != _output1Description)
                {
                    _output1Description = value;
                    CallPropertyChanged("Output1Description");
                }
            }
        }

        bool _outputs_Out2On;
        public bool Outputs_Out2On
        {
            get
            {
                return _outputs_Out2On;
            }
            private set
            {
                if (value != _outputs_Out2On)
                {
                    _outputs_Out2On = value;
                    CallPropertyChanged("Outputs_Out2On");
                }
            }
        }

        string _output2Description;
        public string Output2Description
        {
            get
            {
                return _output2Description;
            }
            private set
            {
                if (value != _output2Description)
                {
                    _output2Description = value;
                    CallPropertyChanged("Output2Description");
                }
            }
        }

        object _vehicleImage;
        /// <summary>
        /// Compared by reference, so each newly decoded image raises a notification even if its
        /// bytes did not change.
        /// </summary>
        public object VehicleImage
        {
            get
            {
                return _vehicleImage;
            }
            private set
            {
                if (value != _vehicleImage)
                {
                    _vehicleImage = value;
                    CallPropertyChanged("VehicleImage");
                }
            }
        }

        string _placeName;
        public string PlaceName
        {
            get
            {
                // A null name is stored back as an empty string on read, so bindings always
                // receive a string. Example: the device reports no place, and the panel shows an
                // empty text.
                if (_placeName == null)
                    _placeName = string.Empty;
                return _placeName;
            }
            private set
            {
                if (value != _placeName)
                {
                    _placeName = value;
                    CallPropertyChanged("PlaceName");
                }
            }
        }

        string _driverName;
        /// <summary>
        /// Unlike most properties here, its setter is public; the same change-only notification
        /// applies.
        /// </summary>
        public string DriverName { get { return _driverName; } set { if (value != _driverName) { _driverName = value; CallPropertyChanged("DriverName"); } } }

        string _lastDriverName;
        /// <summary>
        /// Filled from the last logged-in driver ID with no assigned-driver fallback.
        /// </summary>
        public string LastDriverName { get { return _lastDriverName; } set { if (value != _lastDriverName) { _lastDriverName = value; CallPropertyChanged("LastDriverName"); } } }

        bool _can_Enabled;
        /// <summary>
        /// Returns true only when CAN is in use in the stored configuration and the current user
        /// holds eObjectDetailsRead_CAN. Both are checked on each read; a null user gives false.
        /// </summary>
        public virtual bool CAN_Enabled
        {
            get
            {
                if (!_can_Enabled)
                    return false;

                WebUser wu = clientServices.Server.CurrentUser;
                if (wu == null || !wu.Permisions.Contains(UserPermision.eObjectDetailsRead_CAN))
                    return false;

                return true;
            }
            private set
            {
                // This setter has no equality check, so every UpdateByDevice raises a CAN_Enabled
                // notification.
                _can_Enabled = value;
                CallPropertyChanged("CAN_Enabled");
            }
        }


        DateTime? _can_Time;
        public virtual DateTime? CAN_Time
        {
            get
            {
                return _can_Time;
            }
            private set
            {
                if (value != _can_Time)
                {
                    _can_Time = value;
                    CallPropertyChanged("CAN_Time");
                }
            }
        }

        double? _can_TachoKm;
        /// <summary>
        /// Also notifies CAN_TachoMi, which has no field of its own.
        /// </summary>
        public virtual double? CAN_TachoKm
        {
            get
            {
                return _can_TachoKm;
            }
            private set
            {
                if (value != _can_TachoKm)
                {
                    _can_TachoKm = value;
                    CallPropertyChanged("CAN_TachoKm");
                    CallPropertyChanged("CAN_TachoMi");
                }
            }
        }

        /// <summary>
        /// Derived on each read from CAN_TachoKm; null when no tachograph value is present.
        /// </summary>
        public double? CAN_TachoMi
        {
            get
            {
                if (CAN_TachoKm != null)
                    return Conversion.KmToImperialMiles((double)CAN_TachoKm);
                else
                    return null;
            }
        }

        double? _can_FuelConsumptionTotalL;
        /// <summary>
        /// Also notifies the gallon value derived from it.
        /// </summary>
        public virtual double? CAN_FuelConsumptionTotalL
        {
            get
            {
                return _can_FuelConsumptionTotalL;
            }
            private set
            {
                if (value != _can_FuelConsumptionTotalL)
                {
                    _can_FuelConsumptionTotalL = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal");
                }
            }
        }

        /// <summary>
        /// Computed from the litre value on each read; null passes through.
        /// </summary>
        public virtual double? CAN_FuelConsumptionTotalGal
        {
            get
            {
                if (CAN_FuelConsumptionTotalL != null)
                    return Conversion.LitresToImperialGallons((double)CAN_FuelConsumptionTotalL);
                else
                    return null;
            }
        }

        double? _can_FuelTankLevelL;
        /// <summary>
        /// Null whenever CAN is off or the tank level encoding is not one of the two handled ones.
        /// </summary>
        public virtual double? CAN_FuelTankLevelL
        {
            get
            {
                return _can_FuelTankLevelL;
            }
            private set
            {
                if (value != _can_FuelTankLevelL)
                {
                    _can_FuelTankLevelL = value;
                    CallPropertyChanged("CAN_FuelTankLevelL");
                    CallPropertyChanged("CAN_FuelTankLevelGal");
                }
            }
        }

        /// <summary>
        /// Computed from CAN_FuelTankLevelL on each read; null passes through.
        /// </summary>
        public virtual double? CAN_FuelTankLevelGal
        {
            get
            {
                if (CAN_FuelTankLevelL != null)
                    return Conversion.LitresToImperialGallons((double)CAN_FuelTankLevelL);
                else
                    return null;
            }
        }

        SupportedUnits _units;
        public virtual SupportedUnits Units
        {
            get
            {
                return _units;
            }
            private set
            {
                if (value != _units)
                {
                    _units = value;
                    CallPropertyChanged("Units");
                }
            }
        }

        /// <summary>
        /// True only when alarm display is enabled and the device sent extended data. Both setters
        /// raise this name, so the binding stays current whichever one changes.
        /// </summary>
        public bool ShowExtendedFunctions
        {
            get { return ShowAlarmOnWeb && ExtendedFunctionsTime != null; }
        }

        bool _showAlarmOnWeb;
        /// <summary>
        /// Set from the extShowAlarmStateOnWeb argument of each UpdateByDevice.
        /// </summary>
        public virtual bool ShowAlarmOnWeb
        {
            get
            {
                return _showAlarmOnWeb;
            }
            set
            {
                if (value != _showAlarmOnWeb)
                {
                    _showAlarmOnWeb = value;
                    CallPropertyChanged("ShowAlarmOnWeb");
                    CallPropertyChanged("ShowExtendedFunctions");
                }
            }
        }

        DateTime? _extendedFunctionsTime;
        /// <summary>
        /// Null means there is no extended-function data; the alarm flags are then all false.
        /// </summary>
        public virtual DateTime? ExtendedFunctionsTime
        {
            get { return _extendedFunctionsTime; }
            set
            {
                if (value != _extendedFunctionsTime)
                {
                    _extendedFunctionsTime = value;
                    CallPropertyChanged("ExtendedFunctionsTime");
                    CallPropertyChanged("ShowExtendedFunctions");
                }
            }
        }

        bool _alarmActive;
        /// <summary>
        /// The alarm and battery-error flags have public setters, but UpdateByDevice overwrites
        /// them on every call.
        /// </summary>
        public virtual bool AlarmActive
        {
            get
            {
                return _alarmActive;
            }
            set
            {
                if (value != _alarmActive)
                {
                    _alarmActive = value;
                    CallPropertyChanged("AlarmActive");
                }
            }
        }

        bool _alarmCardReader;
        public virtual bool AlarmCardReader
        {
            get
            {
                return _alarmCardReader;
            }
            set
            {
                if (value != _alarmCardReader)
                {
                    _alarmCardReader = value;
                    CallPropertyChanged("AlarmCardReader");
                }
            }
        }

        bool _mainAcuError;
        public virtual bool MainAcuError
        {
            get
            {
                return _mainAcuError;
            }
            set
            {
                if (value != _mainAcuError)
                {
                    _mainAcuError = value;
                    CallPropertyChanged("MainAcuError");
                }
            }
        }

        bool _backUpAcuError;
        public virtual bool BackUpAcuError
        {
            get
            {
                return _backUpAcuError;
            }
            set
            {
                if (value != _backUpAcuError)
                {
                    _backUpAcuError = value;
                    CallPropertyChanged("BackUpAcuError");
                }
            }
        }

        private Visibility _input1Visible;
        /// <summary>
        /// Recomputed on each UpdateByDevice from the show flag and the label; see the rule there.
        /// </summary>
        public virtual Visibility Input1Visible
        {
            get { return _input1Visible; }
            private set
            {
                if (value != _input1Visible)
                {
                    _input1Visible = value;
                    CallPropertyChanged("Input1Visible");
                }
            }
        }

        private Visibility _input2Visible;
        public virtual Visibility Input2Visible
        {
            get { return _input2Visible; }
            private set
            {
                if (value != _input2Visible)
                {
                    _input2Visible = value;
                    CallPropertyChanged("Input2Visible");
                }
            }
        }

        private Visibility _input3Visible;
        public virtual Visibility Input3Visible
        {
            get { return _input3Visible; }
            private set
            {
                if (value != _input3Visible)
                {
                    _input3Visible = value;
                    CallPropertyChanged("Input3Visible");
                }
            }
        }

        private Visibility _input4Visible;
        public virtual Visibility Input4Visible
        {
            get { return _input4Visible; }
            private set
            {
                if (value != _input4Visible)
                {
                    _input4Visible = value;
                    CallPropertyChanged("Input4Visible");
                }
            }
        }

        private Visibility _input5Visible;
        public virtual Visibility Input5Visible
        {
            get { return _input5Visible; }
            private set
            {
                if (value != _input5Visible)
                {
                    _input5Visible = value;
                    CallPropertyChanged("Input5Visible");
                }
            }
        }

        private Visibility _input6Visible;
        /// <summary>
        /// Inputs 6 to 8 test the extended-function labels, not input labels.
        /// </summary>
        public virtual Visibility Input6Visible
        {
            get { return _input6Visible; }
            private set
            {
                if (value != _input6Visible)
                {
                    _input6Visible = value;
                    CallPropertyChanged("Input6Visible");
                }
            }
        }

        private Visibility _input7Visible;
        public virtual Visibility Input7Visible
        {
            get { return _input7Visible; }
            private set
            {
                if (value != _input7Visible)
                {
                    _input7Visible = value;
                    CallPropertyChanged("Input7Visible");
                }
            }
        }

        private Visibility _input8Visible;
        public virtual Visibility Input8Visible
        {
            get { return _input8Visible; }
            private set
            {
                if (value != _input8Visible)
                {
                    _input8Visible = value;
                    CallPropertyChanged("Input8Visible");
                }
            }
        }

        /// <summary>
        /// Visible if at least one output row is visible. Example: Output1 Collapsed and Output2
        /// Visible give Visible; both Collapsed give Collapsed.
        /// </summary>
        public virtual Visibility OutputsVisible
        {
            get
            { return (Output1Visible == Visibility.Visible || Output2Visible == Visibility.Visible) ? Visibility.Visible : Visibility.Collapsed; }
        }

        private Visibility _output1Visible;
        public virtual Visibility Output1Visible
        {
            get { return _output1Visible; }
            // Also raises OutputsVisible, which depends on this value.
            set
            {
                if (value != _output1Visible)
                {
                    _output1Visible = value;
                    CallPropertyChanged("Output1Visible");
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }

        private Visibility _output2Visible;
        public virtual Visibility Output2Visible
        {
            get { return _output2Visible; }
            set
            {
                if (value != _output2Visible)
                {
                    _output2Visible = value;
                    CallPropertyChanged("Output2Visible");
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }

        private DeviceDetailInMapRoutesState _routeState;
        /// <summary>
        /// Built on first read with the UI dispatcher and kept for the life of the view model.
        /// Unlike the close command, its creation is not under the lock.
        /// </summary>
        public virtual DeviceDetailInMapRoutesState RouteState
        {
            get
            {
                if (_routeState == null)
                    _routeState = new DeviceDetailInMapRoutesState(this.UIDispatcher);
                return _routeState;
            }
        }

        #endregion

        #endregion
    }
}
