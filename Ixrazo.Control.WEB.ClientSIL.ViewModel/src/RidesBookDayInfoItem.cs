/*
 * Builds a view-model snapshot of one day's ride-book figures from a RidesBookDay, for binding to
 * the UI. The main constructor copies each GPS-based and CAN-based value through the property
 * setters. It converts the raw CAN tank levels to litres according to the tank-level units passed
 * in. Every settable property stores a backing field and calls CallPropertyChanged only when the
 * value really changes. Each setter also names the read-only properties derived from it, such as
 * miles, imperial gallons, miles per gallon and per-hour rates. Those derived values are computed
 * fresh on every read and never stored.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    /// <summary>
    /// Holds two parallel sets of figures: plain floats for the GPS-derived values and nullable
    /// values for the CAN-derived ones. A missing CAN reading therefore stays null, and every
    /// derived CAN property yields null instead of a number. Derived properties carry no state, so
    /// a binding sees a new value only if the setter of its source raises the derived property's
    /// name as well.
    /// </summary>
    public class RidesBookDayInfoItem : NotifyPropertyChangedBase {
        #region Constructors

        /// <summary>
        /// Leaves every backing field at its default: zero distances and times, empty Guids, and
        /// null CAN values. BeginPlace and EndPlace still read as empty strings because their
        /// getters replace null.
        /// </summary>
        public RidesBookDayInfoItem(Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extUIDispatcher)
            : base(extUIDispatcher) {
            // The check runs after the base constructor, so the dispatcher has already been handed
            // to the base class when the exception is thrown. Outside a detected MSTest run, no
            // usable instance ever comes out of this overload.
            if (!MSTestDetector.IsRunningUnderMSTest) {
                throw new InvalidOperationException("Can`t use this constructor in production environment");
            }
        }

        /// <summary>
        /// extDay must not be null, because its members are read straight away.
        /// extCanFuelTankLevelUnits chooses how the raw tank levels become litres.
        /// extFuelTankVolumeML is only used by the FMS and PERCENT conversions.
        /// </summary>
        public RidesBookDayInfoItem(Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extUIDispatcher, RidesBookDay extDay, CAN_FuelTankLevelUnits? extCanFuelTankLevelUnits, int extFuelTankVolumeML)
            : base(extUIDispatcher) {
            // Assignments go through the public setters, not the fields, so each value that
            // differs from the field default triggers CallPropertyChanged during construction. A
            // value equal to the default, such as a zero distance, raises nothing.
            BeginPlace = extDay.BeginPlace;
            BeginTime = extDay.BeginTime;
            // DayID and DeviceID have private setters with no notification, so they are fixed once
            // the constructor finishes.
            DayID = extDay.ID;
            EndPlace = extDay.EndPlace;
            EndTime = extDay.EndTime;
            FuelConsumptionAverageL100km = extDay.FuelConsumptionAverageL100km;
            FuelConsumptionAverageL100km_BUSINESS = extDay.FuelConsumptionAverageL100km_BUSINESS;
            FuelConsumptionAverageL100km_PRIVATE = extDay.FuelConsumptionAverageL100km_PRIVATE;
            FuelConsumptionTotalL = extDay.FuelConsumptionTotalL;
            FuelConsumptionTotalL_BUSINESS = extDay.FuelConsumptionTotalL_BUSINESS;
            FuelConsumptionTotalL_PRIVATE = extDay.FuelConsumptionTotalL_PRIVATE;
            KmLength = extDay.KmLength;
            KmLengthBusiness = extDay.KmLengthBusiness;
            KmLengthPrivate = extDay.KmLengthPrivate;
            SpeedAverageKmH = extDay.SpeedAverageKmH;
            SpeedMaxKmH = extDay.SpeedMaxKmH;
            TimeLength = extDay.TimeLength;
            // The source uses upper-case BUSINESS and PRIVATE suffixes here, while this class
            // names the properties TimeLengthBusiness and TimeLengthPrivate.
            TimeLengthBusiness = extDay.TimeLengthBUSINESS;
            TimeLengthPrivate = extDay.TimeLengthPRIVATE;
            DeviceID = extDay.DeviceID;

            // The CAN values are copied as nullable values, so a day without CAN data keeps null
            // in all of these. Its CAN-derived gallons, miles and MpG properties then also return
            // null.
            CAN_FuelConsumptionAverageL100km = extDay.CAN_FuelConsumptionAverageL100km;
            CAN_FuelConsumptionAverageL100km_BUSINESS = extDay.CAN_FuelConsumptionAverageL100km_BUSINESS;
            CAN_FuelConsumptionAverageL100km_PRIVATE = extDay.CAN_FuelConsumptionAverageL100km_PRIVATE;
            CAN_FuelConsumptionTotalL = extDay.CAN_FuelConsumptionTotalL;
            CAN_FuelConsumptionTotalL_BUSINESS = extDay.CAN_FuelConsumptionTotalL_BUSINESS;
            CAN_FuelConsumptionTotalL_PRIVATE = extDay.CAN_FuelConsumptionTotalL_PRIVATE;
            // The source's CAN_KmLength family is exposed here under the names KmLengthByCAN,
            // KmLengthByCAN_BUSINESS and KmLengthByCAN_PRIVATE.
            KmLengthByCAN = extDay.CAN_KmLength;
            KmLengthByCAN_BUSINESS = extDay.CAN_KmLength_BUSINESS;
            KmLengthByCAN_PRIVATE = extDay.CAN_KmLength_PRIVATE;
            BeginCAN_TachoKm = extDay.BeginCAN_TachoKm;
            EndCAN_TachoKm = extDay.EndCAN_TachoKm;
            BeginCAN_FuelConsumptionTotalL = extDay.BeginCAN_FuelConsumptionTotalL;
            EndCAN_FuelConsumptionTotalL = extDay.EndCAN_FuelConsumptionTotalL;

            // The begin and end tank levels are converted independently. A null raw reading on
            // either side gives a null litre value for that side only, and a null or unmatched
            // unit sets both sides to null.
            if (extCanFuelTankLevelUnits != null)
                switch (extCanFuelTankLevelUnits.Value) {
                    // The raw level is cast to byte and converted together with the tank volume in
                    // millilitres. Both begin and end use the same volume, so their difference
                    // reflects only the change in the raw readings.
                    case CAN_FuelTankLevelUnits.CAN_FMS_0_4_PERCENT:
                        if (extDay.BeginCAN_FuelTankLevel != null) BeginCAN_FuelTankLevelL = Conversion.CAN_FMS_0_4_PERCENT_FuelTankLevelToL((byte)extDay.BeginCAN_FuelTankLevel,
                                                        extFuelTankVolumeML);
                        else
                            BeginCAN_FuelTankLevelL = null;
                        if (extDay.EndCAN_FuelTankLevel != null) EndCAN_FuelTankLevelL = Conversion.CAN_FMS_0_4_PERCENT_FuelTankLevelToL((byte)extDay.EndCAN_FuelTankLevel, extFuelTankVolumeML);
                        else
                            EndCAN_FuelTankLevelL = null;
                        break;
                    // This conversion receives only the byte level, not extFuelTankVolumeML, so
                    // the configured tank volume has no effect for this unit.
                    case CAN_FuelTankLevelUnits.CAN_VW_FuelTankLevelToL:
                        if (extDay.BeginCAN_FuelTankLevel != null) BeginCAN_FuelTankLevelL = Conversion.CAN_VW_FuelTankLevelToL((byte)extDay.BeginCAN_FuelTankLevel);
                        else
                            BeginCAN_FuelTankLevelL = null;
                        if (extDay.EndCAN_FuelTankLevel != null) EndCAN_FuelTankLevelL = Conversion.CAN_VW_FuelTankLevelToL((byte)extDay.EndCAN_FuelTankLevel);
                        else
                            EndCAN_FuelTankLevelL = null;
                        break;
                    // This unit follows the same pattern as the FMS case: the byte-cast level plus
                    // the tank volume in millilitres, through a separate conversion method.
                    case CAN_FuelTankLevelUnits.PERCENT:
                        if (extDay.BeginCAN_FuelTankLevel != null) BeginCAN_FuelTankLevelL = Conversion.CAN_PERCENT_FuelTankLevelToL((byte)extDay.BeginCAN_FuelTankLevel, extFuelTankVolumeML);
                        else
                            BeginCAN_FuelTankLevelL = null;
                        if (extDay.EndCAN_FuelTankLevel != null) EndCAN_FuelTankLevelL = Conversion.CAN_PERCENT_FuelTankLevelToL((byte)extDay.EndCAN_FuelTankLevel, extFuelTankVolumeML);
                        else
                            EndCAN_FuelTankLevelL = null;
                        break;
                    // The level is taken to be litres already and assigned without a byte cast or
                    // any conversion, so a fractional value is kept as is.
                    case CAN_FuelTankLevelUnits.L:
                        if (extDay.BeginCAN_FuelTankLevel != null) BeginCAN_FuelTankLevelL = extDay.BeginCAN_FuelTankLevel;
                        else
                            BeginCAN_FuelTankLevelL = null;
                        if (extDay.EndCAN_FuelTankLevel != null) EndCAN_FuelTankLevelL = extDay.EndCAN_FuelTankLevel;
                        else
                            EndCAN_FuelTankLevelL = null;
                        break;
                    // Any enum value without a case, including one added later, leaves both tank
                    // levels null rather than guessing a conversion.
                    default:
                        BeginCAN_FuelTankLevelL = null;
                        EndCAN_FuelTankLevelL = null;
                        break;
                }
            else {
                // Without a unit there is no way to interpret the raw readings, so both litre
                // values are set to null even if extDay carries tank data.
                BeginCAN_FuelTankLevelL = null;
                EndCAN_FuelTankLevelL = null;
            }
            // These two copies run after the tank-level block but do not depend on it.
            StandingTime = extDay.StandingTime;
            InMotionTime = extDay.InMotionTime;
        }

        #endregion

        /// <summary>
        /// The backing fields start at CLR defaults until a constructor assigns them, and the
        /// setters only write them after an inequality check.
        /// </summary>
        private DateTime _beginTime;
        private string _beginPlace;
        private DateTime _endTime;
        private string _endPlace;
        private float _kmLength;
        private float _kmLengthBusiness;
        private float _kmLengthPrivate;
        private TimeSpan _timeLength;
        private TimeSpan _timeLengthBusiness;
        private TimeSpan _timeLengthPrivate;
        private float _speedAverageKmH;
        private float _speedMaxKmH;
        private float _fuelConsumptionTotalL;
        private float _fuelConsumptionTotalL_BUSINESS;
        private float _fuelConsumptionTotalL_PRIVATE;
        private float _fuelConsumptionAverageL100km;
        private float _fuelConsumptionAverageL100km_BUSINESS;
        private float _fuelConsumptionAverageL100km_PRIVATE;
        /// <summary>
        /// Only the private setters of DayID and DeviceID write these two fields.
        /// </summary>
        private Guid _dayID;
        private Guid _deviceID;
        /// <summary>
        /// These nullable fields distinguish "no CAN reading" (null) from a reading of zero. The
        /// derived CAN properties rely on that difference for their null checks.
        /// </summary>
        private float? _can_FuelConsumptionAverageL100km;
        private float? _can_FuelConsumptionAverageL100km_BUSINESS;
        private float? _can_FuelConsumptionAverageL100km_PRIVATE;
        private float? _can_FuelConsumptionTotalL;
        private float? _can_FuelConsumptionTotalL_BUSINESS;
        private float? _can_FuelConsumptionTotalL_PRIVATE;
        private float? _kmLengthByCAN;
        private float? _kmLengthByCAN_BUSINESS;
        private float? _kmLengthByCAN_PRIVATE;
        private float? _beginCAN_FuelTankLevelL;
        private float? _endCAN_FuelTankLevelL;
        /// <summary>
        /// The odometer and cumulative fuel-counter values use double? rather than float?. Their
        /// derived mile and gallon values are also double? and are passed to the conversions
        /// without a float cast.
        /// </summary>
        private double? _beginCAN_TachoKm;
        private double? _endCAN_TachoKm;
        private double? _beginCAN_FuelConsumptionTotalL;
        private double? _endCAN_FuelConsumptionTotalL;
        private TimeSpan _standingTime;
        private TimeSpan _inMotionTime;

        /// <summary>
        /// Identifies the source day. There is no change notification, because the setter is
        /// private and only used by the constructor.
        /// </summary>
        public virtual Guid DayID {
            get {
                return _dayID;
            }
            private set {
                _dayID = value;
            }
        }

        public virtual Guid DeviceID {
            get {
                return _deviceID;
            }
            private set {
                _deviceID = value;
            }
        }

        /// <summary>
        /// This is the setter pattern used throughout: compare against the field, and only on a
        /// difference store it and name the property. Re-assigning an equal value raises nothing.
        /// </summary>
        public virtual DateTime BeginTime {
            get {
                return _beginTime;
            }
            set {
                if (value != _beginTime) {
                    _beginTime = value;
                    CallPropertyChanged("BeginTime");
                }
            }
        }

        /// <summary>
        /// The getter replaces a null field with string.Empty, so readers never receive null. The
        /// setter still accepts null, and it notifies when going from "" to null, although the next
        /// read returns "" again.
        /// </summary>
        public virtual string BeginPlace {
            get {
                if (_beginPlace == null) _beginPlace = string.Empty;
                return _beginPlace;
            }
            set {
                if (value != _beginPlace) {
                    _beginPlace = value;
                    CallPropertyChanged("BeginPlace");
                }
            }
        }

        /// <summary>
        /// Like BeginTime, this end time is a plain value with no derived properties depending on
        /// it.
        /// </summary>
        public virtual DateTime EndTime {
            get {
                return _endTime;
            }
            set {
                if (value != _endTime) {
                    _endTime = value;
                    CallPropertyChanged("EndTime");
                }
            }
        }

        /// <summary>
        /// Like BeginPlace, this getter turns a stored null into string.Empty on first read.
        /// </summary>
        public virtual string EndPlace {
            get {
                if (_endPlace == null) _endPlace = string.Empty;
                return _endPlace;
            }
            set {
                if (value != _endPlace) {
                    _endPlace = value;
                    CallPropertyChanged("EndPlace");
                }
            }
        }

        /// <summary>
        /// MileLength has no field of its own, so this setter also raises "MileLength". Without
        /// that, a binding to miles would show a stale value after the kilometres change.
        /// </summary>
        public virtual float KmLength {
            get {
                return _kmLength;
            }
            set {
                if (value != _kmLength) {
                    _kmLength = value;
                    CallPropertyChanged("KmLength");
                    CallPropertyChanged("MileLength");
                }
            }
        }

        /// <summary>
        /// The value is recomputed on every read from KmLength through
        /// Conversion.KmToImperialMiles, with the result cast down to float.
        /// </summary>
        public virtual float MileLength {
            get {
                return (float)Conversion.KmToImperialMiles(KmLength);
            }
        }

        /// <summary>
        /// The business and private distances follow the KmLength pattern, each raising its own
        /// miles counterpart.
        /// </summary>
        public virtual float KmLengthBusiness {
            get {
                return _kmLengthBusiness;
            }
            set {
                if (value != _kmLengthBusiness) {
                    _kmLengthBusiness = value;
                    CallPropertyChanged("KmLengthBusiness");
                    CallPropertyChanged("MileLengthBusiness");
                }
            }
        }

        public virtual float MileLengthBusiness {
            get {
                return (float)Conversion.KmToImperialMiles(KmLengthBusiness);
            }
        }

        public virtual float KmLengthPrivate {
            get {
                return _kmLengthPrivate;
            }
            set {
                if (value != _kmLengthPrivate) {
                    _kmLengthPrivate = value;
                    CallPropertyChanged("KmLengthPrivate");
                    CallPropertyChanged("MileLengthPrivate");
                }
            }
        }

        public virtual float MileLengthPrivate {
            get {
                return (float)Conversion.KmToImperialMiles(KmLengthPrivate);
            }
        }

        /// <summary>
        /// Both the GPS and CAN per-hour fuel rates divide by TimeLength, so all four of them are
        /// raised here. The total-fuel setters raise the same rates for the other operand.
        /// </summary>
        public virtual TimeSpan TimeLength {
            get {
                return _timeLength;
            }
            set {
                if (value != _timeLength) {
                    _timeLength = value;
                    CallPropertyChanged("TimeLength");
                    CallPropertyChanged("FuelConsumptionAverageLH");
                    CallPropertyChanged("FuelConsumptionAverageGalH");

                    CallPropertyChanged("CAN_FuelConsumptionAverageLH");
                    CallPropertyChanged("CAN_FuelConsumptionAverageGalH");
                }
            }
        }

        /// <summary>
        /// No derived property reads the business or private durations, so these setters raise only
        /// their own names. The per-hour rates use TimeLength alone.
        /// </summary>
        public virtual TimeSpan TimeLengthBusiness {
            get {
                return _timeLengthBusiness;
            }
            set {
                if (value != _timeLengthBusiness) {
                    _timeLengthBusiness = value;
                    CallPropertyChanged("TimeLengthBusiness");
                }
            }
        }

        public virtual TimeSpan TimeLengthPrivate {
            get {
                return _timeLengthPrivate;
            }
            set {
                if (value != _timeLengthPrivate) {
                    _timeLengthPrivate = value;
                    CallPropertyChanged("TimeLengthPrivate");
                }
            }
        }

        /// <summary>
        /// The mph counterparts are computed on read through Conversion.SpeedKmHToMpH, so each km/h
        /// setter raises its mph name as well.
        /// </summary>
        public virtual float SpeedAverageKmH {
            get {
                return _speedAverageKmH;
            }
            set {
                if (value != _speedAverageKmH) {
                    _speedAverageKmH = value;
                    CallPropertyChanged("SpeedAverageKmH");
                    CallPropertyChanged("SpeedAverageMph");
                }
            }
        }

        public virtual float SpeedAverageMph {
            get {
                return (float)Conversion.SpeedKmHToMpH(SpeedAverageKmH);
            }
        }

        public virtual float SpeedMaxKmH {
            get {
                return _speedMaxKmH;
            }
            set {
                if (value != _speedMaxKmH) {
                    _speedMaxKmH = value;
                    CallPropertyChanged("SpeedMaxKmH");
                    CallPropertyChanged("SpeedMaxMph");
                }
            }
        }

        public virtual float SpeedMaxMph {
            get {
                return (float)Conversion.SpeedKmHToMpH(SpeedMaxKmH);
            }
        }

        /// <summary>
        /// Besides the gallon total, both per-hour rates depend on this value.
        /// FuelConsumptionAverageGalH reads it through FuelConsumptionTotalGal.
        /// </summary>
        public virtual float FuelConsumptionTotalL {
            get {
                return _fuelConsumptionTotalL;
            }
            set {
                if (value != _fuelConsumptionTotalL) {
                    _fuelConsumptionTotalL = value;
                    CallPropertyChanged("FuelConsumptionTotalL");
                    CallPropertyChanged("FuelConsumptionTotalGal");
                    CallPropertyChanged("FuelConsumptionAverageLH");
                    CallPropertyChanged("FuelConsumptionAverageGalH");
                }
            }
        }

        /// <summary>
        /// The value is computed on read by converting FuelConsumptionTotalL with
        /// Conversion.LitresToImperialGallons, then casting to float.
        /// </summary>
        public virtual float FuelConsumptionTotalGal {
            get {
                return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL);
            }
        }

        /// <summary>
        /// The business and private fuel totals only have gallon counterparts. No per-hour rate is
        /// derived from them.
        /// </summary>
        public virtual float FuelConsumptionTotalL_BUSINESS {
            get {
                return _fuelConsumptionTotalL_BUSINESS;
            }
            set {
                if (value != _fuelConsumptionTotalL_BUSINESS) {
                    _fuelConsumptionTotalL_BUSINESS = value;
                    CallPropertyChanged("FuelConsumptionTotalL_BUSINESS");
                    CallPropertyChanged("FuelConsumptionTotalGal_BUSINESS");
                }
            }
        }

        public virtual float FuelConsumptionTotalGal_BUSINESS {
            get {
                return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL_BUSINESS);
            }
        }

        public virtual float FuelConsumptionTotalL_PRIVATE {
            get {
                return _fuelConsumptionTotalL_PRIVATE;
            }
            set {
                if (value != _fuelConsumptionTotalL_PRIVATE) {
                    _fuelConsumptionTotalL_PRIVATE = value;
                    CallPropertyChanged("FuelConsumptionTotalL_PRIVATE");
                    CallPropertyChanged("FuelConsumptionTotalGal_PRIVATE");
                }
            }
        }

        public virtual float FuelConsumptionTotalGal_PRIVATE {
            get {
                return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL_PRIVATE);
            }
        }

        /// <summary>
        /// The stored average is independent of KmLength and FuelConsumptionTotalL. Changing the
        /// distance or the total does not recompute or notify it; only this setter refreshes the
        /// MpG value.
        /// </summary>
        public virtual float FuelConsumptionAverageL100km {
            get {
                return _fuelConsumptionAverageL100km;
            }
            set {
                if (value != _fuelConsumptionAverageL100km) {
                    _fuelConsumptionAverageL100km = value;
                    CallPropertyChanged("FuelConsumptionAverageL100km");
                    CallPropertyChanged("FuelConsumptionAverageMpG");
                }
            }
        }

        /// <summary>
        /// The total fuel is divided by the fractional hours of TimeLength. For example, 12 L over
        /// 1 h 30 min gives TotalHours 1.5 and a result of 8 L/h. A zero or negative duration
        /// returns 0 instead of dividing.
        /// </summary>
        public virtual float FuelConsumptionAverageLH {
            get {
                if (TimeLength.TotalHours > 0) return (float)(FuelConsumptionTotalL / TimeLength.TotalHours);
                return 0;
            }
        }

        /// <summary>
        /// This is the same division using the gallon total, so it equals FuelConsumptionAverageLH
        /// run through the litre-to-gallon conversion. A non-positive duration also gives 0 here.
        /// </summary>
        public virtual float FuelConsumptionAverageGalH {
            get {
                if (TimeLength.TotalHours > 0) return (float)(FuelConsumptionTotalGal / TimeLength.TotalHours);
                return 0;
            }
        }

        /// <summary>
        /// The consumption figure is passed through Conversion.ConsumptionL100kmToImperialMpG on
        /// every read, with no guard, so a zero L/100km value goes straight to the conversion.
        /// </summary>
        public virtual float FuelConsumptionAverageMpG {
            get {
                return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km);
            }
        }

        /// <summary>
        /// The business and private averages follow the same pattern as
        /// FuelConsumptionAverageL100km, each refreshing its own MpG counterpart.
        /// </summary>
        public virtual float FuelConsumptionAverageL100km_BUSINESS {
            get {
                return _fuelConsumptionAverageL100km_BUSINESS;
            }
            set {
                if (value != _fuelConsumptionAverageL100km_BUSINESS) {
                    _fuelConsumptionAverageL100km_BUSINESS = value;
                    CallPropertyChanged("FuelConsumptionAverageL100km_BUSINESS");
                    CallPropertyChanged("FuelConsumptionAverageMpG_BUSINESS");
                }
            }
        }

        public virtual float FuelConsumptionAverageMpG_BUSINESS {
            get {
                return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km_BUSINESS);
            }
        }

        public virtual float FuelConsumptionAverageL100km_PRIVATE {
            get {
                return _fuelConsumptionAverageL100km_PRIVATE;
            }
            set {
                if (value != _fuelConsumptionAverageL100km_PRIVATE) {
                    _fuelConsumptionAverageL100km_PRIVATE = value;
                    CallPropertyChanged("FuelConsumptionAverageL100km_PRIVATE");
                    CallPropertyChanged("FuelConsumptionAverageMpG_PRIVATE");
                }
            }
        }

        public virtual float FuelConsumptionAverageMpG_PRIVATE {
            get {
                return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km_PRIVATE);
            }
        }

        /// <summary>
        /// A null-to-null assignment counts as equal under the lifted != operator and raises
        /// nothing, while null to a number, or a number to null, does notify.
        /// </summary>
        public virtual float? CAN_FuelConsumptionAverageL100km {
            get {
                return _can_FuelConsumptionAverageL100km;
            }
            set {
                if (value != _can_FuelConsumptionAverageL100km) {
                    _can_FuelConsumptionAverageL100km = value;
                    CallPropertyChanged("CAN_FuelConsumptionAverageL100km");
                    CallPropertyChanged("CAN_FuelConsumptionAverageMpG");
                }
            }
        }

        /// <summary>
        /// Unlike the GPS MpG properties, null is returned when there is no CAN average. The
        /// conversion only ever receives a real value, unwrapped by the cast.
        /// </summary>
        public virtual float? CAN_FuelConsumptionAverageMpG {
            get {
                if (CAN_FuelConsumptionAverageL100km != null) return (float)Conversion.ConsumptionL100kmToImperialMpG((float)CAN_FuelConsumptionAverageL100km);
                return null;
            }
        }

        public virtual float? CAN_FuelConsumptionAverageL100km_BUSINESS {
            get {
                return _can_FuelConsumptionAverageL100km_BUSINESS;
            }
            set {
                if (value != _can_FuelConsumptionAverageL100km_BUSINESS) {
                    _can_FuelConsumptionAverageL100km_BUSINESS = value;
                    CallPropertyChanged("CAN_FuelConsumptionAverageL100km_BUSINESS");
                    CallPropertyChanged("CAN_FuelConsumptionAverageMpG_BUSINESS");
                }
            }
        }

        public virtual float? CAN_FuelConsumptionAverageMpG_BUSINESS {
            get {
                if (CAN_FuelConsumptionAverageL100km_BUSINESS != null) return (float)Conversion.ConsumptionL100kmToImperialMpG((float)CAN_FuelConsumptionAverageL100km_BUSINESS);
                return null;
            }
        }

        public virtual float? CAN_FuelConsumptionAverageL100km_PRIVATE {
            get {
                return _can_FuelConsumptionAverageL100km_PRIVATE;
            }
            set {
                if (value != _can_FuelConsumptionAverageL100km_PRIVATE) {
                    _can_FuelConsumptionAverageL100km_PRIVATE = value;
                    CallPropertyChanged("CAN_FuelConsumptionAverageL100km_PRIVATE");
                    CallPropertyChanged("CAN_FuelConsumptionAverageMpG_PRIVATE");
                }
            }
        }

        public virtual float? CAN_FuelConsumptionAverageMpG_PRIVATE {
            get {
                if (CAN_FuelConsumptionAverageL100km_PRIVATE != null) return (float)Conversion.ConsumptionL100kmToImperialMpG((float)CAN_FuelConsumptionAverageL100km_PRIVATE);
                return null;
            }
        }

        /// <summary>
        /// The second if has no else, so the final return 0 covers both a non-positive duration and
        /// a missing CAN total. This property is never null, even though its source is nullable.
        /// </summary>
        public virtual float CAN_FuelConsumptionAverageLH {
            get {
                if (TimeLength.TotalHours > 0)
                    if (CAN_FuelConsumptionTotalL != null) return (float)(CAN_FuelConsumptionTotalL.Value / TimeLength.TotalHours);
                return 0;
            }
        }

        /// <summary>
        /// This rate mirrors CAN_FuelConsumptionAverageLH but uses CAN_FuelConsumptionTotalGal. It
        /// also falls back to 0 when the duration is non-positive or the CAN total is null.
        /// </summary>
        public virtual float CAN_FuelConsumptionAverageGalH {
            get {
                if (TimeLength.TotalHours > 0)
                    if (CAN_FuelConsumptionTotalGal != null) return (float)(CAN_FuelConsumptionTotalGal.Value / TimeLength.TotalHours);
                return 0;
            }
        }

        /// <summary>
        /// This setter raises the gallon total and both CAN per-hour rates. TimeLength covers the
        /// other operand of those rates.
        /// </summary>
        public virtual float? CAN_FuelConsumptionTotalL {
            get {
                return _can_FuelConsumptionTotalL;
            }
            set {
                if (value != _can_FuelConsumptionTotalL) {
                    _can_FuelConsumptionTotalL = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal");
                    CallPropertyChanged("CAN_FuelConsumptionAverageLH");
                    CallPropertyChanged("CAN_FuelConsumptionAverageGalH");
                }
            }
        }

        /// <summary>
        /// This gallon total is null exactly when CAN_FuelConsumptionTotalL is null. Otherwise it
        /// is that litre value converted and cast to float.
        /// </summary>
        public virtual float? CAN_FuelConsumptionTotalGal {
            get {
                if (CAN_FuelConsumptionTotalL != null) return (float)Conversion.LitresToImperialGallons((float)CAN_FuelConsumptionTotalL);
                return null;
            }
        }

        /// <summary>
        /// The business and private CAN totals only have gallon counterparts, which return null
        /// when the litre value is null.
        /// </summary>
        public virtual float? CAN_FuelConsumptionTotalL_BUSINESS {
            get {
                return _can_FuelConsumptionTotalL_BUSINESS;
            }
            set {
                if (value != _can_FuelConsumptionTotalL_BUSINESS) {
                    _can_FuelConsumptionTotalL_BUSINESS = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL_BUSINESS");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal_BUSINESS");
                }
            }
        }

        public virtual float? CAN_FuelConsumptionTotalGal_BUSINESS {
            get {
                if (CAN_FuelConsumptionTotalL_BUSINESS != null) return (float)Conversion.LitresToImperialGallons((float)CAN_FuelConsumptionTotalL_BUSINESS);
                return null;
            }
        }

        public virtual float? CAN_FuelConsumptionTotalL_PRIVATE {
            get {
                return _can_FuelConsumptionTotalL_PRIVATE;
            }
            set {
                if (value != _can_FuelConsumptionTotalL_PRIVATE) {
                    _can_FuelConsumptionTotalL_PRIVATE = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL_PRIVATE");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal_PRIVATE");
                }
            }
        }

        public virtual float? CAN_FuelConsumptionTotalGal_PRIVATE {
            get {
                if (CAN_FuelConsumptionTotalL_PRIVATE != null) return (float)Conversion.LitresToImperialGallons((float)CAN_FuelConsumptionTotalL_PRIVATE);
                return null;
            }
        }

        /// <summary>
        /// This is the CAN-measured distance, kept apart from the GPS KmLength. Both can be shown
        /// side by side, and neither setter affects the other.
        /// </summary>
        public virtual float? KmLengthByCAN {
            get {
                return _kmLengthByCAN;
            }
            set {
                if (value != _kmLengthByCAN) {
                    _kmLengthByCAN = value;
                    CallPropertyChanged("KmLengthByCAN");
                    CallPropertyChanged("MileLengthByCAN");
                }
            }
        }

        /// <summary>
        /// The CAN distance is null-propagating: with no CAN distance there is no mile value,
        /// rather than zero.
        /// </summary>
        public virtual float? MileLengthByCAN {
            get {
                if (KmLengthByCAN != null) return (float)Conversion.KmToImperialMiles((float)KmLengthByCAN);
                return null;
            }
        }

        public virtual float? KmLengthByCAN_BUSINESS {
            get {
                return _kmLengthByCAN_BUSINESS;
            }
            set {
                if (value != _kmLengthByCAN_BUSINESS) {
                    _kmLengthByCAN_BUSINESS = value;
                    CallPropertyChanged("KmLengthByCAN_BUSINESS");
                    CallPropertyChanged("MileLengthByCAN_BUSINESS");
                }
            }
        }

        public virtual float? MileLengthByCAN_BUSINESS {
            get {
                if (KmLengthByCAN_BUSINESS != null) return (float)Conversion.KmToImperialMiles((float)KmLengthByCAN_BUSINESS);
                return null;
            }
        }

        public virtual float? KmLengthByCAN_PRIVATE {
            get {
                return _kmLengthByCAN_PRIVATE;
            }
            set {
                if (value != _kmLengthByCAN_PRIVATE) {
                    _kmLengthByCAN_PRIVATE = value;
                    CallPropertyChanged("KmLengthByCAN_PRIVATE");
                    CallPropertyChanged("MileLengthByCAN_PRIVATE");
                }
            }
        }

        public virtual float? MileLengthByCAN_PRIVATE {
            get {
                if (KmLengthByCAN_PRIVATE != null) return (float)Conversion.KmToImperialMiles((float)KmLengthByCAN_PRIVATE);
                return null;
            }
        }

        /// <summary>
        /// Three derived properties read this level: its gallon value, CAN_FuelTankLevelDeltaL,
        /// and, through that delta, CAN_FuelTankLevelDeltaGal. All of them are raised here, and the
        /// end-level setter does the same.
        /// </summary>
        public virtual float? BeginCAN_FuelTankLevelL {
            get {
                return _beginCAN_FuelTankLevelL;
            }
            set {
                if (value != _beginCAN_FuelTankLevelL) {
                    _beginCAN_FuelTankLevelL = value;
                    CallPropertyChanged("BeginCAN_FuelTankLevelL");
                    CallPropertyChanged("CAN_FuelTankLevelDeltaL");

                    CallPropertyChanged("BeginCAN_FuelTankLevelGal");
                    CallPropertyChanged("CAN_FuelTankLevelDeltaGal");
                }
            }
        }

        /// <summary>
        /// The level is null-propagating and converted with the same litre-to-gallon routine as the
        /// fuel totals.
        /// </summary>
        public virtual float? BeginCAN_FuelTankLevelGal {
            get {
                if (BeginCAN_FuelTankLevelL != null) return (float)Conversion.LitresToImperialGallons((float)BeginCAN_FuelTankLevelL);
                return null;
            }
        }

        /// <summary>
        /// This setter mirrors BeginCAN_FuelTankLevelL, because the delta depends on both ends.
        /// </summary>
        public virtual float? EndCAN_FuelTankLevelL {
            get {
                return _endCAN_FuelTankLevelL;
            }
            set {
                if (value != _endCAN_FuelTankLevelL) {
                    _endCAN_FuelTankLevelL = value;
                    CallPropertyChanged("EndCAN_FuelTankLevelL");
                    CallPropertyChanged("CAN_FuelTankLevelDeltaL");

                    CallPropertyChanged("EndCAN_FuelTankLevelGal");
                    CallPropertyChanged("CAN_FuelTankLevelDeltaGal");
                }
            }
        }

        public virtual float? EndCAN_FuelTankLevelGal {
            get {
                if (EndCAN_FuelTankLevelL != null) return (float)Conversion.LitresToImperialGallons((float)EndCAN_FuelTankLevelL);
                return null;
            }
        }

        /// <summary>
        /// The result is end minus begin, so a fall in the tank is negative. For example, begin 40
        /// L and end 35 L gives -5 L, while a rise from 20 to 50 gives +30. The delta is null
        /// unless both levels are present.
        /// </summary>
        public virtual float? CAN_FuelTankLevelDeltaL {
            get {
                if (BeginCAN_FuelTankLevelL != null && EndCAN_FuelTankLevelL != null) return (float)EndCAN_FuelTankLevelL - (float)BeginCAN_FuelTankLevelL;
                return null;
            }
        }

        /// <summary>
        /// The delta is converted as is, so the sign carries over into gallons. If either tank
        /// level is null, this is null too.
        /// </summary>
        public virtual float? CAN_FuelTankLevelDeltaGal {
            get {
                if (CAN_FuelTankLevelDeltaL != null) return (float)Conversion.LitresToImperialGallons((float)CAN_FuelTankLevelDeltaL);
                return null;
            }
        }

        /// <summary>
        /// This is the odometer reading at the start of the day. A change also refreshes
        /// BeginCAN_TachoMi, which converts it with the double overload of KmToImperialMiles.
        /// </summary>
        public virtual double? BeginCAN_TachoKm {
            get {
                return _beginCAN_TachoKm;
            }
            set {
                if (value != _beginCAN_TachoKm) {
                    _beginCAN_TachoKm = value;
                    CallPropertyChanged("BeginCAN_TachoKm");
                    CallPropertyChanged("BeginCAN_TachoMi");
                }
            }
        }

        /// <summary>
        /// The double? value is returned directly, with no float cast, so its precision matches
        /// BeginCAN_TachoKm.
        /// </summary>
        public virtual double? BeginCAN_TachoMi {
            get {
                if (BeginCAN_TachoKm != null) return Conversion.KmToImperialMiles((double)BeginCAN_TachoKm);
                return null;
            }
        }

        /// <summary>
        /// This is the odometer reading at the end of the day. No property here derives a
        /// difference between the begin and end readings.
        /// </summary>
        public virtual double? EndCAN_TachoKm {
            get {
                return _endCAN_TachoKm;
            }
            set {
                if (value != _endCAN_TachoKm) {
                    _endCAN_TachoKm = value;
                    CallPropertyChanged("EndCAN_TachoKm");
                    CallPropertyChanged("EndCAN_TachoMi");
                }
            }
        }

        public virtual double? EndCAN_TachoMi {
            get {
                if (EndCAN_TachoKm != null) return Conversion.KmToImperialMiles((double)EndCAN_TachoKm);
                return null;
            }
        }

        /// <summary>
        /// This is the cumulative CAN fuel counter at the start of the day. Only its gallon form
        /// depends on it.
        /// </summary>
        public virtual double? BeginCAN_FuelConsumptionTotalL {
            get {
                return _beginCAN_FuelConsumptionTotalL;
            }
            set {
                if (value != _beginCAN_FuelConsumptionTotalL) {
                    _beginCAN_FuelConsumptionTotalL = value;
                    CallPropertyChanged("BeginCAN_FuelConsumptionTotalL");
                    CallPropertyChanged("BeginCAN_FuelConsumptionTotalGal");
                }
            }
        }

        /// <summary>
        /// The value is converted with the double overload and kept as double?, in line with the
        /// odometer values.
        /// </summary>
        public virtual double? BeginCAN_FuelConsumptionTotalGal {
            get {
                if (BeginCAN_FuelConsumptionTotalL != null) return Conversion.LitresToImperialGallons((double)BeginCAN_FuelConsumptionTotalL);
                return null;
            }
        }

        /// <summary>
        /// This end counter mirrors BeginCAN_FuelConsumptionTotalL, and no begin-to-end difference
        /// is computed in this class.
        /// </summary>
        public virtual double? EndCAN_FuelConsumptionTotalL {
            get {
                return _endCAN_FuelConsumptionTotalL;
            }
            set {
                if (value != _endCAN_FuelConsumptionTotalL) {
                    _endCAN_FuelConsumptionTotalL = value;
                    CallPropertyChanged("EndCAN_FuelConsumptionTotalL");
                    CallPropertyChanged("EndCAN_FuelConsumptionTotalGal");
                }
            }
        }

        public virtual double? EndCAN_FuelConsumptionTotalGal {
            get {
                if (EndCAN_FuelConsumptionTotalL != null) return Conversion.LitresToImperialGallons((double)EndCAN_FuelConsumptionTotalL);
                return null;
            }
        }

        /// <summary>
        /// This value is copied from the day as is, and no other property here is derived from it.
        /// </summary>
        public virtual TimeSpan StandingTime {
            get {
                return _standingTime;
            }
            set {
                if (value != _standingTime) {
                    _standingTime = value;
                    CallPropertyChanged("StandingTime");
                }
            }
        }

        /// <summary>
        /// Like StandingTime, this is a plain value. Nothing in this class checks how it relates to
        /// TimeLength.
        /// </summary>
        public virtual TimeSpan InMotionTime {
            get {
                return _inMotionTime;
            }
            set {
                if (value != _inMotionTime) {
                    _inMotionTime = value;
                    CallPropertyChanged("InMotionTime");
                }
            }
        }
    }
}
