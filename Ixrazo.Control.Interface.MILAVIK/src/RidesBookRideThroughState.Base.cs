/*
 * Holds one vehicle's stretch spent in a single process state as a record object: begin and end
 * time, place, position, height and CAN tachometer readings, plus a stored kilometre length. Every
 * stored field is read and written under the syncObj lock, and the string setters truncate to
 * their column length and store empty text for null. Derived values are computed on each read:
 * TimeLength from the two times, KmLengthByCAN from the two tachometer readings, and the mile
 * figures by passing kilometres to a shared conversion helper. Construction sets State to NONE and
 * the three strings to empty, so those strings are never null afterwards.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// ActiveRecord class for table 'RidesBookRideThroughState'.
    /// </summary>
    public class RidesBookRideThroughState
        : VersionedBusinessObjectBase
    {
        #region Private directs Properties

        // Table 'Vehicle'
        private Guid _deviceID; // Column 'DeviceID'

        // Table 'Country'
        private string _countryCode; // Column 'CountryCode'

        // Table 'RidesBookRideThroughState'
        private RidesBookRideThroughState_ProcessState _state; // Column 'State'
        /// <summary>
        /// BeginTime and EndTime stay at DateTime.MinValue until set, so TimeLength is zero for a
        /// freshly built object.
        /// </summary>
        private DateTime _beginTime; // Column 'BeginTime'
        private DateTime _endTime; // Column 'EndTime'
        private string _beginPlace; // Column 'BeginPlace'
        private string _endPlace; // Column 'EndPlace'
        /// <summary>
        /// Position and height fields stay null until set; their properties pass values through
        /// with no range check or unit conversion.
        /// </summary>
        private int? _beginLatitudeMs; // Nullable Column 'BeginLatitudeMs'
        private int? _beginLongitudeMs; // Nullable Column 'BeginLongitudeMs'
        private int? _beginHeightCm; // Nullable Column 'BeginHeightCm'
        private int? _endLatitudeMs; // Nullable Column 'EndLatitudeMs'
        private int? _endLongitudeMs; // Nullable Column 'EndLongitudeMs'
        private int? _endHeightCm; // Nullable Column 'EndHeightCm'
        /// <summary>
        /// Stored as given and independent of the tachometer readings below, so KmLength and
        /// KmLengthByCAN can differ for the same object.
        /// </summary>
        private double _kmLength; // Column 'KmLength'
        /// <summary>
        /// KmLengthByCAN yields a value only when both of these nullable readings are set.
        /// </summary>
        private double? _beginCAN_TachoKm; // Nullable Column 'BeginCAN_TachoKm'
        private double? _endCAN_TachoKm; // Nullable Column 'EndCAN_TachoKm'

        #endregion


        #region Public Properties

        public virtual Guid DeviceID
        {
            get
            {
            {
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
                    // Returned without a null check; the constructor and setter together keep the
                    // field non-null.
                    return _countryCode;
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
                        // Overlong codes are cut, not rejected: with a limit of 3, "ABCD" is
                        // stored as "ABC".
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
                        // Storing empty text for null is what lets the getters of the string
                        // properties skip their own null checks.
                        _countryCode = string.Empty;
                    }
                }
            }
            }
        }


        public virtual RidesBookRideThroughState_ProcessState State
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
                    // Plain assignment with no check of which state may follow which; the
                    // constructor starts it at NONE.
                    _state = value;
                }
            }
            }
        }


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
                        // BeginPlace and EndPlace share the place-name limit; a longer name keeps
                        // only its first PlaceNameColumnLength characters.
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
                    // Assigned as given, with no check for negative or non-finite values.
                    _kmLength = value;
                }
            }
            }
        }


        public virtual double MileLength
        {
            get
            {
                // Recomputed on every read; the KmLength getter takes the lock, but the conversion
                // call itself runs outside it.
                return Ixrazo.Utils.SysSIL.Portable.Conversion.KmToImperialMiles(KmLength);
            }
        }


        public virtual TimeSpan TimeLength
        {
            get
            {
            {
                // Holding the lock while calling the BeginTime and EndTime getters re-enters
                // syncObj; C# lock is reentrant for the owning thread, so this does not deadlock
                // and both times come from the same locked moment.
                lock (syncObj)
                {
                        // Example: BeginTime 08:15 and EndTime 09:45 on the same day give
                        // 01:30:00, while an EndTime earlier than BeginTime gives a negative span.
                        return EndTime - BeginTime;
                }
            }
            }
        }


        public virtual double? KmLengthByCAN
        {
            get
            {
                {
                    lock (syncObj)
                    {
                        // Both readings must be present; if either is null the result is null
                        // rather than a partial difference.
                        if ((BeginCAN_TachoKm != null) && (EndCAN_TachoKm != null))
                        {
                            // Example: BeginCAN_TachoKm 1200.5 and EndCAN_TachoKm 1250.0 give
                            // 49.5; the difference is not checked for sign, so a lower end reading
                            // yields a negative distance.
                            return (EndCAN_TachoKm.Value - BeginCAN_TachoKm.Value);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }


        public virtual double? MileLengthByCAN
        {
            get
            {
                // A null from KmLengthByCAN passes through as null; otherwise the kilometre
                // difference goes through the same conversion helper as MileLength.
                if (KmLengthByCAN != null)
                {
                    return Ixrazo.Utils.SysSIL.Portable.Conversion.KmToImperialMiles(KmLengthByCAN.Value);
                }
                else
                {
                    return null;
                }
            }
        }


        public virtual double? BeginCAN_TachoKm
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _beginCAN_TachoKm;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _beginCAN_TachoKm = value;
                }
            }
            }
        }


        public virtual double? EndCAN_TachoKm
        {
            get
            {
            {
                lock (syncObj)
                {
                    return _endCAN_TachoKm;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    _endCAN_TachoKm = value;
                }
            }
            }
        }



        #endregion

        #region Constructor

        public RidesBookRideThroughState()
        {
            // Values are assigned through the property setters, so the strings get the same length
            // and null handling as later writes; DeviceID starts as Guid.Empty and the numeric and
            // nullable fields keep their defaults.
            State = RidesBookRideThroughState_ProcessState.NONE;
            CountryCode = string.Empty;
            BeginPlace = string.Empty;
            EndPlace = string.Empty;
        }

        /// <summary>
        /// Runs the parameterless constructor first for State and the empty strings, then sets
        /// DeviceID.
        /// </summary>
        public  RidesBookRideThroughState(Guid extDeviceID)
            : this()
        {
            DeviceID = extDeviceID;
        }

        #endregion
    }
}
