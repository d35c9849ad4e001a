using System.Linq;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Represents report with STATE3 message from device.
    /// </summary>
    public class LevelReport_STATE3_Record 
        : LevelReportRecord, ILevelGC072Report_IO_Record, ILevelReport_POSITION_Record
    {
        /// <summary>
        /// TypeBinary 26 identifies this report type among the records.
        /// </summary>
        public LevelReport_STATE3_Record()
        {
            TypeBinary = (byte)LevelReportRecordType.STATE3;
        }


        /// <summary>
        /// Same lazy creation as in the other IO records: reads never return null, and the check
        /// runs under the lock.
        /// </summary>
        protected LevelGC072_Inputs _inputs;
        public virtual LevelGC072_Inputs Inputs
        {
            get
            {
                lock (syncObj)
                {
                    if (_inputs == null)
                    {
                        _inputs = new LevelGC072_Inputs();
                    }
                    return _inputs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _inputs = value;
                }
            }
        }

        protected bool _positionValid = false;
        /// <summary>
        /// Returns flag position (CAN_Position) if position is valid - position is read from CAN bus, GPS data are invalid (not available) if device is on the backup accumulator
        /// </summary>
        public virtual bool PositionValid
        {
            get
            {
                lock (syncObj)
                {
                    return _positionValid;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _positionValid = value;
                }
            }
        }

        protected int _latitudeMs;
        /// <summary>
        /// Returns latitude in ms (milliminutes), south is negative number, north is positive number
        /// </summary>
        public virtual int LatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _latitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _latitudeMs = value;
                }
            }
        }

        protected int _longitudeMs;
        /// <summary>
        /// Returns longitude in ms (milliminutes), east is negative number, west is positive number
        /// </summary>
        public virtual int LongitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _longitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _longitudeMs = value;
                }
            }
        }

        /// <summary>
        /// A short caps the stored value at 32767, which is 327.67 degrees at a scale of 100. Wider
        /// courses would not fit without a larger type.
        /// </summary>
        protected short _courseSt;
        /// <summary>
        /// Returns course value in angular seconds (for example if device direction is to north and 45 degrees to west then value is 45.00 degrees => record contains 4500 value)
        /// </summary>
        public virtual short CourseSt
        {
            get
            {
                lock (syncObj)
                {
                    return _courseSt;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _courseSt = value;
                }
            }
        }

        /// <summary>
        /// The name differs from SpeedKmH in the FMS3D record. Code reading speed across record
        /// types must use each class's own property.
        /// </summary>
        protected short _speedKmPerH;
        /// <summary>
        /// Returns speed in km/h
        /// </summary>
        public virtual short SpeedKmPerH
        {
            get
            {
                lock (syncObj)
                {
                    return _speedKmPerH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _speedKmPerH = value;
                }
            }
        }

        /// <summary>
        /// Voltages are floats in volts, stored without validation.
        /// </summary>
        protected float _mainAcuVoltageV;
        /// <summary>
        /// Returns voltage of main accumulator in volts (for example 12.0V)
        /// </summary>
        public virtual float MainAcuVoltageV
        {
            get
            {
                lock (syncObj)
                {
                    return _mainAcuVoltageV;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _mainAcuVoltageV = value;
                }
            }
        }

        protected float _backupAcuVoltageV;
        /// <summary>
        /// Returns voltage of backup accumulator in volts (for example 12.0V)
        /// </summary>
        public virtual float BackupAcuVoltageV
        {
            get
            {
                lock (syncObj)
                {
                    return _backupAcuVoltageV;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _backupAcuVoltageV = value;
                }
            }
        }

        /// <summary>
        /// DriverID is a long and is stored as given, with 0 as the value until set.
        /// </summary>
        protected long _driverID;
        public virtual long DriverID
        {
            get
            {
                lock (syncObj)
                {
                    return _driverID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _driverID = value;
                }
            }
        }


    }
}
