/*
 * Describes an Etloc50 position record: satellite count, GPS access, optional coordinates, speed
 * and azimuth, ignition, three inputs, two outputs and an I/O flag. Every accessor reads or writes
 * its field under syncObj, and only the azimuth setter changes the value it is given.
 */
using System;
using System.Runtime.Serialization;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// These attributes add the alarm-power and RFID record types to the known types that the
    /// data-contract serializer uses when it handles this class.
    /// </summary>
    [KnownType(typeof(Etloc50_ALARM_POWER_Record))]
    [KnownType(typeof(Etloc50_RFID_Record))]
    public class Etloc50_POSITION_Record : Etloc50BaseRecord
    {
        /// <summary>
        /// A record built this way is typed as POSITION; the other constructor takes the type byte
        /// from the caller instead, so it can produce records that carry another type value.
        /// </summary>
        public Etloc50_POSITION_Record()
        {
            TypeBinary = (byte)ETLOC50RecordType.POSITION;
        }

        public Etloc50_POSITION_Record(byte extRecordTypeBinary, DateTime extRecordTimeUTC, int extPCZ) :
            base(extRecordTypeBinary, extRecordTimeUTC, extPCZ)
        { }

        /// <summary>
        /// Stored as a byte, so the satellite count ranges from 0 to 255.
        /// </summary>
        private byte _visibleSatelites;
        public virtual byte VisibleSatelites
        {
            get
            {
                lock (syncObj)
                    return _visibleSatelites;
            }
            set
            {
                lock (syncObj)
                    _visibleSatelites = value;
            }
        }

        private bool _gpsAccess;
        public virtual bool GPSAccess
        {
            get
            {
                lock (syncObj)
                    return _gpsAccess;
            }
            set
            {
                lock (syncObj)
                    _gpsAccess = value;
            }
        }

        /// <summary>
        /// Coordinates, speed and azimuth are nullable, so a record can leave them unset, while the
        /// flag fields always hold true or false.
        /// </summary>
        private Int32? _latitudeMs;
        public virtual Int32? LatitudeMs
        {
            get
            {
                lock (syncObj)
                    return _latitudeMs;
            }
            set
            {
                lock (syncObj)
                    _latitudeMs = value;
            }
        }

        private Int32? _longitudeMs;
        public virtual Int32? LongitudeMs
        {
            get
            {
                lock (syncObj)
                    return _longitudeMs;
            }
            set
            {
                lock (syncObj)
                    _longitudeMs = value;
            }
        }

        /// <summary>
        /// Speed is a signed 16-bit value, and the setter stores negative or large values
        /// unchanged, unlike the azimuth setter.
        /// </summary>
        private Int16? _speedKmH;
        public virtual Int16? SpeedKmH
        {
            get
            {
                lock (syncObj)
                    return _speedKmH;
            }
            set
            {
                lock (syncObj)
                    _speedKmH = value;
            }
        }

        //Azimuth_dg 0-360
        private Int16? _azimuthSt;
        /// <summary>
        /// The setter keeps the value within 0 to 360: -5 or 400 are stored as 0, while 360 and
        /// null are stored as given. The lock covers the whole if-else because it is a single
        /// statement.
        /// </summary>
        public virtual Int16? AzimuthSt
        {
            get
            {
                lock (syncObj)
                    return _azimuthSt;
            }
            set
            {
                lock (syncObj)
                    if ((value != null) && ((value.Value < 0) || (value.Value > 360)))
                        _azimuthSt = 0;
                    else
                        _azimuthSt = value;
            }
        }

        private bool _ignitionActive;
        public virtual bool IgnitionActive
        {
            get
            {
                lock (syncObj)
                    return _ignitionActive;
            }
            set
            {
                lock (syncObj)
                    _ignitionActive = value;
            }
        }

        private bool _in1Active;
        public virtual bool In1Active
        {
            get
            {
                lock (syncObj)
                    return _in1Active;
            }
            set
            {
                lock (syncObj)
                    _in1Active = value;
            }
        }

        private bool _in2Active;
        public virtual bool In2Active
        {
            get
            {
                lock (syncObj)
                    return _in2Active;
            }
            set
            {
                lock (syncObj)
                    _in2Active = value;
            }
        }

        private bool _in3Active;
        public virtual bool In3Active
        {
            get
            {
                lock (syncObj)
                    return _in3Active;
            }
            set
            {
                lock (syncObj)
                    _in3Active = value;
            }
        }

        private bool _out1Active;
        public virtual bool Out1Active
        {
            get
            {
                lock (syncObj)
                    return _out1Active;
            }
            set
            {
                lock (syncObj)
                    _out1Active = value;
            }
        }

        private bool _out2Active;
        public virtual bool Out2Active
        {
            get
            {
                lock (syncObj)
                    return _out2Active;
            }
            set
            {
                lock (syncObj)
                    _out2Active = value;
            }
        }

        /// <summary>
        /// IORecord is a separate flag; nothing in this class derives it from the input or output
        /// fields.
        /// </summary>
        private bool _ioRecord;
        public virtual bool IORecord
        {
            get
            {
                lock (syncObj)
                    return _ioRecord;
            }
            set
            {
                lock (syncObj)
                    _ioRecord = value;
            }
        }
    }
}
