/*
 * Holds one ride record for a device. It keeps times, places, positions, distances, fuel figures,
 * CAN counters and histograms, and works out duration, speeds and consumption on each read from
 * the stored fields. Every accessor reads or writes its backing field under the syncObj lock from
 * VersionedBusinessObjectBase, so one property access never interleaves with another on the same
 * instance. Computed properties call other locked getters while already holding that lock. This
 * works because C# lock is re-entrant on the same thread, and it keeps a calculation's inputs from
 * changing part-way through. Only the place-name and azimuth setters change their input; every
 * other setter stores the value as given.
 */
using System;

using Newtonsoft.Json;

using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RidesBookRide : VersionedBusinessObjectBase
    {
        /// <summary>
        /// Sets the two enums and both place names to known starting values. Every other field
        /// keeps its type default: times start at DateTime.MinValue, IDs at Guid.Empty or zero, and
        /// nullable readings at null until filled.
        /// </summary>
        public RidesBookRide()
        {
            State = RidesBookRide_ProcessState.NONE;
            RideType = RideType.NORMAL;

            // Assigned through the setters rather than the fields, so the same null and length
            // rules apply, and readers never see a null place name on a fresh instance.
            BeginPlace = string.Empty;
            EndPlace = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so all defaults are in place before the
        /// device ID is stored.
        /// </summary>
        public RidesBookRide(Guid extDeviceID)
            : this()
        {
            DeviceID = extDeviceID;
        }

        #region Mandatory fields

        private Guid _deviceID; 
        public virtual Guid DeviceID 
        {
            get { lock (syncObj) { return _deviceID; } }
            set { lock (syncObj) { _deviceID = value; } }
        }

        private RidesBookRide_ProcessState _state; 
        public virtual RidesBookRide_ProcessState State 
        {
            get { lock (syncObj) { return _state; } }
            set { lock (syncObj) { _state = value; } }
        }

        private RideType _rideType; 
        public virtual RideType RideType 
        {
            get { lock (syncObj) { return _rideType; } }
            set { lock (syncObj) { _rideType = value; } }
        }

        /// <summary>
        /// BeginTime and EndTime feed TimeLength, which in turn drives SpeedAverageKmH and
        /// InMotionTime, so changing either time changes all three on the next read.
        /// </summary>
        private DateTime _beginTime; 
        public virtual DateTime BeginTime 
        {
            get { lock (syncObj) { return _beginTime; } }
            set { lock (syncObj) { _beginTime = value; } }
        }

        private DateTime _endTime; 
        public virtual DateTime EndTime 
        {
            get { lock (syncObj) { return _endTime; } }
            set { lock (syncObj) { _endTime = value; } }
        }

        private string _beginPlace; 
        public virtual string BeginPlace 
        {
            get { lock (syncObj) { return _beginPlace; } }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Values longer than PlaceNameColumnLength are cut to their first
                        // PlaceNameColumnLength characters rather than rejected; with a limit of
                        // 10, "Central Station North" would be stored as "Central St". Null is
                        // stored as an empty string.
                        if (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
                            _beginPlace = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                        else
                            _beginPlace = value;
                    }
                    else
                        _beginPlace = string.Empty;
                }
            }
        }

        private string _endPlace; 
        public virtual string EndPlace 
        {
            get { lock (syncObj) { return _endPlace; } }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Same truncation and null rule as BeginPlace, so both ends share the
                        // PlaceNameColumnLength bound.
                        if (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
                            _endPlace = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                        else
                            _endPlace = value;
                    }
                    else
                        _endPlace = string.Empty;
                }
            }
        }

        /// <summary>
        /// The begin and end position components are nullable, so a missing value stays null
        /// instead of being confused with a real zero.
        /// </summary>
        private Int32? _beginLatitudeMs; 
        public virtual Int32? BeginLatitudeMs 
        {
            get { lock (syncObj) { return _beginLatitudeMs; } }
            set { lock (syncObj) { _beginLatitudeMs = value; } }
        }

        private Int32? _beginLongitudeMs;
        public virtual Int32? BeginLongitudeMs
        {
            get { lock (syncObj) { return _beginLongitudeMs; } }
            set { lock (syncObj) { _beginLongitudeMs = value; } }
        }

        private Int32? _beginHeightCm; 
        public virtual Int32? BeginHeightCm 
        {
            get { lock (syncObj) { return _beginHeightCm; } }
            set { lock (syncObj) { _beginHeightCm = value; } }
        }

        private Int32? _endLatitudeMs; 
        public virtual Int32? EndLatitudeMs 
        {
            get { lock (syncObj) { return _endLatitudeMs; } }
            set { lock (syncObj) { _endLatitudeMs = value; } }
        }

        private Int32? _endLongitudeMs;
        public virtual Int32? EndLongitudeMs
        {
            get { lock (syncObj) { return _endLongitudeMs; } }
            set { lock (syncObj) { _endLongitudeMs = value; } }
        }

        private Int32? _endHeightCm; 
        public virtual Int32? EndHeightCm 
        {
            get { lock (syncObj) { return _endHeightCm; } }
            set { lock (syncObj) { _endHeightCm = value; } }
        }

        /// <summary>
        /// KmLength is the distance input for both SpeedAverageKmH and
        /// FuelConsumptionAverageL100km.
        /// </summary>
        private float _kmLength; 
        public virtual float KmLength 
        {
            get { lock (syncObj) { return _kmLength; } }
            set { lock (syncObj) { _kmLength = value; } }
        }
        
        /// <summary>
        /// Computed on each read as EndTime minus BeginTime. Nothing clamps it, so an EndTime
        /// earlier than BeginTime gives a negative span, and with both times still at their
        /// defaults the result is zero.
        /// </summary>
        public virtual TimeSpan TimeLength
        {
            get
            {
                lock (syncObj)
                {
                    return (EndTime - BeginTime);
                }
            }
        }

        private float _speedMaxKmH; 
        public virtual float SpeedMaxKmH 
        {
            get { lock (syncObj) { return _speedMaxKmH; } }
            set { lock (syncObj) { _speedMaxKmH = value; } }
        }

        public virtual float SpeedAverageKmH
        {
            get
            {
                lock (syncObj)
                {
                    // Both guards keep the division finite: no distance, or a zero or reversed
                    // time range, yields 0 instead of infinity or a negative speed. Example:
                    // KmLength 30 over a 30-minute ride gives TotalHours 0.5, and 30 / 0.5 = 60
                    // km/h. The double quotient is narrowed to float on return.
                    if ((KmLength > 0.0f) && (TimeLength.TotalHours > 0.0f))
                        return (float)(KmLength / TimeLength.TotalHours);
                    else
                        return 0.0f;
                }
            }
        }

        /// <summary>
        /// FuelConsumptionTotalL and KmLength are non-nullable floats, unlike the CAN fuel figures,
        /// so a missing value can only appear as 0, which the average below treats as no result.
        /// </summary>
        private float _fuelConsumptionTotalL; 
        public virtual float FuelConsumptionTotalL 
        {
            get { lock (syncObj) { return _fuelConsumptionTotalL; } }
            set { lock (syncObj) { _fuelConsumptionTotalL = value; } }
        }

        public virtual float FuelConsumptionAverageL100km
        {
            get
            {
                lock (syncObj)
                {
                    // Below 1 km, or with no positive fuel figure, it returns 0, so tiny distances
                    // never produce huge per-100-km figures. Example: 5 L over 50 km gives 5 / (50
                    // / 100) = 10 L/100 km, while 4 L over 0.6 km gives 0.
                    if ((KmLength >= 1.0f) && (FuelConsumptionTotalL > 0.0f))
                        return FuelConsumptionTotalL / (KmLength / 100.0f);
                    else
                        return 0.0f;
                }
            }
        }

        /// <summary>
        /// Two independent driver identifiers are kept; DriverDBID can be null, while DriverID
        /// defaults to 0.
        /// </summary>
        private long _driverID; 
        public virtual long DriverID 
        {
            get { lock (syncObj) { return _driverID; } }
            set { lock (syncObj) { _driverID = value; } }
        }

        private Guid? _driverDBID; 
        public virtual Guid? DriverDBID 
        {
            get { lock (syncObj) { return _driverDBID; } }
            set { lock (syncObj) { _driverDBID = value; } }
        }

        private short _azimuth; 
        public virtual short Azimuth 
        {
            get { lock (syncObj) { return _azimuth; } }
            set
            {
                lock (syncObj)
                {
                    // Accepts 0 through 360 inclusive. Anything outside is replaced with 0 rather
                    // than wrapped, so 370 becomes 0 (not 10) and -5 becomes 0.
                    if ((value >= 0) && (value <= 360))
                        _azimuth = value;
                    else
                        _azimuth = 0;
                }
            }
        }

        #endregion

        #region Not mandatory fields

        /// <summary>
        /// BeginMileageKm and KmLengthByTacho are the stored inputs of EndMileageKm, which has no
        /// setter of its own.
        /// </summary>
        private Double? _beginMileageKm; 
        public virtual Double? BeginMileageKm 
        {
            get { lock (syncObj) { return _beginMileageKm; } }
            set { lock (syncObj) { _beginMileageKm = value; } }
        }

        public virtual Double? EndMileageKm 
        {
            get
            {
                lock (syncObj)
                {
                    // Returns null unless both the starting mileage and the tacho distance are
                    // known; otherwise it returns their sum, e.g. 12000.0 + 85.5 = 12085.5.
                    // Nothing is cached, so the result always tracks the current inputs.
                    if ((this.BeginMileageKm != null) && (this.KmLengthByTacho != null))
                        return (this.BeginMileageKm + this.KmLengthByTacho);
                    else
                        return null;
                }
            }
        }
        
        private Double? _kmLengthByTacho; 
        public virtual Double? KmLengthByTacho 
        {
            get { lock (syncObj) { return _kmLengthByTacho; } }
            set { lock (syncObj) { _kmLengthByTacho = value; } }
        }

        /// <summary>
        /// The CAN tacho and fuel totals are kept as begin/end counter pairs; KmLengthByCAN and
        /// CAN_FuelConsumptionTotalL below are the differences of each pair.
        /// </summary>
        private Double? _beginCAN_TachoKm; 
        public virtual Double? BeginCAN_TachoKm 
        {
            get { lock (syncObj) { return _beginCAN_TachoKm; } }
            set { lock (syncObj) { _beginCAN_TachoKm = value; } }
        }

        private Double? _endCAN_TachoKm; 
        public virtual Double? EndCAN_TachoKm 
        {
            get { lock (syncObj) { return _endCAN_TachoKm; } }
            set { lock (syncObj) { _endCAN_TachoKm = value; } }
        }

        public virtual Double? KmLengthByCAN
        {
            get
            {
                lock (syncObj)
                {
                    // Distance is the difference of the two CAN tacho readings, e.g. 1500.2 -
                    // 1400.2 = 100.0; either reading missing gives null. No sign check is made, so
                    // an end reading below the start gives a negative distance.
                    if ((BeginCAN_TachoKm != null) && (EndCAN_TachoKm != null))
                        return (EndCAN_TachoKm.Value - BeginCAN_TachoKm.Value);
                    else
                        return null;
                }
            }
        }

        private Double? _beginCAN_FuelConsumptionTotalL; 
        public virtual Double? BeginCAN_FuelConsumptionTotalL 
        {
            get { lock (syncObj) { return _beginCAN_FuelConsumptionTotalL; } }
            set { lock (syncObj) { _beginCAN_FuelConsumptionTotalL = value; } }
        }

        private Double? _endCAN_FuelConsumptionTotalL; 
        public virtual Double? EndCAN_FuelConsumptionTotalL 
        {
            get { lock (syncObj) { return _endCAN_FuelConsumptionTotalL; } }
            set { lock (syncObj) { _endCAN_FuelConsumptionTotalL = value; } }
        }

        public virtual Double? CAN_FuelConsumptionTotalL
        {
            get
            {
                lock (syncObj)
                {
                    // Consumed fuel is the end counter minus the start counter, or null when
                    // either counter is missing.
                    if ((BeginCAN_FuelConsumptionTotalL != null) && (EndCAN_FuelConsumptionTotalL != null))
                        return (EndCAN_FuelConsumptionTotalL.Value - BeginCAN_FuelConsumptionTotalL.Value);
                    else
                        return null;
                }
            }
        }

        public virtual Double? CAN_FuelConsumptionAverageL100km
        {
            get
            {
                lock (syncObj)
                {
                    // Three outcomes: null when either CAN distance or CAN fuel is unknown, 0 when
                    // the distance is under 1 km or the fuel is not positive, otherwise litres per
                    // 100 km. Example: 30 L over 100 km gives 30 / (100 / 100) = 30. Unlike
                    // FuelConsumptionAverageL100km, callers can tell missing data (null) from a
                    // figure that could not be computed (0).
                    if ((CAN_FuelConsumptionTotalL != null) && (KmLengthByCAN != null))
                    {
                        if ((KmLengthByCAN.Value >= 1.0d) && (CAN_FuelConsumptionTotalL.Value > 0.0d))
                            return (CAN_FuelConsumptionTotalL.Value / (KmLengthByCAN.Value / 100.0d));
                        else
                            return 0.0d;
                    }
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Stored only; no computed property in this class uses the tank levels.
        /// </summary>
        private Int16? _beginCAN_FuelTankLevel; 
        public virtual Int16? BeginCAN_FuelTankLevel 
        {
            get { lock (syncObj) { return _beginCAN_FuelTankLevel; } }
            set { lock (syncObj) { _beginCAN_FuelTankLevel = value; } }
        }

        private Int16? _endCAN_FuelTankLevel; 
        public virtual Int16? EndCAN_FuelTankLevel 
        {
            get { lock (syncObj) { return _endCAN_FuelTankLevel; } }
            set { lock (syncObj) { _endCAN_FuelTankLevel = value; } }
        }

        private TimeSpan _standingTime; 
        public virtual TimeSpan StandingTime 
        {
            get { lock (syncObj) { return _standingTime; } }
            set { lock (syncObj) { _standingTime = value; } }
        }

        public virtual TimeSpan InMotionTime
        {
            get
            {
                lock (syncObj)
                {
                    // Subtracts the stored standing time from the computed ride duration; a 2-hour
                    // ride with 30 minutes standing gives 1.5 hours. A StandingTime longer than
                    // TimeLength gives a negative span, since nothing clamps it.
                    return (TimeLength - StandingTime);
                }
            }
        }

        private RidesBookRideReason _reason; 
        public virtual RidesBookRideReason Reason 
        {
            get { lock (syncObj) { return _reason; } }
            set { lock (syncObj) { _reason = value; } }
        }
        
        #endregion

        #region Information about vehicle status and devices operation

        /// <summary>
        /// Each CAN reading from here through CAN_SpeedLimitExceedTotalTime is stored as given; the
        /// nullable ones use null for a value that was not supplied.
        /// </summary>
        private Int32? _can_WeightKg; 
        public virtual Int32? CAN_WeightKg 
        {
            get { lock (syncObj) { return _can_WeightKg; } }
            set { lock (syncObj) { _can_WeightKg = value; } }
        }

        private Int16? _can_AverageRPMwithLoad; 
        public virtual Int16? CAN_AverageRPMwithLoad 
        {
            get { lock (syncObj) { return _can_AverageRPMwithLoad; } }
            set { lock (syncObj) { _can_AverageRPMwithLoad = value; } }
        }

        private TimeSpan? _can_EngineCounterTime; 
        public virtual TimeSpan? CAN_EngineCounterTime 
        {
            get { lock (syncObj) { return _can_EngineCounterTime; } }
            set { lock (syncObj) { _can_EngineCounterTime = value; } }
        }

        private TimeSpan? _can_ParkingBrakeTotalTime; 
        public virtual TimeSpan? CAN_ParkingBrakeTotalTime 
        {
            get { lock (syncObj) { return _can_ParkingBrakeTotalTime; } }
            set { lock (syncObj) { _can_ParkingBrakeTotalTime = value; } }
        }

        private TimeSpan? _can_IdleTotalTime; 
        public virtual TimeSpan? CAN_IdleTotalTime 
        {
            get { lock (syncObj) { return _can_IdleTotalTime; } }
            set { lock (syncObj) { _can_IdleTotalTime = value; } }
        }

        private TimeSpan? _can_CruiseControlTotalTime; 
        public virtual TimeSpan? CAN_CruiseControlTotalTime 
        {
            get { lock (syncObj) { return _can_CruiseControlTotalTime; } }
            set { lock (syncObj) { _can_CruiseControlTotalTime = value; } }
        }

        private Double? _can_MovingSpeedAverageKmH; 
        public virtual Double? CAN_MovingSpeedAverageKmH 
        {
            get { lock (syncObj) { return _can_MovingSpeedAverageKmH; } }
            set { lock (syncObj) { _can_MovingSpeedAverageKmH = value; } }
        }

        private TimeSpan? _can_BrakingTotalTime; 
        public virtual TimeSpan? CAN_BrakingTotalTime 
        {
            get { lock (syncObj) { return _can_BrakingTotalTime; } }
            set { lock (syncObj) { _can_BrakingTotalTime = value; } }
        }

        private TimeSpan? _can_FreeDriveTotalTime; 
        public virtual TimeSpan? CAN_FreeDriveTotalTime 
        {
            get { lock (syncObj) { return _can_FreeDriveTotalTime; } }
            set { lock (syncObj) { _can_FreeDriveTotalTime = value; } }
        }

        private TimeSpan? _can_RetarderTotalTime;
        public virtual TimeSpan? CAN_RetarderTotalTime
        {
            get { lock (syncObj) { return _can_RetarderTotalTime; } }
            set { lock (syncObj) { _can_RetarderTotalTime = value; } }
        }

        private Int32? _can_BrakePedalDepressCount; 
        public virtual Int32? CAN_BrakePedalDepressCount 
        {
            get { lock (syncObj) { return _can_BrakePedalDepressCount; } }
            set { lock (syncObj) { _can_BrakePedalDepressCount = value; } }
        }

        /// <summary>
        /// A plain bool that defaults to false, unlike the nullable CAN values around it, so it
        /// cannot express an unknown state.
        /// </summary>
        private bool _can_SpeedLimitExceedTotalTimeInProgress; 
        public virtual bool CAN_SpeedLimitExceedTotalTimeInProgress 
        {
            get { lock (syncObj) { return _can_SpeedLimitExceedTotalTimeInProgress; } }
            set { lock (syncObj) { _can_SpeedLimitExceedTotalTimeInProgress = value; } }
        }

        private TimeSpan? _can_SpeedLimitExceedTotalTime; 
        public virtual TimeSpan? CAN_SpeedLimitExceedTotalTime 
        {
            get { lock (syncObj) { return _can_SpeedLimitExceedTotalTime; } }
            set { lock (syncObj) { _can_SpeedLimitExceedTotalTime = value; } }
        }

        #endregion

        /// <summary>
        /// The lock covers reading and assigning these histogram properties; it does not extend to
        /// anything a caller later does with the returned HistogramData.
        /// </summary>
        private HistogramData _can_HIST_Speed; 
        public virtual HistogramData CAN_HIST_Speed 
        {
            get { lock (syncObj) { return _can_HIST_Speed; } }
            set { lock (syncObj) { _can_HIST_Speed = value; } }
        }

        private HistogramData _can_HIST_AcceleratorPedal; 
        public virtual HistogramData CAN_HIST_AcceleratorPedal 
        {
            get { lock (syncObj) { return _can_HIST_AcceleratorPedal; } }
            set { lock (syncObj) { _can_HIST_AcceleratorPedal = value; } }
        }

        private HistogramData _can_HIST_BrakePedal; 
        public virtual HistogramData CAN_HIST_BrakePedal 
        {
            get { lock (syncObj) { return _can_HIST_BrakePedal; } }
            set { lock (syncObj) { _can_HIST_BrakePedal = value; } }
        }

        private HistogramData _can_HIST_RPMwithLoad; 
        public virtual HistogramData CAN_HIST_RPMwithLoad 
        {
            get { lock (syncObj) { return _can_HIST_RPMwithLoad; } }
            set { lock (syncObj) { _can_HIST_RPMwithLoad = value; } }
        }

        private HistogramData _can_HIST_DecelerationMS_2;
        public virtual HistogramData CAN_HIST_DecelerationMS_2
        {
            get { lock (syncObj) { return _can_HIST_DecelerationMS_2; } }
            set { lock (syncObj) { _can_HIST_DecelerationMS_2 = value; } }
        }

        /// <summary>
        /// StartsCount and SuperelevationM are nullable and stored as given; no computed property
        /// here reads them.
        /// </summary>
        private Int32? _startsCount;
        public virtual Int32? StartsCount
        {
            get { lock (syncObj) { return _startsCount; } }
            set { lock (syncObj) { _startsCount = value; } }
        }

        private Int32? _superelevationM;
        public virtual Int32? SuperelevationM
        {
            get { lock (syncObj) { return _superelevationM; } }
            set { lock (syncObj) { _superelevationM = value; } }
        }

        /// <summary>
        /// Stored rather than computed: nothing in this class derives it from BeginTime or EndTime,
        /// and it stays TimeSpan.Zero until set.
        /// </summary>
        private TimeSpan _timeToNextRide;
        public virtual TimeSpan TimeToNextRide
        {
            get { lock (syncObj) { return _timeToNextRide; } }
            set { lock (syncObj) { _timeToNextRide = value; } }
        }
    }
}
