/*
 * Carries the decoded content of a Cytedor base-format message on top of the common message
 * fields: an alarm flag, three inputs and one output, the automatic and alarm reporting periods,
 * the message time and the GPS block. Both constructors reach device type Cytedor through the base
 * class. Every property reads or writes its field under syncObj and stores values exactly as
 * given.
 */
using System;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// A Cytedor message in the base format, carrying I/O states, reporting periods, message time
    /// and GPS data.
    /// </summary>
    public class SyvaNiaviceBaseFormatRxMsg : SyvaNiaviceRxMsg
    {
        /// <summary>
        /// The base parameterless constructor sets the device type to Cytedor, so this constructor
        /// needs no setup of its own.
        /// </summary>
        public SyvaNiaviceBaseFormatRxMsg() : base() { }        
        /// <summary>
        /// All arguments pass straight to the base, which stores the acknowledgement flag, message
        /// type, index and IMEI and fixes the device type.
        /// </summary>
        public SyvaNiaviceBaseFormatRxMsg(DateTime extOriginationTimeUTC, CommunicationMedium extMedium, IPAddress extIP, Guid extIPProviderID, 
            bool extACKReqested, SyvaNiaviceRxMsgType extRxMsgType, short extMsgIndex, long extIMEI) :
            base(extOriginationTimeUTC, extMedium, extIP, extIPProviderID, extACKReqested, extRxMsgType, extMsgIndex, extIMEI)
        { }

        private bool _alarm;
        public virtual bool Alarm
        {
            get
            {
                lock (syncObj)
                    return _alarm;
            }
            set
            {
                lock (syncObj)
                    _alarm = value;
            }
        }

        /// <summary>
        /// Only one output is carried here, compared with two in the Etloc50 position record.
        /// </summary>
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

        /// <summary>
        /// Both periods are TimeSpan values, so each value carries its own unit; nothing here
        /// checks that they are positive or non-zero.
        /// </summary>
        private TimeSpan _autoMsgPeriod;
        public virtual TimeSpan AutoMsgPeriod
        {
            get
            {
                lock (syncObj)
                    return _autoMsgPeriod;
            }
            set
            {
                lock (syncObj)
                    _autoMsgPeriod = value;
            }
        }

        private TimeSpan _alarmMsgPeriod;
        public virtual TimeSpan AlarmMsgPeriod
        {
            get
            {
                lock (syncObj)
                    return _alarmMsgPeriod;
            }
            set
            {
                lock (syncObj)
                    _alarmMsgPeriod = value;
            }
        }

        /// <summary>
        /// MsgTimeUTC cannot be null, while GPSTimeUTC below is nullable, so a message keeps its
        /// own time even when no GPS time is set.
        /// </summary>
        private DateTime _msgTimeUTC;
        public virtual DateTime MsgTimeUTC
        {
            get
            {
                lock (syncObj)
                    return _msgTimeUTC;
            }
            set
            {
                lock (syncObj)
                    _msgTimeUTC = value;
            }
        }

        /// <summary>
        /// GPSAccess is stored independently of the GPS fields that follow; nothing here clears the
        /// coordinates when it is false.
        /// </summary>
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

        private DateTime? _gpsTimeUTC;
        public virtual DateTime? GPSTimeUTC
        {
            get
            {
                lock (syncObj)
                    return _gpsTimeUTC;
            }
            set
            {
                lock (syncObj)
                    _gpsTimeUTC = value;
            }
        }

        /// <summary>
        /// Coordinates use Int32, while speed and azimuth use Int16; all four are nullable.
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

        /// <summary>
        /// Unlike AzimuthSt in the Etloc50 position record, this setter does no range check, so any
        /// Int16 value, including a negative one, is kept.
        /// </summary>
        private Int16? _azimuth;
        public virtual Int16? Azimuth
        {
            get
            {
                lock (syncObj)
                    return _azimuth;
            }
            set
            {
                lock (syncObj)
                    _azimuth = value;
            }
        }
    }
}
