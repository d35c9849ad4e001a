/*
 * Holds one span of a driver's tachograph working state for a device: who, which state, from when
 * to when, and where the span began and ended. Every property is a virtual get/set pair that locks
 * the per-instance syncObj inherited through VersionedBusinessObjectBase. Each single read or
 * write is therefore serialized, but reading several properties in a row is not atomic. Values are
 * stored exactly as given: nothing checks that EndTime follows BeginTime or that coordinates are
 * in range.
 */
using System;


namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// buchungsrecord vom datscan.
    /// </summary>
    public class AETRrecord :VersionedBusinessObjectBase
    {

        Guid _deviceID;
        long _driverID;
        TachographDriverWorkingState _driverWorkingState;
        /// <summary>
        /// Both times stay at DateTime.MinValue until they are set.
        /// </summary>
        DateTime _beginTime;
        DateTime _endTime;
        /// <summary>
        /// The coordinates are int? so that a record without a position keeps null; a 0 would be a
        /// real point on the equator or the prime meridian.
        /// </summary>
        int? _beginLatitudeMs;
        int? _beginLongitudeMs;
        int? _endLatitudeMs;
        int? _endLongitudeMs;


        /// <summary>
        /// DeviceID.
        /// </summary>
        public virtual Guid DeviceID 
        {
            get { lock (syncObj) { return _deviceID; } } 
            set { lock (syncObj) { _deviceID = value; } } 
        }


        /// <summary>
        /// Controlcode des fahrers.
        /// </summary>
        public virtual long DriverID 
        { 
            get { lock (syncObj) { return this._driverID; } } 
            set { lock (syncObj) { this._driverID = value; } } 
        }


        /// <summary>
        /// arbeitsstatus des fahrers.
        /// </summary>
        public virtual TachographDriverWorkingState DriverWorkingState 
        {
            get { lock (syncObj) { return this._driverWorkingState; } } 
            set { lock (syncObj) { this._driverWorkingState = value; } } 
        }


        /// <summary>
        /// statusbeginnzeit.
        /// </summary>
        public virtual DateTime BeginTime 
        { 
            get { lock (syncObj) { return this._beginTime; } } 
            set { lock (syncObj) { this._beginTime = value; } } 
        }


        /// <summary>
        /// statusendzeit.
        /// </summary>
        public virtual DateTime EndTime 
        {
            get { lock (syncObj) { return this._endTime; } } 
            set { lock (syncObj) { this._endTime = value; } } 
        }


        /// <summary>
        /// koordinate in 1/10.000 bogenmin\nNord+, Süd-.
        /// </summary>
        public virtual int? BeginLatitudeMs 
        {
            // A degree is 60 arc minutes, or 600,000 of these units, so 48.5° north is stored as
            // 29,100,000. The full longitude range of ±180° is ±108,000,000, which fits well
            // inside an int.
            get { lock (syncObj) { return this._beginLatitudeMs; } } 
            set { lock (syncObj) { this._beginLatitudeMs = value; } } 
        }


        /// <summary>
        /// koordinate in 1/10.000 bogenmin\nOst+, West-.
        /// </summary>
        public virtual int? BeginLongitudeMs 
        {
            get { lock (syncObj) { return this._beginLongitudeMs; } } 
            set { lock (syncObj) { this._beginLongitudeMs = value; } } 
        }


        /// <summary>
        /// koordinate in 1/10.000 bogenmin\nNord+, Süd-.
        /// </summary>
        public virtual int? EndLatitudeMs 
        {
            get { lock (syncObj) { return this._endLatitudeMs; } } 
            set { lock (syncObj) { this._endLatitudeMs = value; } } 
        }


        /// <summary>
        /// koordinate in 1/10.000 bogenmin\nOst+, West-.
        /// </summary>
        public virtual int? EndLongitudeMs 
        {
            get { lock (syncObj) { return this._endLongitudeMs; } } 
            set { lock (syncObj) { this._endLongitudeMs = value; } } 
        }


        /// <summary>
        /// Empty Constructor.
        /// </summary>
        public AETRrecord()
        {
        }

    }
}
