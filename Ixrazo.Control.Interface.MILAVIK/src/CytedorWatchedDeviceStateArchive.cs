/*
 * Holds one archived Cytedor state entry with the same Cytedor-specific fields as the live state.
 * It sits on the archive base, which carries the device type, device ID, state time and the check
 * states. Both constructors pin the device type to Cytedor, and one also takes the entry's state
 * time from the caller. The ignition, alarm, shady and ack flags are computed on demand by passing
 * this entry to ICytedorWatchedDeviceStateUtils through the shared interface. This class does not
 * override SearchKeywords, so its place name is not added to the inherited keyword text.
 */
namespace Ixrazo.Control.Interface.MILAVIK {
    using System;
    using Ixrazo.Control.InterfaceSIL;

    /// <summary>
    /// Archived counterpart of CytedorWatchedDeviceState with the same fields and rules, held
    /// under the base syncObj; it also carries the archive base's DeviceID, StateTime and check
    /// states.
    /// </summary>
    public class CytedorWatchedDeviceStateArchive: WatchedDeviceStateArchive, ICytedorWatchedDeviceState {
        #region Fields - Private

        /// <summary>
        /// Starts at DateTime.MinValue, as does the base StateTime of a parameterless entry, so
        /// both times read as the earliest possible value until written.
        /// </summary>
        private DateTime _msgTime;
        private bool _alarm;
        private bool _in1Active;
        private bool _in2Active;
        private bool _in3Active;
        private bool _out1Active;
        /// <summary>
        /// TimeSpan.Zero until a value is written.
        /// </summary>
        private TimeSpan _autoMsgPeriod;
        private TimeSpan _alarmMsgPeriod;
        private bool _isPosition;
        private bool _gpsAccess;
        /// <summary>
        /// Null in any of these nullable fields means the entry carries no value for it; the bool
        /// and time fields cannot express that and keep their defaults instead.
        /// </summary>
        private DateTime? _gpsTime;
        private int? _latitudeMs;
        private int? _longitudeMs;
        private Int16? _speedKmH;
        private Int16? _azimuth;
        /// <summary>
        /// Null only before the first write; readers see an empty string through PlaceName.
        /// </summary>
        private string _placeName;

        #endregion

        #region Constructors

        /// <summary>
        /// The parameterless form sets StateTime to DateTime.MinValue, which then marks an entry
        /// with no time given; the device type is always Cytedor.
        /// </summary>
        public CytedorWatchedDeviceStateArchive(): base(WatchedDeviceType.Cytedor, DateTime.MinValue) {
        }

        /// <summary>
        /// The type is fixed to Cytedor; only the state time comes from the caller.
        /// </summary>
        public CytedorWatchedDeviceStateArchive(DateTime extStateTime): base(WatchedDeviceType.Cytedor, extStateTime) {
        }

        #endregion

        #region Properties - Public virtual
        
        /// <summary>
        /// Derived flags are recomputed on every read from the current values through
        /// ICytedorWatchedDeviceStateUtils, and are never stored or serialized as fields here.
        /// </summary>
        public override Boolean IsIgnitionOn {
            get { return ICytedorWatchedDeviceStateUtils.IsIgnitionOn(this); }
        }

        /// <summary>
        /// Computed by the helper from this entry, and separate from the stored Alarm property,
        /// which holds only the value last written.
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

        #endregion

        #region ICytedorWatchedDeviceState Members

        /// <summary>
        /// Each accessor locks only for its own field, so copying a full entry property by property
        /// is not one atomic step while other threads write.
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
        /// Raw alarm flag as written, independent of the computed IsAlarm.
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
        /// Latitude and longitude are separate nullable values; nothing here requires both to be
        /// set together.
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
        /// A null speed means no value was written, which is different from a speed of zero.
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
        /// Never returns null: a name that was never set, or was set to null, reads as an empty
        /// string.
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

            // Null is stored as an empty string, and text longer than PlaceNameColumnLength keeps
            // only its first PlaceNameColumnLength characters, while text of exactly that length
            // is kept whole. With a limit of 10, a 12-character name would be stored as its first
            // 10 characters.
            set {
                lock(syncObj) {
                    if(value != null) {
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
    } //end of class CytedorWatchedDeviceStateArchive
} //end of namespace Ixrazo.Control.Interface.MILAVIK
