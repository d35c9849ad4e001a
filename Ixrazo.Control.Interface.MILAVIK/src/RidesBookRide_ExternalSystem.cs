/*
 * Holds one trip as reported by an outside system: the device, ride type, start and end times and
 * places, start and end positions, GPS distance, top speed, driver, and CAN meter readings at both
 * ends. The class has no constructor and no checks, so every value stays at its type default until
 * a caller assigns it. Values are never compared with each other, so an end time before the begin
 * time, or an end reading below the begin reading, is stored as given. Each accessor holds the
 * lock for only one field, so the class never updates several values as one step.
 */
using System;
using System.Xml.Serialization;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Data object for a trip reported by an outside system; every property except the ID setter
	/// reads and writes under one shared lock per instance.
	/// </summary>
	public class RidesBookRide_ExternalSystem
	{
        #region Fields
        /// <summary>
        /// Starts as Guid.Empty, and nothing in the class assigns it, so a caller must set ID to
        /// give the trip an identity.
        /// </summary>
        private Guid _id;
        private Guid _deviceID;
        /// <summary>
        /// Holds the enum value whose underlying number is zero until RideType is set.
        /// </summary>
        private RideTypeExternalSystem _rideType;
        /// <summary>
        /// Both times start at DateTime.MinValue. If only BeginTime is set, EndTime - BeginTime is
        /// negative, so check both before computing a duration.
        /// </summary>
        private DateTime _beginTime;
        private DateTime _endTime;
        /// <summary>
        /// Null only until the first get or set of the matching property, which replaces it with an
        /// empty string.
        /// </summary>
        private string _beginPlace;
        private string _endPlace;
        /// <summary>
        /// Null on a new instance, so "not reported" is the default for all six position values.
        /// </summary>
        private Nullable<Int32> _beginLatitudeMs;
        private Nullable<Int32> _beginLongitudeMs;
        private Nullable<Int32> _beginHeightCm;
        private Nullable<Int32> _endLatitudeMs;
        private Nullable<Int32> _endLongitudeMs;
        private Nullable<Int32> _endHeightCm;
        /// <summary>
        /// Unlike the position and CAN fields, the GPS distance and top speed are not nullable, so
        /// an unreported value reads as 0.0 and cannot be told apart from a real zero.
        /// </summary>
        private Double _kmLengthGPS;
        private double _speedMaxKmH;
        /// <summary>
        /// Defaults to 0, which cannot be told apart from a real driver number of 0.
        /// </summary>
        private Int64 _driverID;
        /// <summary>
        /// Worked case: with begin 1000.5 and end 1012.0, EndCAN_TachoKm - BeginCAN_TachoKm gives
        /// 11.5. If either is null, C# lifted subtraction gives null rather than a number.
        /// </summary>
        private Nullable<Double> _beginCAN_TachoKm;
        private Nullable<Double> _endCAN_TachoKm;
        private Nullable<Double> _beginCAN_FuelConsumptionTotalL;
        private Nullable<Double> _endCAN_FuelConsumptionTotalL;
		#endregion Fields

        #region Properties
        /// <summary>
        /// Each instance has its own lock, and every accessor of every field uses it. Because it is
        /// created when the field is initialised, it exists before any accessor runs. Assigning it
        /// again would let two threads hold different locks.
        /// </summary>
        private object syncObj = new object();
        public virtual Guid ID
        {
            get 
			{
				lock (syncObj) 
				{
                    return _id;
                }
			}
            // Unlike the other setters, this one takes no lock.
            set { _id = value; }
        }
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
        /// <summary>
        /// An enum is read and written in one step anyway. The lock here keeps RideType in line
        /// with how the other properties handle memory visibility between threads.
        /// </summary>
        public virtual RideTypeExternalSystem RideType
        {
            get 
			{
                lock (syncObj)
                {
                    return _rideType;
                }
			}
            set 
			{
				lock (syncObj) 
				{
                    _rideType = value;
                }
			}
        }
        /// <summary>
        /// A DateTime is a 64-bit value, so on 32-bit platforms the lock also keeps a reader from
        /// seeing half of a write.
        /// </summary>
        public virtual DateTime BeginTime
        {
            get 
			{
                lock (syncObj)
                {
                    return _beginTime;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _beginTime = value;
                }
			}
        }
        public virtual DateTime EndTime
        {
            get 
			{
                lock (syncObj)
                {
                    return _endTime;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _endTime = value;
                }
			}
        }
        /// <summary>
        /// BeginPlace and EndPlace never return null; null, whether stored by default or assigned,
        /// becomes an empty string.
        /// </summary>
        public virtual string BeginPlace
        {
            get 
			{
                lock (syncObj)
                {
					// The getter writes the field when it is null, so it stays under the lock like
					// a setter.
					if (_beginPlace == null)
						_beginPlace = string.Empty;
                    return _beginPlace;
                }
			}
            set 
			{
                lock (syncObj)
                {
					// A null value is stored as string.Empty, so BeginPlace = null followed by a
					// read returns "", not null.
					if (value != null)
						_beginPlace = value;
					else
						_beginPlace = string.Empty;
                }
			}
        }
        public virtual string EndPlace
        {
            get 
			{
                lock (syncObj)
                {
					// Same lazy replacement as BeginPlace. Even a plain read writes the field,
					// which is why this getter also runs under the lock.
					if (_endPlace == null)
						_endPlace = string.Empty;
                    return _endPlace;
                }
			}
            set 
			{
                lock (syncObj)
                {
					if (value != null)
						_endPlace = value;
					else
						_endPlace = string.Empty;
                }
			}
        }
        /// <summary>
        /// The begin and end coordinates and heights are nullable so that a missing position stays
        /// distinct from a real zero value.
        /// </summary>
        public virtual Nullable<Int32> BeginLatitudeMs
        {
            get 
			{
                lock (syncObj)
                {
                    return _beginLatitudeMs;
                }
			}
            // Any int or null is accepted without a range check, so a caller must check the values
            // themselves.
            set 
			{
                lock (syncObj)
                {
                    _beginLatitudeMs = value;
                }
			}
        }
        public virtual Nullable<Int32> BeginLongitudeMs
        {
            get 
			{
                lock (syncObj)
                {
                    return _beginLongitudeMs;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _beginLongitudeMs = value;
                }
			}
        }
        public virtual Nullable<Int32> BeginHeightCm
        {
            get 
			{
                lock (syncObj)
                {
                    return _beginHeightCm;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _beginHeightCm = value;
                }
			}
        }
        public virtual Nullable<Int32> EndLatitudeMs
        {
            get 
			{
                lock (syncObj)
                {
                    return _endLatitudeMs;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _endLatitudeMs = value;
                }
			}
        }
        public virtual Nullable<Int32> EndLongitudeMs
        {
            get 
			{
                lock (syncObj)
                {
                    return _endLongitudeMs;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _endLongitudeMs = value;
                }
			}
        }
        public virtual Nullable<Int32> EndHeightCm
        {
            get 
			{
                lock (syncObj)
                {
                    return _endHeightCm;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _endHeightCm = value;
                }
			}
        }
        /// <summary>
        /// Each property is locked on its own, so reading several values in turn can mix two
        /// updates made by another thread.
        /// </summary>
        public virtual double KmLengthGPS
        {
            get 
			{
                lock (syncObj)
                {
                    return _kmLengthGPS;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _kmLengthGPS = value;
                }
			}
        }
        /// <summary>
        /// No rule relates this value to KmLengthGPS or to the times. A negative or zero speed is
        /// stored as given.
        /// </summary>
        public virtual double SpeedMaxKmH
        {
            get 
			{
                lock (syncObj)
                {
                    return _speedMaxKmH;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _speedMaxKmH = value;
                }
			}
        }
        /// <summary>
        /// An Int64 is not guaranteed atomic on 32-bit platforms; the lock keeps its read and write
        /// whole.
        /// </summary>
        public virtual Int64 DriverID
        {
            get 
			{
                lock (syncObj)
                {
                    return _driverID;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _driverID = value;
                }
			}
        }
        /// <summary>
        /// The CAN meter readings are nullable, so a missing begin or end value cannot be told
        /// apart from zero by subtraction; check HasValue first.
        /// </summary>
        public virtual Nullable<Double> BeginCAN_TachoKm
        {
            get 
			{
                lock (syncObj)
                {
                    return _beginCAN_TachoKm;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _beginCAN_TachoKm = value;
                }
			}
        }
        /// <summary>
        /// Either end can be set on its own. A trip whose end reading has not arrived yet keeps
        /// null here while BeginCAN_TachoKm holds a value.
        /// </summary>
        public virtual Nullable<Double> EndCAN_TachoKm
        {
            get 
			{
                lock (syncObj)
                {
                    return _endCAN_TachoKm;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _endCAN_TachoKm = value;
                }
			}
        }
        public virtual Nullable<Double> BeginCAN_FuelConsumptionTotalL
        {
            get 
			{
                lock (syncObj)
                {
                    return _beginCAN_FuelConsumptionTotalL;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _beginCAN_FuelConsumptionTotalL = value;
                }
			}
        }
        /// <summary>
        /// Fuel use for the trip is this value minus BeginCAN_FuelConsumptionTotalL. For example,
        /// 5230.2 - 5218.7 gives 11.5, and the result is null when either reading is missing.
        /// </summary>
        public virtual Nullable<Double> EndCAN_FuelConsumptionTotalL
        {
            get 
			{
                lock (syncObj)
                {
                    return _endCAN_FuelConsumptionTotalL;
                }
			}
            set 
			{
                lock (syncObj)
                {
                    _endCAN_FuelConsumptionTotalL = value;
                }
			}
        }
		#endregion Properties
	}
}
