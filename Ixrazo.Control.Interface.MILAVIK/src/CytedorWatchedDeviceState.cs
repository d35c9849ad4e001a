/*
 * Stores the last reported values of one Cytedor unit: message time, an alarm flag, three input
 * flags and one output flag, two message periods, a position fix with speed and azimuth, and a
 * place name. Each property is a plain getter and setter over its own field. Values can be written
 * in any order, and no setter checks or combines another field. The base-class flags such as
 * ignition and alarm are worked out by handing this whole object to
 * ICytedorWatchedDeviceStateUtils. The place name is normalized on write and added to the
 * inherited search keywords.
 */
namespace Ixrazo.Control.Interface.MILAVIK {
    using System;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using Ixrazo.Control.InterfaceSIL;

    /// <summary>
    /// Live state of a Cytedor unit; every field is read and written under syncObj from the base
    /// class, so single reads are consistent but a sequence of reads across properties is not
    /// atomic.
    /// </summary>
    public class CytedorWatchedDeviceState : WatchedDeviceState, ICytedorWatchedDeviceState
    {
        #region Fields - Private

        /// <summary>
        /// Holds the DateTime default, DateTime.MinValue, until a value is written, so a fresh
        /// object reports the earliest possible time rather than no time.
        /// </summary>
        private DateTime _msgTime;
        private bool _alarm;
        private bool _in1Active;
        private bool _in2Active;
        private bool _in3Active;
        private bool _out1Active;
        /// <summary>
        /// Both periods read as TimeSpan.Zero until a value is written.
        /// </summary>
        private TimeSpan _autoMsgPeriod;
        private TimeSpan _alarmMsgPeriod;
        private bool _isPosition;
        private bool _gpsAccess;
        /// <summary>
        /// The position fields are nullable, and null means no value has been written; the bool and
        /// DateTime fields above cannot express that and hold their defaults instead.
        /// </summary>
        private DateTime? _gpsTime;
        private int? _latitudeMs;
        private int? _longitudeMs;
        private Int16? _speedKmH;
        private Int16? _azimuth;
        /// <summary>
        /// May be null only before the first write; the PlaceName getter hides that by returning an
        /// empty string.
        /// </summary>
        private string _placeName;

        #endregion

        #region Constructors

        /// <summary>
        /// The device type is fixed to Cytedor here; callers cannot pick another type for this
        /// class.
        /// </summary>
        public CytedorWatchedDeviceState(): base(WatchedDeviceType.Cytedor) {
        }

        #endregion

        #region Properties - Public virtual
        
        /// <summary>
        /// Derived flags are not stored; each read recomputes them from the current property values
        /// through ICytedorWatchedDeviceStateUtils, so they change as soon as any input changes.
        /// </summary>
        public override Boolean IsIgnitionOn {
            get { return ICytedorWatchedDeviceStateUtils.IsIgnitionOn(this); }
        }

        /// <summary>
        /// The helper computes this flag from this object, and it is separate from the stored Alarm
        /// property below, which only echoes the value last written.
        /// </summary>
        public override Boolean IsAlarm {
            get { return ICytedorWatchedDeviceStateUtils.IsAlarm(this); }
        }

        public override Boolean IsShady {
            get { return ICytedorWatchedDeviceStateUtils.IsShady(this); }
        }

        public override Boolean IsAck {
            get { return ICytedorWatchedDeviceStateUtils.IsAck(this); }
        }

        public override Boolean IsNoAck {
            get { return ICytedorWatchedDeviceStateUtils.IsNoAck(this); }
        }

        /// <summary>
        /// Builds the keyword text from whatever the base class returns and, when a place name is
        /// present, adds it followed by a space; with the place name "Depot" the result is the base
        /// text followed by "Depot ".
        /// </summary>
        public override string SearchKeywords {
            get {
                // The 100 is only an initial capacity; longer keyword text still fits because
                // StringBuilder grows as needed.
                var sb = new StringBuilder(100);

                sb.Append(base.SearchKeywords);

                // PlaceName never returns null, so the length test decides; an empty name adds
                // nothing, not even the trailing space.
                if(PlaceName != null && PlaceName.Length > 0) {
                    sb.Append(PlaceName);
                    sb.Append(" ");
                }

                return sb.ToString();
            }
        }

        #endregion

        #region ICytedorWatchedDeviceState Members

        /// <summary>
        /// Each accessor in this region locks for just one field, so writing MsgTime and then Alarm
        /// leaves a moment where another thread can see the new time with the old alarm.
        /// </summary>
        public virtual DateTime MsgTime {
            get {
                lock(syncObj) {
                    return _msgTime;
                }
            }

            set {
                lock(syncObj) {
                    _msgTime = value;
                }
            }
        }

