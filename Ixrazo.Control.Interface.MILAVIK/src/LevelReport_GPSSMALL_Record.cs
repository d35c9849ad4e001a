/*
 * Describes a small report record that holds just a GPS fix: validity, coordinates, GPS time,
 * speed and course. Its constructor stamps the type as GPSSMALL, and each property reads or writes
 * its field under the shared syncObj lock.
 */
using System;
using Ixrazo.Utils.SysSIL;

using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelReport_GPSSMALL_Record : LevelReportRecord, ILevelReport_POSITION_Record
    {
        /// <summary>
        /// Derived records set TypeBinary again in their own constructors, which run after this
        /// one, so their type wins.
        /// </summary>
        public LevelReport_GPSSMALL_Record() { TypeBinary = (byte)LevelReportRecordType.GPSSMALL;}

        #region Geo

        /// <summary>
        /// False by default, so the coordinates of a new record are not to be taken as a fix until
        /// this is set.
        /// </summary>
        private bool _positionValid;
        public virtual bool PositionValid {
            get { lock (syncObj) { return _positionValid; } }
            set { lock (syncObj) { _positionValid = value; } } }

        private int _latitudeMs;
        /// <summary>
        /// Zems. sirka
        /// </summary>
        public virtual int LatitudeMs {
            get { lock (syncObj) { return _latitudeMs; } }
            set { lock (syncObj) { _latitudeMs = value; } } }

        private int _longitudeMs;
        /// <summary>
        /// Zems. delka
        /// </summary>
        public virtual int LongitudeMs {
            get { lock (syncObj) { return _longitudeMs; } }
            set { lock (syncObj) { _longitudeMs = value; } } }

        /// <summary>
        /// Kept exactly as given; the Kind of the DateTime is not checked.
        /// </summary>
        private DateTime _gpsTimeUTC;
        public virtual DateTime GPSTimeUTC {
            get { lock (syncObj) { return _gpsTimeUTC; } }
            set { lock (syncObj) { _gpsTimeUTC = value; } } }

        private short _speedKmPerH;
        public virtual short SpeedKmPerH {
            get { lock (syncObj) { return _speedKmPerH; } }
            set { lock (syncObj) { _speedKmPerH = value; } } }

        private short _courseSt;
        public virtual short CourseSt {
            get { lock (syncObj) { return _courseSt; } }
            set { lock (syncObj) { _courseSt = value; } }            
        }
        #endregion
    }
}
