/*
 * Holds what a map-side detail panel shows for one KKMWatchedDevice, and raises a change
 * notification for each value that actually changes. Callers feed it through two methods.
 * UpdateByDevice copies configuration, position and measured values, each with its timestamp.
 * UpdateByDeviceExtendedConfig supplies the vehicle picture and the assigned driver. Both share
 * loggedInDriverID1 and assignedDriverID and both recompute DriverName1 from the pair, so the name
 * matches whichever call came last. The view asks to close through a lazily built RelayCommand
 * that raises OnViewCloseRequested.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    using System;
    using System.ComponentModel;
    
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.InterfaceSIL;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.Interface.MILAVIK;

    using DanielVaughan.Logging ;

    /// <summary>
    /// Silverlight's ScriptableType attribute lets browser script reach the public members of this
    /// class.
    /// </summary>
    [System.Windows.Browser.ScriptableType]
    public class DeviceDetailInMapViewModelKKM : ViewModelBase, IDeviceDetailInMapViewModel<IDeviceDetailInMapViewKKM> {
        /// <summary>
        /// Receives the error when the vehicle picture cannot be decoded.
        /// </summary>
        ILog                                                    log; 
        IImageTools                                             imageTools; 
        /// <summary>
        /// Both update methods use this to turn driver ids into display names.
        /// </summary>
        IDriversConfigProvider                                  driversCfg;                                
        private IClientViewModelServices                        clientServices;
        private ISilViewModelGuiServices                        clientGuiServices;
        /// <summary>
        /// Logged-in driver id from the last UpdateByDevice. It is kept so that
        /// UpdateByDeviceExtendedConfig can recompute DriverName1 without a new device snapshot.
        /// </summary>
        private Nullable<Guid>                                  loggedInDriverID1;
        /// <summary>
        /// Assigned driver from the last non-null extended config. It is null before any config
        /// arrives and after a null config, and it is kept so UpdateByDevice can pair it with the
        /// logged-in driver.
        /// </summary>
        private Nullable<Int64>                                 assignedDriverID;

        /// <summary>
        /// Raised when ViewCloseRequestCommand executes; nothing happens if no handler is attached.
        /// </summary>
        public event Action OnViewCloseRequested;
        /// <summary>
        /// Built on the first read of ViewCloseRequestCommand and reused after that.
        /// </summary>
        private RelayCommand _viewCloseRequestCommand;


        /// <summary>
        /// Execute handler of the close command; the command parameter is ignored.
        /// </summary>
        private void ViewCloseRequest(object extParam) {
            var handler = OnViewCloseRequested;
            if (handler != null) OnViewCloseRequested();
        }
        /// <summary>
        /// The close command is enabled for any parameter.
        /// </summary>
        bool CanViewCloseRequest(object extParam) 
        { return true; }
       
        /// <summary>
        /// Guards only the lazy creation of the close command.
        /// </summary>
        private object syncObj = new Object();

        /// <summary>
        /// The first five arguments go to ViewModelBase. The other five are checked here and throw
        /// ArgumentNullException, naming the parameter, before any field of this class is assigned.
        /// </summary>
        public DeviceDetailInMapViewModelKKM(IDeviceDetailInMapViewKKM           extView,
                                             IUIDispatcher                       extUIDispatcher,
                                             IUserInactivityDetector             extInactivityDetector,
                                             IUserInactivityConfigurationProvider extUserInactivityConfig,
                                             IUserInactivityTimeoutProcessor     extUserInactivityTOProcessor,
                                             IClientViewModelServices			 extClientServices,
                                             ISilViewModelGuiServices            extClientGuiServices,
                                             ILog                                extLog,
                                             IImageTools                         extImageTools,
                                             IDriversConfigProvider              extDriversCfg
                                            ) 
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
            {
            if (extClientServices == null) throw new ArgumentNullException("extClientServices");
            if (extClientGuiServices == null) throw new ArgumentNullException("extClientGuiServices");
                if (extLog == null) throw new ArgumentNullException("extLog");
                if (extImageTools == null) throw new ArgumentNullException("extImageTools");
                if (extDriversCfg == null) throw new ArgumentNullException("extDriversCfg");

                clientServices         = extClientServices;
                clientGuiServices      = extClientGuiServices;
                log                    = extLog;
                imageTools             = extImageTools;
                driversCfg             = extDriversCfg;
                // Guid.Empty marks a view model that has not yet received a device.
                DeviceId               = Guid.Empty;
        }

     #region IDeviceDetailInMapViewModel<IDeviceDetailInMapViewKKM> Members

        /// <summary>
        /// Set only by UpdateByDevice, from the ID of the device passed in.
        /// </summary>
        public Guid DeviceId
        {
            get;
            private set;
        }

        /// <summary>
        /// Read from the view on each access rather than stored here.
        /// </summary>
        public WatchedDeviceType DeviceType
        {
            get { return this.View.DeviceType; }
        }

        /// <summary>
        /// Copies a KKMWatchedDevice snapshot into the bound properties. Each measured value is
        /// copied together with its ValueTime into the matching _Time property, so a reading and
        /// its time are replaced together.
        /// </summary>
        public void UpdateByDevice(WatchedDevice extDevice, SupportedUnits extUnits, Boolean extShowAlarmStateOnWeb)
        {
            var device = extDevice as KKMWatchedDevice;

            // A WatchedDevice of any other kind is rejected here, before any field of the panel is
            // changed.
            if (device == null) throw new ArgumentException("extDevice isn`t KKMWatchedDevice");

            // extDevice and device are the same object, so the id comes from the device that
            // passed the type check.
            this.DeviceId              = extDevice.ID;

            this.RegNo                 = device.KKMConfig.RegNo;
            this.Description           = device.KKMConfig.Description;

            this.StateInfo_Time        = device.KKMState.StateInfo.StateTime;
            this.IgnitionOn            = device.KKMState.StateInfo.IgnitionOn;
            this.Moving                = device.KKMState.StateInfo.Moving;

            this.Position_Time         = device.KKMState.Position.GPSTime;
            this.LatitudeMs            = device.KKMState.Position.LatitudeMs;
            this.LongitudeMs           = device.KKMState.Position.LongitudeMs;
            // A missing height stays null, otherwise its Value is taken, so HeightM is null
            // exactly when the source height is null.
            this.HeightM               = device.KKMState.Position.HeightM == null ? (Int32?)null : device.KKMState.Position.HeightM.Value;
            this.GPSAccess             = device.KKMState.Position.GPSAccess;
            this.PositionFromDevice    = device.KKMState.Position.PositionFromVehicle;
            this.PlaceName             = device.KKMState.Position.PlaceName;
                
            this.SpeedKmPerH_Time      = device.KKMState.SpeedKmH.ValueTime;
            this.SpeedKmPerH           = device.KKMState.SpeedKmH.Value;
            this.TachoKm_Time          = device.KKMState.TachoKm.ValueTime;
            this.TachoKm               = device.KKMState.TachoKm.Value;
            this.FuelTankLevelPercent_Time = device.KKMState.FuelTankLevelPercent.ValueTime;
            this.FuelTankLevelPercent  = device.KKMState.FuelTankLevelPercent.Value;

            this.Driver1_Time          = device.KKMState.Driver1.ValueTime;
            // Stored before the lookup so a later UpdateByDeviceExtendedConfig can reuse it.
            this.loggedInDriverID1       = device.KKMState.Driver1.DriverDBID;
            // Pairs the logged-in id with assignedDriverID from the most recent extended config,
            // which is still null if no config has arrived yet.
            this.DriverName1           =  driversCfg.GetDriverNameNoWait (loggedInDriverID1, assignedDriverID);

            this.Driver2_Time          = device.KKMState.Driver2.ValueTime;
            // The second driver has no assigned counterpart, so null goes in its place.
            this.DriverName2           = driversCfg.GetDriverNameNoWait (device.KKMState.Driver2.DriverDBID, null);


            this.EngineRPM_Time        = device.KKMState.EngineRPM.ValueTime; 
            this.EngineRPM             = device.KKMState.EngineRPM.Value;
            this.EngineTimeCounterH_Time = device.KKMState.EngineTimeCounterH.ValueTime;
            this.EngineTimeCounterH    = device.KKMState.EngineTimeCounterH.Value;
            this.CoolantTemperatureCDG_Time = device.KKMState.CoolantTemperatureCDG.ValueTime;
            this.CoolantTemperatureCDG = device.KKMState.CoolantTemperatureCDG.Value;
            this.EngineOilPressureKPa_Time = device.KKMState.EngineOilPressureKPa.ValueTime;
            this.EngineOilPressureKPa  = device.KKMState.EngineOilPressureKPa.Value;
            this.OnBoardVoltageV_Time  = device.KKMState.OnBoardVoltageV.ValueTime;
            this.OnBoardVoltageV       = device.KKMState.OnBoardVoltageV.Value;
            this.TankPressureKPa_Time  = device.KKMState.TankPressureKPa.ValueTime;
            this.TankPressureKPa       = device.KKMState.TankPressureKPa.Value;

            // Set after all values, so the Units notification fires when the new values are
            // already stored.
            this.Units                 = extUnits;
        }

        /// <summary>
        /// Applies the vehicle picture and the assigned driver from the extended config. It then
        /// refreshes DriverName1 using the logged-in driver kept from the last UpdateByDevice.
        /// </summary>
        public void UpdateByDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendeConfig)
        {
            // Same null test as in UpdateByDevice. A null config resets both the picture
            // and the assigned driver rather than leaving stale values from a previous device.
            if (extDeviceExtendeConfig != null)
            {
                // A decoding failure is logged and leaves no picture. The assigned driver below is
                // still applied, so a bad image does not block the driver update.
                try
                {
                    this.VehicleImage = imageTools.BitmapImageFromRawData(extDeviceExtendeConfig.VehicleImageData);
                }
                catch (Exception ex)
                {
                    log.Error("UpdateByDeviceExtendedConfig.VehicleImage EXCEPTION", ex);
                    this.VehicleImage = null;
                }
                assignedDriverID = extDeviceExtendeConfig.AssignedDriver;
            }
            else 
            {
                this.VehicleImage              = null;
                this.assignedDriverID = null;
            }
            // Runs in both branches. After a null config, the lookup gets the logged-in driver and
            // a null assigned id.
            this.DriverName1           = driversCfg.GetDriverNameNoWait(loggedInDriverID1, assignedDriverID);
        }



        /// <summary>
        /// The constructor passed an IDeviceDetailInMapViewKKM to the base, and this cast relies on
        /// that.
        /// </summary>
        public IDeviceDetailInMapViewKKM View {
            get
            {
                return (IDeviceDetailInMapViewKKM)base.View;
            }
        }



       
        /// <summary>
        /// The lock ensures concurrent first reads build only one RelayCommand. Every later read
        /// returns that same instance.
        /// </summary>
        public  RelayCommand  ViewCloseRequestCommand {
            get { lock (syncObj) if (_viewCloseRequestCommand == null) _viewCloseRequestCommand = new RelayCommand(ViewCloseRequest, CanViewCloseRequest);
                  return _viewCloseRequestCommand;  }
        }




        /// <summary>
        /// For strings, != compares text, so assigning equal text raises nothing.
        /// </summary>
        string _regNo;         public string                                           RegNo { get { return _regNo;                  }  private set { if (value != _regNo)                   { _regNo                    = value; CallPropertyChanged("RegNo");            } } }
        string _description;   public string                                           Description { get { return _description;            }  private set { if (value != _description)             { _description              = value; CallPropertyChanged("Description");      } } }
        /// <summary>
        /// For object, != compares references. A newly decoded picture therefore always notifies,
        /// even if it looks the same, while null replacing null does not.
        /// </summary>
        object _vehicleImage;  public object                                           VehicleImage { get { return _vehicleImage;            }  private set { if (value != _vehicleImage)            { _vehicleImage             = value; CallPropertyChanged("VehicleImage");     } } }
        DateTime _stateInfo_Time; public virtual DateTime                              StateInfo_Time { get { return _stateInfo_Time;            }  private set { if (value != _stateInfo_Time)          { _stateInfo_Time           = value; CallPropertyChanged("StateInfo_Time");   } } }
        bool _ignitionOn;         public virtual bool                                  IgnitionOn { get { return _ignitionOn;                 }  private set { if (value != _ignitionOn)              { _ignitionOn               = value; CallPropertyChanged("IgnitionOn");       } } }
        bool _moving;             public virtual bool                                  Moving { get { return _moving;                     }  private set { if (value != _moving)                  { _moving                   = value; CallPropertyChanged("Moving");           } } }
        /// <summary>
        /// Nullable comparison treats null and null as equal, so nothing is raised. A null and a
        /// value differ, so a notification is raised.
        /// </summary>
        DateTime? _position_Time;    public DateTime? Position_Time { get { return _position_Time; }  private set { if (value != _position_Time) { _position_Time = value; CallPropertyChanged("Position_Time"); } } }
        Int32? _latitudeMs;       public Int32? LatitudeMs {
            get { return _latitudeMs; }
            private set {
                if (value != _latitudeMs) { 
                    _latitudeMs = value; 
                    CallPropertyChanged("LatitudeMs");
                }
            }
        }
        Int32? _longitudeMs;      public Int32? LongitudeMs {
            get { return _longitudeMs; }
            private set {
                if (value != _longitudeMs)
                { 
                    _longitudeMs = value;
                    CallPropertyChanged("LongitudeMs");
                }
            }
        }
        Int32? _heightM;       public Int32?                                          HeightM {
            get { return _heightM; }
            private set {
                if (value != _heightM)
                {
                    _heightM = value;
                    CallPropertyChanged("HeightM");
                }
            }
        }
        bool _gpsAccess;          public virtual bool GPSAccess { get { return _gpsAccess;                  }  private set { if (value != _gpsAccess) { _gpsAccess = value; CallPropertyChanged("GPSAccess");    } } }
        bool _positionFromDevice; public          bool                                 PositionFromDevice { get { return _positionFromDevice; }  private set { if (value != _positionFromDevice) { _positionFromDevice = value; CallPropertyChanged("PositionFromDevice");    } } }
        /// <summary>
        /// The getter replaces a null field with an empty string without raising a notification.
        /// The setter can still store null: for example, a null PlaceName from UpdateByDevice after
        /// a read differs from the empty string, so it is stored and notifies, and the next read
        /// turns it back into empty.
        /// </summary>
        string _placeName;        public          string                               PlaceName { get { if (_placeName == null) _placeName = string.Empty; return _placeName;      }  private set { if (value != _placeName) { _placeName = value; CallPropertyChanged("PlaceName");    } } }
         DateTime? _speedKmPerH_Time; public virtual DateTime? SpeedKmPerH_Time { get { return _speedKmPerH_Time; }  private set { if (value != _speedKmPerH_Time) { _speedKmPerH_Time = value; CallPropertyChanged("SpeedKmPerH_Time"); } } }
        Int32? _speedKmPerH;        public Int32? SpeedKmPerH { get { return _speedKmPerH; }  private set { if (value != _speedKmPerH) { _speedKmPerH = value; CallPropertyChanged("SpeedKmPerH"); } } }
        DateTime? _tachoKm_Time;     public virtual DateTime? TachoKm_Time{ get { return _tachoKm_Time; }  private set { if (value != _tachoKm_Time) { _tachoKm_Time = value; CallPropertyChanged("TachoKm_Time"); } } }
        Int32? _tachoKm;               public virtual Int32? TachoKm { get { return _tachoKm; }  private set { if (value != _tachoKm) { _tachoKm = value; CallPropertyChanged("TachoKm"); } } }
        DateTime? _fuelTankLevelPercent_Time;   public virtual DateTime? FuelTankLevelPercent_Time{ get { return _fuelTankLevelPercent_Time; }  private set { if (value != _fuelTankLevelPercent_Time) { _fuelTankLevelPercent_Time = value; CallPropertyChanged("FuelTankLevelPercent_Time"); } } }
        Int32? _fuelTankLevelPercent;  public virtual Int32? FuelTankLevelPercent { get { return _fuelTankLevelPercent; }  private set { if (value != _fuelTankLevelPercent) { _fuelTankLevelPercent = value; CallPropertyChanged("FuelTankLevelPercent"); } } }
        DateTime? _driver1_Time;       public virtual DateTime? Driver1_Time { get { return _driver1_Time; }  private set { if (value != _driver1_Time) { _driver1_Time = value; CallPropertyChanged("Driver1_Time"); } } }
        /// <summary>
        /// Both update methods assign this, but an unchanged name raises nothing, so a repeated
        /// lookup causes no extra notification.
        /// </summary>
        string _driverName1;        public string DriverName1 { get { return _driverName1; }  private set { if (value != _driverName1) { _driverName1 = value; CallPropertyChanged("DriverName1"); } } }

        DateTime? _driver2_Time;       public virtual DateTime? Driver2_Time { get { return _driver2_Time; }  private set { if (value != _driver2_Time) { _driver2_Time = value; CallPropertyChanged("Driver2_Time"); } } }
        /// <summary>
        /// Only UpdateByDevice sets this; the extended config does not affect the second driver.
        /// </summary>
        string _driverName2;          public virtual string DriverName2 { get { return _driverName2; }  private set { if (value != _driverName2) { _driverName2 = value; CallPropertyChanged("DriverName2"); } } }

        DateTime? _engineRPM_Time;    public virtual DateTime? EngineRPM_Time { get { return _engineRPM_Time; }  private set { if (value != _engineRPM_Time) { _engineRPM_Time = value; CallPropertyChanged("EngineRPM_Time"); } } }
        /// <summary>
        /// For Double?, NaN != NaN is true, so a NaN reading notifies on every update even when
        /// unchanged.
        /// </summary>
        Double? _engineRPM;             public virtual Double? EngineRPM { get { return _engineRPM; }  private set { if (value != _engineRPM) { _engineRPM = value; CallPropertyChanged("EngineRPM"); } } }
        DateTime? _engineTimeCounterH_Time;   public virtual DateTime? EngineTimeCounterH_Time { get { return _engineTimeCounterH_Time; }  private set { if (value != _engineTimeCounterH_Time) { _engineTimeCounterH_Time = value; CallPropertyChanged("EngineTimeCounterH_Time"); } } }
        Double? _engineTimeCounterH;    public virtual Double? EngineTimeCounterH { get { return _engineTimeCounterH; }  private set { if (value != _engineTimeCounterH) { _engineTimeCounterH = value; CallPropertyChanged("EngineTimeCounterH"); } } }
        DateTime? _coolantTemperatureCDG_Time;   public virtual DateTime? CoolantTemperatureCDG_Time { get { return _coolantTemperatureCDG_Time; }  private set { if (value != _coolantTemperatureCDG_Time) { _coolantTemperatureCDG_Time = value; CallPropertyChanged("CoolantTemperatureCDG_Time"); } } }
        Double? _coolantTemperatureCDG; public virtual Double? CoolantTemperatureCDG { get { return _coolantTemperatureCDG; }  private set { if (value != _coolantTemperatureCDG) { _coolantTemperatureCDG = value; CallPropertyChanged("CoolantTemperatureCDG"); } } }
        DateTime? _engineOilPressureKPa_Time; public virtual DateTime? EngineOilPressureKPa_Time { get { return _engineOilPressureKPa_Time; }  private set { if (value != _engineOilPressureKPa_Time) { _engineOilPressureKPa_Time = value; CallPropertyChanged("EngineOilPressureKPa_Time"); } } }
        Double? _engineOilPressureKPa; public virtual Double? EngineOilPressureKPa { get { return _engineOilPressureKPa; }  private set { if (value != _engineOilPressureKPa) { _engineOilPressureKPa = value; CallPropertyChanged("EngineOilPressureKPa"); } } }
        DateTime? _onBoardVoltageV_Time;  public virtual DateTime? OnBoardVoltageV_Time { get { return _onBoardVoltageV_Time; }  private set { if (value != _onBoardVoltageV_Time) { _onBoardVoltageV_Time = value; CallPropertyChanged("OnBoardVoltageV_Time"); } } }
        Double? _onBoardVoltageV;         public virtual Double? OnBoardVoltageV { get { return _onBoardVoltageV; }  private set { if (value != _onBoardVoltageV) { _onBoardVoltageV = value; CallPropertyChanged("OnBoardVoltageV"); } } }
        DateTime? _tankPressureKPa_Time;     public virtual DateTime? TankPressureKPa_Time { get { return _tankPressureKPa_Time; }  private set { if (value != _tankPressureKPa_Time) { _tankPressureKPa_Time = value; CallPropertyChanged("TankPressureKPa_Time"); } } }
        Double? _tankPressureKPa;           public virtual Double? TankPressureKPa { get { return _tankPressureKPa; }  private set { if (value != _tankPressureKPa) { _tankPressureKPa = value; CallPropertyChanged("TankPressureKPa"); } } }
        /// <summary>
        /// Assigned last in UpdateByDevice, from the extUnits argument rather than from the device.
        /// </summary>
        SupportedUnits _units;      public virtual SupportedUnits Units { get { return _units; }  private set { if (value != _units) { _units = value; CallPropertyChanged("Units"); } } }

  #endregion  
    }
}
