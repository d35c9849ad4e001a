/*
 * Holds one location-and-status record as a mutable object. Every property reads and writes its
 * backing field under a lock on syncObj, so a reader on another thread sees either the old or the
 * new value of a single field. Several fields read one after another may still come from different
 * updates. Most measurements are nullable, so an absent value can be told apart from zero. The two
 * lists and four sensor-beacon objects are never handed out as null: missing ones are created on
 * read, and the list setters replace null or read-only input with a new list.
 */
using System;
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class TeltonikaBasicAvlRecord : BusinessObjectBase
    {
        /// <summary>
        /// Both lists start empty, so a fresh record can have elements added straight away without
        /// a null check.
        /// </summary>
        public TeltonikaBasicAvlRecord()
        {
            _ioElements = new List<AvlIoElement>();
            _beacons = new List<BeaconIoElement>();
        }

        /// <summary>
        /// Null until assigned; the setter does no time-zone conversion and stores whatever
        /// DateTime it is given.
        /// </summary>
        private DateTime? _recordTimeUTC;
        public virtual DateTime? RecordTimeUTC
        {
            get { lock (syncObj) return _recordTimeUTC; }
            set { lock (syncObj) _recordTimeUTC = value; }
        }

        /// <summary>
        /// Not nullable, so a new record reports the enum value 0 until a caller sets it.
        /// </summary>
        private TeltonikaAvlRecordPriority _priority;
        public virtual TeltonikaAvlRecordPriority Priority
        {
            get { lock (syncObj) return _priority; }
            set { lock (syncObj) _priority = value; }
        }

        /// <summary>
        /// A plain bool that defaults to false, unlike the nullable fields below, so "never set"
        /// and "false" look the same here.
        /// </summary>
        private bool _gpsAccess;
        public virtual bool GPSAccess
        {
            get { lock (syncObj) return _gpsAccess; }
            set { lock (syncObj) _gpsAccess = value; }
        }

        /// <summary>
        /// Stored exactly as given, with no range check, so any int, including a negative one, is
        /// kept.
        /// </summary>
        private int? _latitudeMs;
        public virtual int? LatitudeMs
        {
            get { lock (syncObj) return _latitudeMs; }
            set { lock (syncObj) _latitudeMs = value; }
        }

        private int? _longitudeMs;
        public virtual int? LongitudeMs
        {
            get { lock (syncObj) return _longitudeMs; }
            set { lock (syncObj) _longitudeMs = value; }
        }

        private int? _heightM;
        /// <summary>
        /// aukštis, metrais
        /// </summary>
        public virtual int? HeightM
        {
            get { lock (syncObj) return _heightM; }
            set { lock (syncObj) _heightM = value; }
        }

        /// <summary>
        /// No limit is applied, so any short, including a negative one, is stored.
        /// </summary>
        private short? _speedKmH;
        public virtual short? SpeedKmH
        {
            get { lock (syncObj) return _speedKmH; }
            set { lock (syncObj) _speedKmH = value; }
        }

        private short? _azimuthSt;
        /// <summary>
        /// šiaurinio kampo kryptimi nuo 0 iki 359
        /// </summary>
        public virtual short? AzimuthSt
        {
            get { lock (syncObj) return _azimuthSt; }
            // Values 0 through 360 inclusive are stored unchanged, and any other value is replaced
            // by 0 rather than rejected. For example, 400 and -5 both become 0, while 360 is kept.
            // Null passes through as null.
            set
            {
                lock (syncObj)
                {
                    if (value.HasValue)
                    {
                        if (value.Value >= 0 && value.Value <= 360)
                            _azimuthSt = value;
                        else
                            _azimuthSt = 0;
                    }
                    else
                        _azimuthSt = value;
                }
            }
        }

        /// <summary>
        /// The byte type alone bounds this to 0–255; no further check is made.
        /// </summary>
        private byte? _satellitesCount;
        public virtual byte? SatellitesCount
        {
            get { lock (syncObj) return _satellitesCount; }
            set { lock (syncObj) _satellitesCount = value; }
        }

        /// <summary>
        /// The nullable flags from here on keep three states: true, false, or null when never set.
        /// </summary>
        private bool? _ignitionActive;
        public virtual bool? IgnitionActive
        {
            get { lock (syncObj) return _ignitionActive; }
            set { lock (syncObj) _ignitionActive = value; }
        }

        private bool? _in1Active;
        public virtual bool? In1Active
        {
            get { lock (syncObj) return _in1Active; }
            set { lock (syncObj) _in1Active = value; }
        }

        private bool? _in2Active;
        public virtual bool? In2Active
        {
            get { lock (syncObj) return _in2Active; }
            set { lock (syncObj) _in2Active = value; }
        }

        private bool? _in3Active;
        public virtual bool? In3Active
        {
            get { lock (syncObj) return _in3Active; }
            set { lock (syncObj) _in3Active = value; }
        }

        private bool? _in4Active;
        public virtual bool? In4Active
        {
            get { lock (syncObj) return _in4Active; }
            set { lock (syncObj) _in4Active = value; }
        }

        private bool? _out1Active;
        public virtual bool? Out1Active
        {
            get { lock (syncObj) return _out1Active; }
            set { lock (syncObj) _out1Active = value; }
        }

        private bool? _out2Active;
        public virtual bool? Out2Active
        {
            get { lock (syncObj) return _out2Active; }
            set { lock (syncObj) _out2Active = value; }
        }

        /// <summary>
        /// Stored as given in the unit the name carries; this class does no scaling or range
        /// checking on any of the voltages.
        /// </summary>
        private int? _analog1VoltageMV;
        public virtual int? Analog1VoltageMV
        {
            get { lock (syncObj) return _analog1VoltageMV; }
            set { lock (syncObj) _analog1VoltageMV = value; }
        }

        private int? _analog2VoltageMV;
        public virtual int? Analog2VoltageMV
        {
            get { lock (syncObj) return _analog2VoltageMV; }
            set { lock (syncObj) _analog2VoltageMV = value; }
        }

        private int? _externalPowerVoltageMV;
        public virtual int? ExternalPowerVoltageMV
        {
            get { lock (syncObj) return _externalPowerVoltageMV; }
            set { lock (syncObj) _externalPowerVoltageMV = value; }
        }

        private int? _backupPowerVoltageMV;
        public virtual int? BackupPowerVoltageMV
        {
            get { lock (syncObj) return _backupPowerVoltageMV; }
            set { lock (syncObj) _backupPowerVoltageMV = value; }
        }

        /// <summary>
        /// The identifiers below are kept as long? with no validation, so 0 and negative values are
        /// stored like any other.
        /// </summary>
        private long? _gsmOperatorID;
        public virtual long? GSMOperatorID
        {
            get { lock (syncObj) return _gsmOperatorID; }
            set { lock (syncObj) _gsmOperatorID = value; }
        }

        private long? _gsmCellID;
        public virtual long? GSMCellID
        {
            get { lock (syncObj) return _gsmCellID; }
            set { lock (syncObj) _gsmCellID = value; }
        }

        private long? _driverID;
        public virtual long? DriverID
        {
            get { lock (syncObj) return _driverID; }
            set { lock (syncObj) _driverID = value; }
        }

        /// <summary>
        /// A double?, so fractional values are kept as assigned, with no rounding or limits.
        /// </summary>
        private double? _temperatureStC;
        public virtual double? TemperatureStC
        {
            get { lock (syncObj) return _temperatureStC; }
            set { lock (syncObj) _temperatureStC = value; }
        }

        private bool? _movementSensor;
        public virtual bool? MovementSensor
        {
            get { lock (syncObj) return _movementSensor; }
            set { lock (syncObj) _movementSensor = value; }
        }

        private byte? _batteryLevelPercent;
        public virtual byte? BatteryLevelPercent
        {
            get { lock (syncObj) return _batteryLevelPercent; }
            set { lock (syncObj) _batteryLevelPercent = value; }
        }

        private bool? _chargerConnected;
        public virtual bool? ChargerConnected
        {
            get { lock (syncObj) return _chargerConnected; }
            set { lock (syncObj) _chargerConnected = value; }
        }

        /// <summary>
        /// The four pager button flags are plain bools that start false. Nothing in this class
        /// clears them, so a true stays until a caller writes false.
        /// </summary>
        private bool _pagerAlarmButtonPressed;
        public virtual bool PagerAlarmButtonPressed
        {
            get { lock (syncObj) return _pagerAlarmButtonPressed; }
            set { lock (syncObj) _pagerAlarmButtonPressed = value; }
        }

        private bool _pagerButton2Pressed;
        public virtual bool PagerButton2Pressed
        {
            get { lock (syncObj) return _pagerButton2Pressed; }
            set { lock (syncObj) _pagerButton2Pressed = value; }
        }

        private bool _pagerButton3Pressed;
        public virtual bool PagerButton3Pressed
        {
            get { lock (syncObj) return _pagerButton3Pressed; }
            set { lock (syncObj) _pagerButton3Pressed = value; }
        }

        private bool _pagerButton4Pressed;
        public virtual bool PagerButton4Pressed
        {
            get { lock (syncObj) return _pagerButton4Pressed; }
            set { lock (syncObj) _pagerButton4Pressed = value; }
        }

        /// <summary>
        /// Nullable enum: null until set, and any value of the enum type is accepted.
        /// </summary>
        private TachographDriverWorkingState? _tachographDriver1WorkingState;
        public virtual TachographDriverWorkingState? TachographDriver1WorkingState
        {
            get { lock (syncObj) return _tachographDriver1WorkingState; }
            set { lock (syncObj) _tachographDriver1WorkingState = value; }
        }

        /// <summary>
        /// Set in the constructor and by the setter, which never stores null.
        /// </summary>
        private IList<AvlIoElement> _ioElements;
        public virtual IList<AvlIoElement> IOElements
        {
            get
            {
                lock (syncObj)
                {
                    // Recreates an empty list if the field is ever null, so callers can always add
                    // to the result.
                    if (_ioElements == null)
                        _ioElements = new List<AvlIoElement>();
                    // Returns the live list, not a copy. The lock covers only fetching the
                    // reference, so adding to or enumerating the returned list happens outside it.
                    return _ioElements;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is turned into an empty list, so the getter keeps returning a usable
                    // list after a null assignment.
                    if (value != null)
                    {
                        // Read-only input, such as an array passed as IList, is copied into a new
                        // List so later adds through IOElements do not throw
                        // NotSupportedException. A writable list is kept by reference, so the
                        // caller and this record share it and changes made by either are seen by
                        // both.
                        if (value.IsReadOnly)
                            _ioElements = new List<AvlIoElement>(value);
                        else
                            _ioElements = value;
                    }
                    else
                        _ioElements = new List<AvlIoElement>();
                }
            }
        }

        /// <summary>
        /// Same rules as IOElements: created in the constructor, recreated on read if null, and the
        /// setter turns null into an empty list.
        /// </summary>
        private IList<BeaconIoElement> _beacons;
        public virtual IList<BeaconIoElement> Beacons
        {
            get
            {
                lock (syncObj)
                {
                    if (_beacons == null)
                        _beacons = new List<BeaconIoElement>();
                    return _beacons;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null becomes an empty list; read-only input is copied, and writable input is
                    // shared with the caller.
                    if (value != null)
                    {
                        if (value.IsReadOnly)
                            _beacons = new List<BeaconIoElement>(value);
                        else
                            _beacons = value;
                    }
                    else
                        _beacons = new List<BeaconIoElement>();
                }
            }
        }

        /// <summary>
        /// Created on first read when null, so SensorBeacon1 never returns null; reading it on a
        /// new record allocates an empty beacon.
        /// </summary>
        private EyeSensorBeacon _sensorBeacon1;
        public virtual EyeSensorBeacon SensorBeacon1
        {
            get
            {
                lock (syncObj)
                {
                    if (_sensorBeacon1 == null)
                        _sensorBeacon1 = new EyeSensorBeacon();
                    return _sensorBeacon1;
                }
            }
            // Null is accepted here, but the next read replaces it with a new empty beacon, so
            // assigning null acts as a reset.
            set { lock (syncObj) _sensorBeacon1 = value; }
        }

        /// <summary>
        /// Same lazy creation and null-as-reset behaviour as SensorBeacon1.
        /// </summary>
        private EyeSensorBeacon _sensorBeacon2;
        public virtual EyeSensorBeacon SensorBeacon2
        {
            get
            {
                lock (syncObj)
                {
                    if (_sensorBeacon2 == null)
                        _sensorBeacon2 = new EyeSensorBeacon();
                    return _sensorBeacon2;
                }
            }
            set { lock (syncObj) _sensorBeacon2 = value; }
        }

        /// <summary>
        /// Same lazy creation and null-as-reset behaviour as SensorBeacon1.
        /// </summary>
        private EyeSensorBeacon _sensorBeacon3;
        public virtual EyeSensorBeacon SensorBeacon3
        {
            get
            {
                lock (syncObj)
                {
                    if (_sensorBeacon3 == null)
                        _sensorBeacon3 = new EyeSensorBeacon();
                    return _sensorBeacon3;
                }
            }
            set { lock (syncObj) _sensorBeacon3 = value; }
        }

        /// <summary>
        /// Same lazy creation and null-as-reset behaviour as SensorBeacon1.
        /// </summary>
        private EyeSensorBeacon _sensorBeacon4;
        public virtual EyeSensorBeacon SensorBeacon4
        {
            get
            {
                lock (syncObj)
                {
                    if (_sensorBeacon4 == null)
                        _sensorBeacon4 = new EyeSensorBeacon();
                    return _sensorBeacon4;
                }
            }
            set { lock (syncObj) _sensorBeacon4 = value; }
        }
    }
}
