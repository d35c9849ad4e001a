/*
 * Holds optional device readings, either a GPS position or a single int, long, double or bool
 * value, each with an optional time stamp. Every field sits behind its own object's syncObj lock,
 * and every accessor takes it, so single reads and writes of nullable fields are never seen
 * half-written. DeepCopy builds a new object with its own lock and copies values through the
 * public accessors. Setter rules such as the azimuth range and the place name cutoff therefore run
 * again on the copy.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Base for device readings with an optional timestamp; subclasses reuse syncObj so all fields
    /// of one object share a lock.
    /// </summary>
    public abstract class UniversalDeviceOptionalValueBase
    {
        private DateTime? _valueTime;
        /// <summary>
        /// A new lock is created for each instance, so a copy from DeepCopy never shares a lock
        /// with its source. A subclass that needs several fields as one consistent set must hold
        /// this lock across the reads, which works because the lock is reentrant.
        /// </summary>
        protected object syncObj = new object();

        #region Constructors
        public UniversalDeviceOptionalValueBase()
        {}
        #endregion

        /// <summary>
        /// Null means no time has been set. Nothing ties it to a value, so a value may carry no
        /// time, and a time may stand without a value.
        /// </summary>
        public virtual DateTime? ValueTime
        {
            get
            {
                lock (syncObj)
                {
                    return _valueTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _valueTime = value;
                }
            }
        }
    }

    /// <summary>
    /// Optional GPS fix; each field may be null when the device did not report it.
    /// </summary>
    public class UniversalDevicePosition : UniversalDeviceOptionalValueBase
    {
        private bool? _gpsAccess;
        private int? _latitudeMs;
        private int? _longitudeMs;
        private int? _heightM;
        private short? _azimuthSt;
        private String _placeName;

        #region Constructors
        /// <summary>
        /// All fields start null. PlaceName reads as an empty string rather than null even before
        /// it is set.
        /// </summary>
        public UniversalDevicePosition()
        {}
        #endregion

        public virtual bool? GPSAccess
        {
            get
            {
                lock (syncObj)
                {
                    return _gpsAccess;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _gpsAccess = value;
                }
            }
        }

        public virtual int? LatitudeMs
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

        public virtual int? LongitudeMs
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

        public virtual int? HeightM
        {
            get
            {
                lock (syncObj)
                {
                    return _heightM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _heightM = value;
                }
            }
        }

        public virtual short? AzimuthSt
        {
            get
            {
                lock (syncObj)
                {
                    return _azimuthSt;
                }
            }
            // Values from 0 to 360 inclusive are kept, and any other value is stored as 0. For
            // example, 360 stays 360, while 361 and -15 both become 0, so a stored 0 cannot tell a
            // real 0 from a rejected value.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        if (value.Value >= 0 && value.Value <= 360)
                        {
                            _azimuthSt = value;
                        }
                        else
                        {
                            _azimuthSt = 0;
                        }
                    }
                    else
                    {
                        // Null is stored as it is, so an unreported azimuth stays distinct from a
                        // clamped 0.
                        _azimuthSt = value;
                    }
                }
            }
        }

        public virtual string PlaceName
        {
            // Reading a null name stores and returns an empty string, so the getter writes and
            // needs the lock.
            get
            {
                lock (syncObj)
                {
                    if (_placeName == null)
                    {
                        _placeName = String.Empty;
                    }
                    return _placeName;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Taking the same lock again is allowed because C# locks are reentrant for the
                    // owning thread.
                    lock (syncObj)
                    {
                        if (value != null)
                        {
                            // Names longer than 100 characters are cut to their first 100
                            // characters; null becomes empty.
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
        }

        #region Public methods
        /// <summary>
        /// Each property is read separately, so a copy taken during concurrent writes may mix old
        /// and new values; assigning AzimuthSt through the setter reapplies the 0 to 360 rule to an
        /// already valid value.
        /// </summary>
        public virtual UniversalDevicePosition DeepCopy()
        {
            // The copy starts with its own new lock. PlaceName is read through its getter, so a
            // null name in the source becomes empty in both the source and the copy.
            UniversalDevicePosition result = new UniversalDevicePosition
            {
                AzimuthSt = AzimuthSt,
                GPSAccess = GPSAccess,
                HeightM = HeightM,
                LatitudeMs = LatitudeMs,
                LongitudeMs = LongitudeMs,
                PlaceName = PlaceName,
                ValueTime = ValueTime
            };
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Optional 32-bit reading with its timestamp; a null value means no reading.
    /// </summary>
    public class UniversalDeviceOptionalInt32Value : UniversalDeviceOptionalValueBase
    {
        private int? _value;

        #region Constructors
        public UniversalDeviceOptionalInt32Value()
        {}
        #endregion

        /// <summary>
        /// The lock matters because an int? is a flag plus a number. Without it, a reader could see
        /// the flag from one write and the number from another.
        /// </summary>
        public virtual int? Value
        {
            get
            {
                lock (syncObj)
                {
                    return _value;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _value = value;
                }
            }
        }

        #region Public methods
        public virtual UniversalDeviceOptionalInt32Value DeepCopy()
        {
            // Time and value are read under two separate lock takes, so a write between them can
            // pair the old time with the new value in the copy.
            UniversalDeviceOptionalInt32Value result = new UniversalDeviceOptionalInt32Value
            {
                ValueTime = ValueTime,
                Value = Value
            };
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Optional 64-bit reading with its timestamp.
    /// </summary>
    public class UniversalDeviceOptionalInt64Value : UniversalDeviceOptionalValueBase
    {
        private Int64? _value;

        #region Constructors
        public UniversalDeviceOptionalInt64Value()
        {}
        #endregion

        /// <summary>
        /// An Int64 alone is not guaranteed to be written atomically on 32-bit runtimes. The lock
        /// covers that as well as the null flag.
        /// </summary>
        public virtual Int64? Value
        {
            get
            {
                lock (syncObj)
                {
                    return _value;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _value = value;
                }
            }
        }

        #region Public methods

        public virtual UniversalDeviceOptionalInt64Value DeepCopy()
        {
            // The values are nullable structs and are copied by value, so later writes to the
            // source never reach the copy.
            UniversalDeviceOptionalInt64Value result = new UniversalDeviceOptionalInt64Value
            {
                ValueTime = ValueTime,
                Value = Value
            };
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Optional floating-point reading with its timestamp.
    /// </summary>
    public class UniversalDeviceOptionalDoubleValue : UniversalDeviceOptionalValueBase
    {
        private double? _value;

        #region Constructors
        public UniversalDeviceOptionalDoubleValue()
        {}
        #endregion

        /// <summary>
        /// No range is checked, so NaN and infinities pass through the setter unchanged.
        /// </summary>
        public virtual Double? Value
        {
            get
            {
                lock (syncObj)
                {
                    return _value;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _value = value;
                }
            }
        }

        #region Public methods
        public virtual UniversalDeviceOptionalDoubleValue DeepCopy()
        {
            // A NaN value copies as NaN, so comparing the copy's Value with the source's using ==
            // gives false even though nothing changed.
            UniversalDeviceOptionalDoubleValue result = new UniversalDeviceOptionalDoubleValue
            {
                ValueTime = ValueTime,
                Value = Value
            };
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Optional boolean reading with its timestamp; null means not reported, which differs from
    /// false.
    /// </summary>
    public class UniversalDeviceOptionalBoolValue : UniversalDeviceOptionalValueBase
    {
        private bool? _value;

        #region Constructors
        public UniversalDeviceOptionalBoolValue()
        {}
        #endregion

        /// <summary>
        /// The value has three states: true, false and null. A test such as Value == false is false
        /// for null, so an unreported value and a reported false stay apart.
        /// </summary>
        public virtual bool? Value
        {
            get
            {
                lock (syncObj)
                {
                    return _value;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _value = value;
                }
            }
        }

        /// <summary>
        /// Copies time and value through their locked accessors, one at a time.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue DeepCopy()
        {
            UniversalDeviceOptionalBoolValue result = new UniversalDeviceOptionalBoolValue
            {
                ValueTime = ValueTime,
                Value = Value
            };
            return result;
        }
    }
}
