/*
 * Describes one report record that combines a GPS fix with input states, CAN vehicle values,
 * battery voltages, counters, network statistics and a driver identifier. Because it implements
 * both the IO record interface and the position interface, code written against either one can
 * read it. Its constructor stamps the record type as FMSKEY, and each property reads or writes its
 * backing field under the shared syncObj lock, one value at a time.
 */
using System;
using Ixrazo.Utils.SysSIL;

using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelReport_FMSKEY_Record : LevelReportRecord, ILevelGC072Report_IO_Record, ILevelReport_POSITION_Record
    {
        /// <summary>
        /// TypeBinary holds the record type cast to a byte, so the enum value must fit in 0 to 255.
        /// </summary>
        public LevelReport_FMSKEY_Record()
        { TypeBinary = (byte)LevelReportRecordType.FMSKEY;}

        private LevelGC072_Inputs _inputs;
        public virtual LevelGC072_Inputs Inputs {
            // Created on first read with argument 0, so the getter never returns null. If the
            // setter is given null, the next get replaces it with a new instance.
            get { lock (syncObj) { if (_inputs == null) _inputs = new LevelGC072_Inputs(0); return _inputs; } }
            set { lock (syncObj) { _inputs = value; } } }

        #region Geo

        /// <summary>
        /// Defaults to false, so a new record counts as having no valid position until a caller
        /// sets this.
        /// </summary>
        private bool _positionValid;
        public virtual bool PositionValid {
            get { lock (syncObj) { return _positionValid; } }
            set { lock (syncObj) { _positionValid = value; } } }

        /// <summary>
        /// Stored as a whole int; no conversion or range check is done here.
        /// </summary>
        private int _latitudeMs;
        /// <summary>
        /// Zems. sirka
        /// </summary>
        public virtual int LatitudeMs {
            get { lock (syncObj) { return _latitudeMs; } }
            set { lock (syncObj) { _latitudeMs = value; } } }

        private int _longitudeMs;
        /// <summary>
        /// Zems. delka
        /// </summary>
        public virtual int LongitudeMs {
            get { lock (syncObj) { return _longitudeMs; } }
            set { lock (syncObj) { _longitudeMs = value; } } }

        /// <summary>
        /// Stored exactly as given; its DateTime Kind is not checked or converted, despite the UTC
        /// in the name.
        /// </summary>
        private DateTime _gpsTimeUTC;
        public virtual DateTime GPSTimeUTC {
            get { lock (syncObj) { return _gpsTimeUTC; } }
            set { lock (syncObj) { _gpsTimeUTC = value; } } }

        /// <summary>
        /// A short, so values are limited to -32768 to 32767.
        /// </summary>
        private short _speedKmPerH;
        public virtual short SpeedKmPerH {
            get { lock (syncObj) { return _speedKmPerH; } }
            set { lock (syncObj) { _speedKmPerH = value; } } }

        private short _courseSt;
        public virtual short CourseSt {
            get { lock (syncObj) { return _courseSt; } }
            set { lock (syncObj) { _courseSt = value; } }            
        }
        #endregion

        /// <summary>
        /// A long, so large cumulative values fit without overflow.
        /// </summary>
        private long _can_TachoM;
        public virtual long CAN_TachoM {
            get { lock (syncObj) { return _can_TachoM; } }
            set { lock (syncObj) { _can_TachoM = value; } }            
        }
        
        /// <summary>
        /// Stored as float, so precision is limited to about seven significant digits.
        /// </summary>
        private float _mainAcuVoltageV;
        /// <summary>
        /// In V
        /// </summary>
        public virtual float MainAcuVoltageV {
            get { lock (syncObj) { return _mainAcuVoltageV; } }
            set { lock (syncObj) { _mainAcuVoltageV = value; } }            
        }

        private float _backupAcuVoltageV;
        /// <summary>
        /// In V
        /// </summary>
        public virtual float BackupAcuVoltageV {
            get { lock (syncObj) { return _backupAcuVoltageV; } }
            set { lock (syncObj) { _backupAcuVoltageV = value; } }            
        }

        /// <summary>
        /// Counter2, Counter3 and the network statistics are plain longs with no range check and
        /// default to 0.
        /// </summary>
        private long _counter2;
        public virtual long Counter2 {
            get { lock (syncObj) { return _counter2; } }
            set { lock (syncObj) { _counter2 = value; } }            
        }

        private long _counter3;
        public virtual long Counter3 {
            get { lock (syncObj) { return _counter3; } }
            set { lock (syncObj) { _counter3 = value; } }            
        }

        private long _udpBytes;
        public virtual long UDPBytes {
            get { lock (syncObj) { return _udpBytes; } }
            set { lock (syncObj) { _udpBytes = value; } }            
        }

        private long _udpPackets;
        public virtual long UDPPackets {
            get { lock (syncObj) { return _udpPackets; } }
            set { lock (syncObj) { _udpPackets = value; } }            
        }

        private long _gprsContexts;
        public virtual long GPRSContexts {
            get { lock (syncObj) { return _gprsContexts; } }
            set { lock (syncObj) { _gprsContexts = value; } }            
        }

        /// <summary>
        /// The backing field is spelled _can_FuelConsuptionTotalML, unlike the property, so
        /// anything that maps this type by field name must use that spelling.
        /// </summary>
        private long _can_FuelConsuptionTotalML;
        public virtual long CAN_FuelConsumptionTotalMl {
            get { lock (syncObj) { return _can_FuelConsuptionTotalML; } }
            set { lock (syncObj) { _can_FuelConsuptionTotalML = value; } }            
        }
        
        /// <summary>
        /// Held as a short, not a long like the consumption total.
        /// </summary>
        private short _can_FuelTankLevel;
        public virtual short CAN_FuelTankLevel {
            get { lock (syncObj) { return _can_FuelTankLevel; } }
            set { lock (syncObj) { _can_FuelTankLevel = value; } }            
        }

        /// <summary>
        /// Defaults to 0 until a caller sets it.
        /// </summary>
        private long _driverID;
        public virtual long DriverID {
            get { lock (syncObj) { return _driverID; } }
            set { lock (syncObj) { _driverID = value; } }            
        }

    }
}