        /// <summary>
        /// Raw alarm value as last written, not the computed IsAlarm.
        /// </summary>
        public virtual bool Alarm {
            get {
                lock(syncObj) {
                    return _alarm;
                }
            }

            set {
                lock(syncObj) {
                    _alarm = value;
                }
            }
        }

        public virtual bool In1Active {
            get {
                lock(syncObj) {
                    return _in1Active;
                }
            }

            set {
                lock(syncObj) {
                    _in1Active = value;
                }
            }
        }

        public virtual bool In2Active {
            get {
                lock(syncObj) {
                    return _in2Active;
                }
            }

            set {
                lock(syncObj) {
                    _in2Active = value;
                }
            }
        }

        public virtual bool In3Active {
            get {
                lock(syncObj) {
                    return _in3Active;
                }
            }

            set {
                lock(syncObj) {
                    _in3Active = value;
                }
            }
        }

        public virtual bool Out1Active {
            get {
                lock(syncObj) {
                    return _out1Active;
                }
            }

            set {
                lock(syncObj) {
                    _out1Active = value;
                }
            }
        }

        public virtual TimeSpan AutoMsgPeriod {
            get {
                lock(syncObj) {
                    return _autoMsgPeriod;
                }
            }

            set {
                lock(syncObj) {
                    _autoMsgPeriod = value;
                }
            }
        }

        public virtual TimeSpan AlarmMsgPeriod {
            get {
                lock(syncObj) {
                    return _alarmMsgPeriod;
                }
            }

            set {
                lock(syncObj) {
                    _alarmMsgPeriod = value;
                }
            }
        }

        public virtual bool IsPosition {
            get {
                lock(syncObj) {
                    return _isPosition;
                }
            }

            set {
                lock(syncObj) {
                    _isPosition = value;
                }
            }
        }

        public virtual bool GPSAccess {
            get {
                lock(syncObj) {
                    return _gpsAccess;
                }
            }
            set {
                lock(syncObj) {
                    _gpsAccess = value;
                }
            }
        }

        public virtual DateTime? GPSTime {
            get {
                lock(syncObj) {
                    return _gpsTime;
                }
            }

            set {
                lock(syncObj) {
                    _gpsTime = value;
                }
            }
        }

        /// <summary>
        /// Latitude and longitude are separate nullable fields, so one can be null while the other
        /// is set; nothing here requires them to be written together.
        /// </summary>
        public virtual int? LatitudeMs {
            get {
                lock(syncObj) {
                    return _latitudeMs;
                }
            }

            set {
                lock(syncObj) {
                    _latitudeMs = value;
                }
            }
        }

        public virtual int? LongitudeMs {
            get {
                lock(syncObj) {
                    return _longitudeMs;
                }
            }

            set {
                lock(syncObj) {
                    _longitudeMs = value;
                }
            }
        }

        /// <summary>
        /// A null speed means no value was written, which is not the same as zero.
        /// </summary>
        public virtual Int16? SpeedKmH {
            get {
                lock(syncObj) {
                    return _speedKmH;
                }
            }

            set {
                lock(syncObj) {
                    _speedKmH = value;
                }
            }
        }

        public virtual Int16? Azimuth {
            get {
                lock(syncObj) {
                    return _azimuth;
                }
            }

            set {
                lock(syncObj) {
                    _azimuth = value;
                }
            }
        }

        /// <summary>
        /// Reads never yield null: a name that was never set, or was set to null, comes back as an
        /// empty string.
        /// </summary>
        public virtual String PlaceName {
            get {
                lock(syncObj) {
                    if(_placeName != null)
                        return _placeName;
                    else
                        return String.Empty;
                }
            }

            // Writes are normalized to fit the place-name column: null is stored as an empty
            // string, and longer text is cut to its first PlaceNameColumnLength characters. If the
            // limit were 10, writing a 13-character name would keep its first 10 characters and
            // drop the last 3.
            set {
                lock(syncObj) {
                    if(value != null) {
                        // Text exactly at the limit is kept whole, since only a strictly greater
                        // length triggers Substring.
                        if(value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength) {
                            _placeName = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                        }
                        else {
                            _placeName = value;
                        }
                    }
                    else {
                        _placeName = String.Empty;
                    }
                }
            }
        }

        #endregion
    } //end of class CytedorWatchedDeviceState
} //end of namespace Ixrazo.Control.Interface.MILAVIK
