/*
 * Holds the decoded content of one received MILAVIK message on top of LevelDeviceRxBasicAwbMsg. It
 * adds position, speed and GPS time, the states of eight inputs and two outputs, mode, check,
 * alarm and error flags, two reporting periods, a driver ID, a protocol version and a K parameter
 * variant. Each value sits in a private field and is reached only through a virtual property whose
 * getter and setter lock on the syncObj member inherited from the base. Only the
 * OutNActiveWithIgnition setters have a side effect: they also switch the matching OutNActive on,
 * so the order in which a decoder sets these properties matters.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelDeviceRxAwbMsg : LevelDeviceRxBasicAwbMsg
    {
        /// <summary>
        /// _latitudeMs, _longitudeMs and _speedKmPerH are nullable and stay null until a setter
        /// assigns them, so a message without a position can be told apart from one reading 0.
        /// </summary>
        private int? _latitudeMs;
        private int? _longitudeMs;
        private short? _speedKmPerH;
        /// <summary>
        /// Holds DateTime.MinValue, the default, until GPSTimeUTC is set; nothing here checks that
        /// an assigned value is in UTC or converts it.
        /// </summary>
        private DateTime _gpsTimeUTC;
        private bool _gpsAccess;

        private bool _in1Active;
        private bool _in2Active;
        private bool _In3Active;
        private bool _in4Active;
        private bool _in5Active;
        private bool _in6Active;
        private bool _in7Active;
        private bool _in8Active;

        private bool _out1Active;
        private bool _out2Active;
        private bool _out1ActivationLimit;
        private bool _out2ActivationLimit;
        private bool _out1ActiveWithIgnition;
        private bool _out2ActiveWithIgnition;

        private bool _standPlaceCheckActive;
        private bool _sendRidesBookDataActive;
        private bool _euRoamingActive;
        /// <summary>
        /// Unlike the other flags this one is nullable, so it has three states: null until set,
        /// then true or false.
        /// </summary>
        private bool? _longGPSfailure;
        private bool _primaryBordersCheckActive;
        private bool _serviceModeActive;

        private bool _alarm;
        private bool _alarmCardReader;
        private bool _mainAcuError;
        private bool _backUpAcuError;
        private bool _outOfPrimaryBorders;
        private bool _outOfSecondaryBorders;

        /// <summary>
        /// These fields have no access modifier and are therefore private; they hold 0 until set,
        /// and their setters store any value without a range or sign check.
        /// </summary>
        int _alarmMsgPeriodMin;
        int _autoMsgPeriodMin;
        long _driverID;

        LevelAwbProtocolVersion _protocolVersion;
        private Level_K_ParamVariant kParamVariant;
        #region Constructors
        /// <summary>
        /// Parameterless constructor, which marks the message as coming from a MILAVIK device.
        /// </summary>
        public LevelDeviceRxAwbMsg()
            : base()
        {
            // Runs after the base constructor, so this value replaces whatever DeviceType the base
            // left.
            DeviceType = Control.InterfaceSIL.WatchedDeviceType.MILAVIK;
        }

        /// <summary>
        /// Passes all four arguments to the base constructor and assigns nothing itself, so
        /// DeviceType here is whatever the base constructor sets.
        /// </summary>
        public LevelDeviceRxAwbMsg(DateTime extOriginationTimeUTC, string extTlfNum, 
            DateTime? extSCTS, LevelAwbMsgType extMsgType)
            : base(extOriginationTimeUTC, extTlfNum, extSCTS, extMsgType)
        {
        }
        #endregion Constructors


        public virtual int? LatitudeMs
        {
            // Every property below follows this pattern: the lock covers only the single read or
            // write, so reading a group such as latitude and then longitude is not atomic as a
            // whole, and a caller needing a consistent set must hold syncObj around the group.
            get { lock (syncObj) return _latitudeMs; }
            set { lock (syncObj) { _latitudeMs = value;} }
        }

        public virtual int? LongitudeMs
        {
            get { lock (syncObj) return _longitudeMs; }
            set { lock (syncObj) { _longitudeMs = value;} }
        }

        public virtual short? SpeedKmPerH
        {
            get { lock (syncObj) return _speedKmPerH; }
            set { lock (syncObj) { _speedKmPerH = value;} }
        }

        public virtual DateTime GPSTimeUTC
        {
            get { lock (syncObj) return _gpsTimeUTC; }
            set { lock (syncObj) { _gpsTimeUTC = value;} }
        }

        public virtual bool GPSAccess
        {
            get { lock (syncObj) return _gpsAccess; }
            set { lock (syncObj) { _gpsAccess = value;} }
        }

        public virtual bool In1Active
        {
            get { lock (syncObj) return _in1Active; }
            set { lock (syncObj) { _in1Active = value;} }
        }

        public virtual bool In2Active
        {
            get { lock (syncObj) return _in2Active; }
            set { lock (syncObj) { _in2Active = value;} }
        }

        public virtual bool In3Active
        {
            get { lock (syncObj) return _In3Active; }
            set { lock (syncObj) { _In3Active = value;} }
        }

        public virtual bool In4Active
        {
            get { lock (syncObj) return _in4Active; }
            set { lock (syncObj) { _in4Active = value;} }
        }

        public virtual bool In5Active
        {
            get { lock (syncObj) return _in5Active; }
            set { lock (syncObj) { _in5Active = value;} }
        }

        public virtual bool In6Active
        {
            get { lock (syncObj) return _in6Active; }
            set { lock (syncObj) { _in6Active = value;} }
        }

        public virtual bool In7Active
        {
            get { lock (syncObj) return _in7Active; }
            set { lock (syncObj) { _in7Active = value;} }
        }

        public virtual bool In8Active
        {
            get { lock (syncObj) return _in8Active; }
            set { lock (syncObj) { _in8Active = value;} }
        }

        public virtual bool Out1Active
        {
            get { lock (syncObj) return _out1Active; }
            set { lock (syncObj) { _out1Active = value;} }
        }

        public virtual bool Out2Active
        {
            get { lock (syncObj) return _out2Active; }
            set { lock (syncObj) { _out2Active = value;} }
        }

        public virtual bool Out1ActivationLimit
        {
            get { lock (syncObj) return _out1ActivationLimit; }
            set { lock (syncObj) { _out1ActivationLimit = value;} }
        }

        public virtual bool Out2ActivationLimit
        {
            get { lock (syncObj) return _out2ActivationLimit; }
            set { lock (syncObj) { _out2ActivationLimit = value;} }
        }

        public virtual bool Out1ActiveWithIgnition
        {
            get { lock (syncObj) return _out1ActiveWithIgnition; }
            set { lock (syncObj) 
            { 
                _out1ActiveWithIgnition = value;
                // This tests the field just assigned, so only true has an effect: setting true
                // also sets Out1Active to true, while setting false leaves Out1Active unchanged.
                // Example: Out1Active = false followed by Out1ActiveWithIgnition = true ends with
                // Out1Active true, and the reverse order ends with it false.
                if (_out1ActiveWithIgnition)
                    Out1Active = true;
            } 
            }
        }

        public virtual bool Out2ActiveWithIgnition
        {
            get { lock (syncObj) return _out2ActiveWithIgnition; }
            set { lock (syncObj) 
            { 
                _out2ActiveWithIgnition = value;
                // Same rule as for output 1: true forces Out2Active on, and false leaves it as it
                // was.
                if (_out2ActiveWithIgnition)
                    Out2Active = true;
            } 
            }
        }

        public virtual bool StandPlaceCheckActive
        {
            get { lock (syncObj) return _standPlaceCheckActive; }
            set { lock (syncObj) { _standPlaceCheckActive = value;} }
        }

        public virtual bool SendRidesBookDataActive
        {
            get { lock (syncObj) return _sendRidesBookDataActive; }
            set { lock (syncObj) { _sendRidesBookDataActive = value;} }
        }

        public virtual bool EURoamingActive
        {
            get { lock (syncObj) return _euRoamingActive; }
            set { lock (syncObj) { _euRoamingActive = value;} }
        }

        public virtual bool? LongGPSfailure
        {
            get { lock (syncObj) return _longGPSfailure; }
            set { lock (syncObj) { _longGPSfailure = value;} }
        }

        public virtual bool PrimaryBordersCheckActive
        {
            get { lock (syncObj) return _primaryBordersCheckActive; }
            set { lock (syncObj) { _primaryBordersCheckActive = value;} }
        }

        public virtual bool ServiceModeActive
        {
            get { lock (syncObj) return _serviceModeActive; }
            set { lock (syncObj) { _serviceModeActive = value;} }
        }

        public virtual bool Alarm
        {
            get { lock (syncObj) return _alarm; }
            set { lock (syncObj) { _alarm = value;} }
        }

        public virtual bool AlarmCardReader
        {
            get { lock (syncObj) return _alarmCardReader; }
            set { lock (syncObj) { _alarmCardReader = value;} }
        }

        public virtual bool MainAcuError
        {
            get { lock (syncObj) return _mainAcuError; }
            set { lock (syncObj) { _mainAcuError = value;} }
        }

        public virtual bool BackUpAcuError
        {
            get { lock (syncObj) return _backUpAcuError; }
            set { lock (syncObj) { _backUpAcuError = value;} }
        }

        public virtual bool OutOfPrimaryBorders
        {
            get { lock (syncObj) return _outOfPrimaryBorders; }
            set { lock (syncObj) { _outOfPrimaryBorders = value;} }
        }

        public virtual bool OutOfSecondaryBorders
        {
            get { lock (syncObj) return _outOfSecondaryBorders; }
            set { lock (syncObj) { _outOfSecondaryBorders = value; } }
        }

        public virtual int AlarmMsgPeriodMin
        {
            get { lock (syncObj) return _alarmMsgPeriodMin; }
            // This only stores the number of minutes; assigning it has no effect on any timer or
            // schedule in this class.
            set { lock (syncObj) { _alarmMsgPeriodMin = value;} }
        }

        public virtual int AutoMsgPeriodMin
        {
            get { lock (syncObj) return _autoMsgPeriodMin; }
            set { lock (syncObj) { _autoMsgPeriodMin = value;} }
        }

        public virtual long DriverID
        {
            get { lock (syncObj) return _driverID; }
            set { lock (syncObj) { _driverID = value;} }
        }

        public virtual LevelAwbProtocolVersion ProtocolVersion
        {
            get { lock (syncObj) return _protocolVersion; }
            set { lock (syncObj) { _protocolVersion = value;} }
        }

        public virtual Level_K_ParamVariant K_ParamVariant
        {
            get { lock (syncObj) return kParamVariant; }
            set { lock (syncObj) { kParamVariant = value;} }
        }
    }
}
