/*
 * Holds versioned, lock-guarded snapshots of a watched device's last reported state.
 * WatchedDeviceStateV1 fixes the device type and leaves the status flags, search keywords and
 * timeouted-request holder to subclasses. LevelWatchedDeviceStateV1 fills them in. It stores
 * position, GPS quality, digital inputs and outputs, message metadata, driver and CAN readings,
 * each behind the syncObj lock inherited from the base class. Every accessor takes that lock on
 * its own, so reading several properties in a row is not one atomic snapshot. A few setters
 * normalise input: azimuth is clamped and the phone number and place name are truncated.
 */
using System;
using System.Dynamic;
using System.Net;
using System.Runtime.Serialization;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Outer container with no members of its own; it only groups the nested state versions so each
    /// version can be named by its suffix.
    /// </summary>
    public class LevelWatchedDeviceStateVersions
    {
        /// <summary>
        /// Base for the V1 device-state types. It implements the state and search-keyword
        /// interfaces, keeps only the device type as data, and leaves the flags and keywords
        /// abstract.
        /// </summary>
        public abstract class WatchedDeviceStateV1 : MarkDeletedBusinessObjectBase, IWatchedDeviceState, ISearchKeywordsSupport
        {
            /// <summary>
            /// Backing field for DeviceType; read and written only under syncObj through the
            /// property below.
            /// </summary>
            private InterfaceSIL.WatchedDeviceType _deviceType;

            /// <summary>
            /// Subclasses supply the holder instance; the concrete V1 creates one in its
            /// constructor and never replaces it.
            /// </summary>
            public abstract SXMWatchedDeviceTimeoutedRequests TimeoutedRequests { get; }

            /// <summary>
            /// The status flags below are abstract, so each concrete version decides how, or
            /// whether, to derive them from its own fields.
            /// </summary>
            public abstract bool IsIgnitionOn { get; }

            public abstract bool IsAlarm { get; }

            public abstract bool IsShady { get; }

            public abstract bool IsAck { get; }
            public abstract bool IsNoAck { get; }
            public abstract string SearchKeywords { get; }

            /// <summary>
            /// Leaves DeviceType at the enum's default value; the concrete V1 does not use this
            /// constructor.
            /// </summary>
            public WatchedDeviceStateV1()
            {
            }

            /// <summary>
            /// Used by subclasses to stamp their device type at construction, as the concrete V1
            /// does.
            /// </summary>
            public WatchedDeviceStateV1(InterfaceSIL.WatchedDeviceType extDeviceType)
            {
                DeviceType = extDeviceType;
            }

            /// <summary>
            /// Takes a WatchedDeviceState rather than a V1 instance. It passes it to the base copy
            /// constructor and then copies only DeviceType; no other V1 data exists at this level.
            /// </summary>
            public WatchedDeviceStateV1(WatchedDeviceState extInstanceForDeepCopy)
                : base(extInstanceForDeepCopy)
            {
                DeviceType = extInstanceForDeepCopy.DeviceType;
            }

            /// <summary>
            /// Lock-protected so a read never overlaps a concurrent write from another thread using
            /// the same syncObj.
            /// </summary>
            public InterfaceSIL.WatchedDeviceType DeviceType
            {
                get
                {
                    lock (syncObj)
                        return _deviceType;
                }
                set
                {
                    lock (syncObj)
                        _deviceType = value;
                }
            }

            /// <summary>
            /// Always null, has no setter, and is excluded from data-contract serialization, so V1
            /// states carry no route-check state. The three members below follow the same pattern.
            /// </summary>
            [IgnoreDataMember]
            public GuardedRouteCheckState GuardedRouteCheckState
            {
                get { return null; }
            }

            [IgnoreDataMember]
            public UserNotificationSMSState NotificationSMS
            {
                get { return null; }
            }

            [IgnoreDataMember]
            public OutOfHomeCountryCheckState OutOfHomeCountryCheckState
            {
                get { return null; }
            }


            [IgnoreDataMember]
            public NotLoggedInDriverCheckState NotLoggedInDriverCheckState
            {
                get { return null; }
            }
        }

        /// <summary>
        /// Concrete V1 state that adds raw telemetry fields on top of the base. All properties are
        /// virtual, so a derived version can override individual accessors.
        /// </summary>
        public class LevelWatchedDeviceStateV1 : WatchedDeviceStateV1
        {
            /// <summary>
            /// Position and height are nullable so that "not reported" stays distinct from a real
            /// zero reading.
            /// </summary>
            private int? _latitudeMs;
            private int? _longitudeMs;
            private int? _heightM;

            private short? _speedKmPerH;

            private short? _azimuth;

            private DateTime? _gpsTime;

            /// <summary>
            /// Five independent input flags. Unlike the GPS fields they are non-nullable and
            /// default to false.
            /// </summary>
            private Boolean _in1Active;
            private Boolean _in2Active;
            private Boolean _in3Active;
            private Boolean _in4Active;
            private Boolean _in5Active;

            private CommunicationMedium _medium;

            private byte? _msgIndex;

            private LevelDeviceService _msgType;

            /// <summary>
            /// Non-nullable, so a fresh instance reports DateTime.MinValue until a value is set.
            /// </summary>
            private DateTime _originationTime;

            private Boolean _outputs_Out1On;
            private Boolean _outputs_Out2On;

            private DateTime? _scts;

            private string _tlfNum;
            private IPAddress _ip;

            /// <summary>
            /// Nullable fix type kept separately from the PositionValid flag below; nothing here
            /// keeps the two consistent.
            /// </summary>
            private LevelGPSFixType? _fix;

            private Boolean _positionValid;

            private short? _hdop;

            private byte? _satelitesCount;

            private string _placeName;


            //devicedriver
            private DateTime? driverID_Time;

            long? _driverID;

            long? _lastLoggedInDriverID;

            //can_time
            DateTime? can_Time;
            long? can_TachoM;
            long? can_FuelConsumptionTotalMl;
            short? can_FuelTankLevel;

            /// <summary>
            /// Created once in the constructor and exposed read-only, so every caller of
            /// TimeoutedRequests gets the same instance for this state.
            /// </summary>
            SXMWatchedDeviceTimeoutedRequests _timeoutedRequests;

            /// <summary>
            /// Passes LevelTrackerDevice to the base so DeviceType is set before any telemetry is
            /// stored, then creates the timeouted-requests holder.
            /// </summary>
            public LevelWatchedDeviceStateV1()
                : base(InterfaceSIL.WatchedDeviceType.LevelTrackerDevice)
            {
                _timeoutedRequests = new SXMWatchedDeviceTimeoutedRequests();
            }

            public virtual int? LatitudeMs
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

            public virtual int? LongitudeMs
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

            public virtual int? HeightM
            {
                get
                {
                    lock (syncObj)
                        return _heightM;
                }
                set
                {
                    lock (syncObj)
                        _heightM = value;
                }
            }

            public virtual short? SpeedKmPerH
            {
                get
                {
                    lock (syncObj)
                        return _speedKmPerH;
                }
                set
                {
                    lock (syncObj)
                        _speedKmPerH = value;
                }
            }

            /// <summary>
            /// Heading stored as a nullable short and validated on write.
            /// </summary>
            public virtual short? Azimuth
            {
                get
                {
                    lock (syncObj)
                        return _azimuth;
                }
                // Null is stored as null. A value in 0..360 inclusive is kept, and anything else
                // becomes 0. For example, 360 stays 360, while 361 or -5 is stored as 0.
                set
                {
                    lock (syncObj)
                    {
                        if (value.HasValue)
                        {
                            if ((value.Value >= 0) && (value.Value <= 360))
                            {
                                _azimuth = value;
                            }
                            else
                            {
                                _azimuth = 0;
                            }
                        }
                        else
                        {
                            _azimuth = value;
                        }
                    }
                }
            }

            public virtual DateTime? GPSTime
            {
                get
                {
                    lock (syncObj)
                        return _gpsTime;
                }
                set
                {
                    lock (syncObj)
                        _gpsTime = value;
                }
            }

            public virtual Boolean In1Active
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

            public virtual Boolean In2Active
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

            public virtual Boolean In3Active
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

            public virtual Boolean In4Active
            {
                get
                {
                    lock (syncObj)
                        return _in4Active;
                }
                set
                {
                    lock (syncObj)
                        _in4Active = value;
                }
            }

            public virtual Boolean In5Active
            {
                get
                {
                    lock (syncObj)
                        return _in5Active;
                }
                set
                {
                    lock (syncObj)
                        _in5Active = value;
                }
            }

            public virtual CommunicationMedium Medium
            {
                get
                {
                    lock (syncObj)
                        return _medium;
                }
                set
                {
                    lock (syncObj)
                        _medium = value;
                }
            }

            public virtual byte? MsgIndex
            {
                get
                {
                    lock (syncObj)
                        return _msgIndex;
                }
                set
                {
                    lock (syncObj)
                        _msgIndex = value;
                }
            }

            public virtual LevelDeviceService MsgType
            {
                get
                {
                    lock (syncObj)
                        return _msgType;
                }
                set
                {
                    lock (syncObj)
                        _msgType = value;
                }
            }

            public virtual DateTime OriginationTime
            {
                get
                {
                    lock (syncObj)
                        return _originationTime;
                }
                set
                {
                    lock (syncObj)
                        _originationTime = value;
                }
            }

            public virtual Boolean Outputs_Out1On
            {
                get
                {
                    lock (syncObj)
                        return _outputs_Out1On;
                }
                set
                {
                    lock (syncObj)
                        _outputs_Out1On = value;
                }
            }

            public virtual Boolean Outputs_Out2On
            {
                get
                {
                    lock (syncObj)
                        return _outputs_Out2On;
                }
                set
                {
                    lock (syncObj)
                        _outputs_Out2On = value;
                }
            }

            public virtual DateTime? SCTS
            {
                get
                {
                    lock (syncObj)
                        return _scts;
                }
                set
                {
                    lock (syncObj)
                        _scts = value;
                }
            }

            /// <summary>
            /// Never returns null: when the field is null the getter writes String.Empty into it,
            /// so later reads skip the coalesce.
            /// </summary>
            public virtual string TlfNum
            {
                get
                {
                    lock (syncObj)
                        return (_tlfNum = _tlfNum ?? String.Empty);
                }
                // Null becomes an empty string. A longer value is cut to TlfNumColumnLength
                // characters, so a string one character over the limit loses its last character.
                set
                {
                    lock (syncObj)
                    {
                        if (value != null)
                        {
                            if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
                            {
                                _tlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                            }
                            else
                            {
                                _tlfNum = value;
                            }
                        }
                        else
                        {
                            _tlfNum = String.Empty;
                        }
                    }
                }
            }

            /// <summary>
            /// Reference stored as given with no copy; the lock guards only swapping the reference,
            /// not changes made to the IPAddress object itself.
            /// </summary>
            public virtual IPAddress IP
            {
                get
                {
                    lock (syncObj)
                        return _ip;
                }
                set
                {
                    lock (syncObj)
                        _ip = value;
                }
            }

            public virtual LevelGPSFixType? Fix
            {
                get
                {
                    lock (syncObj)
                        return _fix;
                }
                set
                {
                    lock (syncObj)
                        _fix = value;
                }
            }

            public virtual Boolean PositionValid
            {
                get
                {
                    lock (syncObj)
                        return _positionValid;
                }
                set
                {
                    lock (syncObj)
                        _positionValid = value;
                }
            }

            /// <summary>
            /// Stored as a nullable short with no range check, unlike Azimuth.
            /// </summary>
            public virtual short? HDOP
            {
                get
                {
                    lock (syncObj)
                        return _hdop;
                }
                set
                {
                    lock (syncObj)
                        _hdop = value;
                }
            }

            public virtual byte? SatelitesCount
            {
                get
                {
                    lock (syncObj)
                        return _satelitesCount;
                }
                set
                {
                    lock (syncObj)
                        _satelitesCount = value;
                }
            }

            /// <summary>
            /// Unlike TlfNum, the getter coalesces null to an empty string without writing it back,
            /// so the field can stay null until the setter runs.
            /// </summary>
            public virtual string PlaceName
            {
                get
                {
                    lock (syncObj)
                        return _placeName ?? String.Empty;
                }
                // Same rule as TlfNum but limited by PlaceNameColumnLength: null is stored as
                // empty, and over-long text keeps only its leading characters.
                set
                {
                    lock (syncObj)
                    {
                        if (value != null)
                        {
                            if (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
                            {
                                _placeName = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                            }
                            else
                            {
                                _placeName = value;
                            }
                        }
                        else
                        {
                            _placeName = String.Empty;
                        }
                    }
                }
            }

            #region Driver ID

            /// <summary>
            /// Time associated with the driver readings. It is a separate field from GPSTime and
            /// OriginationTime, and no code here ties them together.
            /// </summary>
            public virtual DateTime? DriverID_Time
            {
                get
                {
                    lock (syncObj)
                        return driverID_Time;
                }
                set
                {
                    lock (syncObj)
                        driverID_Time = value;
                }
            }

            /// <summary>
            /// Held separately from LastLoggedInDriverID; neither setter updates the other.
            /// </summary>
            public virtual long? DriverID
            {
                get
                {
                    lock (syncObj)
                        return _driverID;
                }
                set
                {
                    lock (syncObj)
                        _driverID = value;
                }
            }

            public virtual long? LastLoggedInDriverID
            {
                get
                {
                    lock (syncObj)
                        return _lastLoggedInDriverID;
                }
                set
                {
                    lock (syncObj)
                        _lastLoggedInDriverID = value;
                }
            }

            #endregion

            #region CAN

            /// <summary>
            /// CAN values are nullable and set independently, so a state can have CAN_Time without
            /// any of the readings below, or the reverse.
            /// </summary>
            public virtual DateTime? CAN_Time
            {
                get
                {
                    lock (syncObj)
                        return can_Time;
                }
                set
                {
                    lock (syncObj)
                        can_Time = value;
                }
            }

            /// <summary>
            /// Plain lock-guarded pass-through with no unit conversion or validation.
            /// </summary>
            public virtual long? CAN_TachoM
            {
                get
                {
                    lock (syncObj)
                        return can_TachoM;
                }
                set
                {
                    lock (syncObj)
                        can_TachoM = value;
                }
            }

            /// <summary>
            /// Stored as given with no check against earlier values.
            /// </summary>
            public virtual long? CAN_FuelConsumptionTotalMl
            {
                get
                {
                    lock (syncObj)
                        return can_FuelConsumptionTotalMl;
                }
                set
                {
                    lock (syncObj)
                        can_FuelConsumptionTotalMl = value;
                }
            }

            /// <summary>
            /// Accepts any short; no range is enforced.
            /// </summary>
            public virtual short? CAN_FuelTankLevel
            {
                get
                {
                    lock (syncObj)
                        return can_FuelTankLevel;
                }
                set
                {
                    lock (syncObj)
                        can_FuelTankLevel = value;
                }
            }

            #endregion


            /// <summary>
            /// Always returns an empty string, so this version contributes no keywords to keyword
            /// search.
            /// </summary>
            public override string SearchKeywords
            {
                get
                {
                    return String.Empty;
                }
            }

            /// <summary>
            /// Fixed at false and not derived from the input flags or any other stored field. The
            /// alarm, shady and acknowledgement flags below do the same.
            /// </summary>
            public override bool IsIgnitionOn
            {
                get
                {
                    return false;
                }
            }

            public override bool IsAlarm
            {
                get { return false; }
            }

            public override bool IsShady
            {
                get { return false; }
            }

            public override bool IsAck
            {
                get { return false; }
            }

            public override bool IsNoAck
            {
                get { return false; }
            }

            /// <summary>
            /// Returns the instance created in the constructor. The lock covers only reading the
            /// reference; access to the holder's own contents is not synchronised here.
            /// </summary>
            public override SXMWatchedDeviceTimeoutedRequests TimeoutedRequests
            {
                get
                {
                    lock (syncObj)
                        return _timeoutedRequests;
                }
            }
        }

    }
}
