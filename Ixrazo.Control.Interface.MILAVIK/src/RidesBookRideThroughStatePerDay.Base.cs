/*
 * Holds one per-day ride record for a vehicle device: the device id, a country code, a process
 * state, begin and end times and places, optional begin and end positions and heights, and a
 * distance in km. Every stored field is read and written through a property that locks syncObj,
 * which this class uses but does not declare, so a single read or write never interleaves with
 * another on the same field. String setters turn null into an empty string and cut over-long text
 * to a column limit. MilLength and TimeLength are computed on each read from KmLength and from the
 * two times, and are never stored. The parameterless constructor sets the state and string
 * defaults; the Guid constructor runs it first and then sets the device.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// ActiveRecord class for table 'RidesBookRideThroughStatePerDay'.
    /// </summary>
    public class RidesBookRideThroughStatePerDay
        : VersionedBusinessObjectBase
    {
        #region Private directs Properties

        // Table 'Vehicle'
        private Guid _deviceID; // Column 'DeviceID'

        // Table 'Country'
        private string _countryCode; // Column 'CountryCode'

        // Table 'RidesBookRideThroughStatePerDay'
        private RidesBookRideThroughStatePerDay_ProcessState _state; // Column 'State'
        /// <summary>
        /// Both times are DateTime.MinValue until set. Nothing checks that EndTime comes after
        /// BeginTime, so the order is the caller's to keep.
        /// </summary>
        private DateTime _beginTime; // Column 'BeginTime'
        private DateTime _endTime; // Column 'EndTime'
        /// <summary>
        /// The place fields are null only until a constructor runs, because both constructors
        /// assign empty strings through the setters.
        /// </summary>
        private string _beginPlace; // Column 'BeginPlace'
        private string _endPlace; // Column 'EndPlace'
        /// <summary>
        /// Latitude and longitude are separate nullables. One can hold a value while the other is
        /// null, and nothing here requires them to be set together.
        /// </summary>
        private int? _beginLatitudeMs; // Nullable Column 'BeginLatitudeMs'
        private int? _beginLongitudeMs; // Nullable Column 'BeginLongitudeMs'
        /// <summary>
        /// Nullable position and height stay null when nothing was recorded, unlike the time and
        /// distance fields, which default to zero.
        /// </summary>
        private int? _beginHeightCm; // Nullable Column 'BeginHeightCm'
        /// <summary>
        /// The end position follows the same rules as the begin position. It is independent of it,
        /// so a record can have a begin point without an end point.
        /// </summary>
        private int? _endLatitudeMs; // Nullable Column 'EndLatitudeMs'
        private int? _endLongitudeMs; // Nullable Column 'EndLongitudeMs'
        private int? _endHeightCm; // Nullable Column 'EndHeightCm'
        /// <summary>
        /// A plain double that is set from outside. Unlike the whole-ride record, this day record
        /// keeps no tachograph counters, so it has no by-CAN distance.
        /// </summary>
        private double _kmLength; // Column 'KmLength'

        #endregion


        #region Public Properties

        /// <summary>
        /// Guid.Empty until set. Only the Guid constructor assigns it, so a record built with the
        /// parameterless constructor carries no device.
        /// </summary>
        public virtual Guid DeviceID
        {
            get
            {
            {
                // Each property locks around one field only. Two properties read one after the
                // other can therefore still see values from different writes; hold syncObj
                // yourself to read several together.
                lock (syncObj)
                {
                    return _deviceID;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _deviceID = value;
                }
            }
            }
        }


        public virtual string CountryCode
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _countryCode;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    // Null is stored as an empty string and values over 40 characters are cut to
                    // 40.
                    if (value != null)
                    {
                        // The test is strictly greater than the limit, so a value exactly at the
                        // limit is stored unchanged. Substring(0, limit) keeps the leading
                        // characters and drops the rest.
                        if (value.Length > StringPropertiesLengthLimits.CountryCodeColumnLength)
                        {
                            _countryCode = value.Substring(0, StringPropertiesLengthLimits.CountryCodeColumnLength);
                        }
                        else
                        {
                            _countryCode = value;
                        }
                    }
                    else
                    {
                        _countryCode = string.Empty;
                    }
                }
            }
            }
        }


        /// <summary>
        /// The setter stores whatever value it is given. No rule about which state may follow which
        /// is enforced in this class.
        /// </summary>
        public virtual RidesBookRideThroughStatePerDay_ProcessState State
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _state;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _state = value;
                }
            }
            }
        }


        /// <summary>
        /// BeginTime is stored as given, with no change to its Kind or time zone. TimeLength
        /// subtracts the stored ticks directly.
        /// </summary>
        public virtual DateTime BeginTime
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _beginTime;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _beginTime = value;
                }
            }
            }
        }


        public virtual DateTime EndTime
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _endTime;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _endTime = value;
                }
            }
            }
        }


        public virtual string BeginPlace
        {
            // The getter does no null replacement, unlike ReasonDescription. It still returns an
            // empty string rather than null, because the setter and both constructors never store
            // null.
            get
            {
            {
                lock (syncObj)
                {
                    return _beginPlace;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Places are limited to 100 characters; longer text is cut to its first
                        // 100.
                        if (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
                        {
                            _beginPlace = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                        }
                        else
                        {
                            _beginPlace = value;
                        }
                    }
                    else
                    {
                        _beginPlace = string.Empty;
                    }
                }
            }
            }
        }


        public virtual string EndPlace
        {
            // Reads the same way as BeginPlace: empty after construction, and never null once set
            // through the property.
            get
            {
            {
                lock (syncObj)
                {
                    return _endPlace;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
                        {
                            _endPlace = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                        }
                        else
                        {
                            _endPlace = value;
                        }
                    }
                    else
                    {
                        _endPlace = string.Empty;
                    }
                }
            }
            }
        }


        public virtual int? BeginLatitudeMs
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _beginLatitudeMs;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _beginLatitudeMs = value;
                }
            }
            }
        }


        public virtual int? BeginLongitudeMs
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _beginLongitudeMs;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _beginLongitudeMs = value;
                }
            }
            }
        }


        public virtual int? BeginHeightCm
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _beginHeightCm;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _beginHeightCm = value;
                }
            }
            }
        }


        public virtual int? EndLatitudeMs
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _endLatitudeMs;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _endLatitudeMs = value;
                }
            }
            }
        }


        public virtual int? EndLongitudeMs
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _endLongitudeMs;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _endLongitudeMs = value;
                }
            }
            }
        }


        public virtual int? EndHeightCm
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _endHeightCm;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _endHeightCm = value;
                }
            }
            }
        }


        /// <summary>
        /// Any double is accepted here, including negative values. MilLength converts whatever is
        /// stored, with no range check.
        /// </summary>
        public virtual double KmLength
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _kmLength;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _kmLength = value;
                }
            }
            }
        }


        public virtual double MilLength
        {
            get
            {
                // Derived on every read from KmLength; this day record holds no tachograph
                // distance.
                return Ixrazo.Utils.SysSIL.Portable.Conversion.KmToImperialMiles(KmLength);
            }
        }


        /// <summary>
        /// Example: BeginTime 08:00 and EndTime 09:30 on the same day give 1 hour 30 minutes. If
        /// only BeginTime is set, EndTime is still DateTime.MinValue and the result is a large
        /// negative span.
        /// </summary>
        public virtual TimeSpan TimeLength
        {
            get
            {
            {
                // The nested getters take the same lock again, which Monitor allows on one thread,
                // so both times come from one state.
                lock (syncObj)
                {
                        // Negative if EndTime precedes BeginTime; with both unset the result is
                        // zero.
                        return EndTime - BeginTime;
                }
            }
            }
        }



        #endregion

        #region Constructor

        /// <summary>
        /// Starts in NONE with empty strings so the string properties are not null after
        /// construction.
        /// </summary>
        public RidesBookRideThroughStatePerDay()
        {
            // Assigned through the property, so even construction takes the lock like any other
            // write.
            State = RidesBookRideThroughStatePerDay_ProcessState.NONE;
            // The defaults go through the setters, so they pass the same null and length handling
            // as later assignments.
            CountryCode = string.Empty;
            BeginPlace = string.Empty;
            EndPlace = string.Empty;
        }

        /// <summary>
        /// Runs the default constructor first, then assigns the device.
        /// </summary>
        public RidesBookRideThroughStatePerDay(Guid extDeviceID)
            : this()
        {
            // Any Guid is accepted, including Guid.Empty, which leaves the record the same as one
            // built without a device.
            DeviceID = extDeviceID;
        }

        #endregion
    }
}
