/*
 * Holds one tracked GPS fix for a device: the device Guid, the fix time, latitude, longitude and
 * height as integers, speed and azimuth as shorts, and a validity flag. Every getter and setter
 * takes the same private lock, so each single read or write is serialized. Reading several
 * properties in a row is still not one consistent snapshot, because another thread can write
 * between the calls. Only Azimuth checks its input; every other setter stores the value as given.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// GPS Position at specific time (tracking data for external systems)
    /// </summary>
    public class GPSposition_ExternalSystem
    {
        /// <summary>
        /// Stays Guid.Empty until DeviceID is assigned; no constructor sets any field, so all
        /// fields start at their type defaults.
        /// </summary>
        private Guid _deviceID;
        private DateTime _gpsTime;
        /// <summary>
        /// Neither coordinate setter checks a range; any int, including a negative value, is stored
        /// unchanged.
        /// </summary>
        private int _latitudeMs;
        private int _longitudeMs;
        private int _heightM;
        private short _speedKmPerH;
        private short _azimuth;
        /// <summary>
        /// Defaults to false; nothing here links it to the other fields, so coordinates are stored
        /// whether or not this flag is set.
        /// </summary>
        private bool _positionValid;

        // lock object for synchronization of all members
        private readonly object syncObj = new object();

        /// <summary>
        /// syncObj is private, so a subclass that overrides these virtual properties cannot take
        /// the same lock.
        /// </summary>
        public virtual Guid DeviceID
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _deviceID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _deviceID = value;
                }
            }
        }

        public virtual DateTime GPSTime
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _gpsTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _gpsTime = value;
                }
            }
        }

        public virtual int LatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _latitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _latitudeMs = value;
                }
            }
        }

        public virtual int LongitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _longitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _longitudeMs = value;
                }
            }
        }

        public virtual int HeightM
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _heightM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _heightM = value;
                }
            }
        }

        public virtual short SpeedKmPerH
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _speedKmPerH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _speedKmPerH = value;
                }
            }
        }

        public virtual short Azimuth
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _azimuth;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    if (value >= 0 && value <= 360)
                    {
                        // The test above is inclusive at both ends, so 0, 180 and 360 are all
                        // stored as given.
                        _azimuth = value;
                    }
                    else
                    {
                        // An out-of-range value is neither rejected nor reported: for example -5
                        // and 361 both end up as 0, which then cannot be told apart from a real
                        // heading of 0.
                        _azimuth = 0; // azimuth is out of valid range -> set to 0
                    }
                }
            }
        }

        public virtual bool PositionValid
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _positionValid;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _positionValid = value;
                }
            }
        }
    }
}
