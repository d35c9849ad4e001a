/*
 * Holds summary figures for one device and country: an entry count, a kilometre total, a total
 * time and an optional CAN-based kilometre total, all assigned from outside, since nothing in the
 * class accumulates them. Unlike RidesBookRideThroughState it has no base class and declares its
 * own syncObj, and it stores TimeLength and KmLengthByCAN as set values instead of computing them
 * from begin and end readings. Each property locks syncObj, and the mile properties call the
 * kilometre getters inside that lock, which re-enters it on the same thread.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// ViewObject class for table 'RidesBookRideThroughStateSum'.
    /// </summary>
    public class RidesBookRideThroughStateSum
    {
#region Private directs Properties

        // Table 'Vehicle'
        private Guid _deviceID; // Column 'DeviceID'

        // Table 'Country'
        private string _countryCode; // Column 'CountryCode'

        private int _stateEntriesCount; // Column 'StateEntriesCount'
        private double _kmLength; // Column 'KmLength'
        private TimeSpan _timeLength; // Column 'TimeLength'
        private double? _kmLengthByCAN; // Nullable Column 'KmLengthByCAN'

        #endregion

        #region Sync
        /// <summary>
        /// Created per instance, so locking one summary object never blocks access to another.
        /// </summary>
        object syncObj = new Object();
        #endregion

        #region Public Properties
        public virtual Guid DeviceID
        {
            get
            {
                lock (syncObj)
                {
                    return _deviceID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _deviceID = value;
                }
            }
        }


        public virtual string CountryCode
        {
            get
            {
                lock (syncObj)
                {
                    return _countryCode;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Same truncation and null handling as the record class; with the
                        // constructor's empty assignment, CountryCode is never null.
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


        public virtual int StateEntriesCount
        {
            get
            {
                lock (syncObj)
                {
                    return _stateEntriesCount;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Stored as given; nothing links the count to KmLength or TimeLength.
                    _stateEntriesCount = value;
                }
            }
        }


        public virtual double KmLength
        {
            get
            {
                lock (syncObj)
                {
                    return _kmLength;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _kmLength = value;
                }
            }
        }


        public virtual double MileLength
        {
            get
            {
                // Re-enters syncObj through the KmLength getter, which the reentrant C# lock
                // allows for the owning thread.
                lock (syncObj)
                {
                    return Ixrazo.Utils.SysSIL.Portable.Conversion.KmToImperialMiles(KmLength);
                }
            }
        }


        public virtual TimeSpan TimeLength
        {
            get
            {
                lock (syncObj)
                {
                    return _timeLength;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _timeLength = value;
                }
            }
        }


        public virtual double? KmLengthByCAN
        {
            get
            {
                lock (syncObj)
                {
                    return _kmLengthByCAN;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _kmLengthByCAN = value;
                }
            }
        }


        public virtual double? MileLengthByCAN
        {
            get
            {
                lock (syncObj)
                {
                    // Null means no CAN distance was set and is returned as null instead of being
                    // converted.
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
        }


        #endregion

        #region Constructor
        public RidesBookRideThroughStateSum()
        {
            // Only CountryCode is initialised here; DeviceID, the count, KmLength and TimeLength
            // start at their type defaults, and KmLengthByCAN starts as null.
            CountryCode = string.Empty;
        }
        #endregion
    }
}
