/*
 * Holds one device's trip statistics for one month: distance, trip time, fuel and top speed, each
 * split into business and private parts, plus readings from the CAN bus and a fuel total from
 * collected receipts. Callers set the stored parts, and every total, average and per-day figure is
 * worked out from them each time it is read, so nothing derived ever goes stale. Every getter and
 * setter locks the same private object. Derived values return 0 when a divisor is too small or
 * data is missing, and the CAN-based ones return null when there is no CAN data at all.
 */
using System;
using Newtonsoft.Json;

using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Monthly totals per device. DeviceID, Month and Year identify the record, and all other
    /// members hold or derive statistics. Every property locks syncObj, so one instance can be
    /// shared across threads.
    /// </summary>
    public class RidesBookMonth
    {
        #region Fields

        private System.Guid _deviceID;

        private int _month;

        private int _year;
        /// <summary>
        /// Trip distances and fuel start at 0, so the totals and averages read as zero until the
        /// month's figures are set.
        /// </summary>
        private float _kmLengthBusiness = 0;
        private float _kmLengthPrivate = 0;

        private TimeSpan _timeLengthBUSINESS = new TimeSpan(0);
        private TimeSpan _timeLengthPRIVATE = new TimeSpan(0);
        private float _speedMaxKmH = 0;
        private float _fuelConsumptionTotalL_BUSINESS = 0;
        private float _fuelConsumptionTotalL_PRIVATE = 0;
        /// <summary>
        /// Backs DaysInMonthCount, which is set from outside. While it stays 0, both per-day
        /// averages return zero instead of dividing.
        /// </summary>
        private int _calculatedDays = 0;
        /// <summary>
        /// CAN-bus readings are nullable: null means no CAN data was collected, which is not the
        /// same as a reading of zero. The CAN totals and averages keep that difference.
        /// </summary>
        private float? _can_FuelConsumptionTotalL_BUSINESS;
        private float? _can_FuelConsumptionTotalL_PRIVATE;
        private float? _can_KmLength_BUSINESS;
        private float? _can_KmLength_PRIVATE;
        /// <summary>
        /// Start and end odometer readings from the CAN bus. They are only stored, and no derived
        /// property in this class reads them.
        /// </summary>
        private double? _beginCAN_TachoKm;
        private double? _endCAN_TachoKm;
        private TimeSpan _standingTime = new TimeSpan(0);
        /// <summary>
        /// The single lock used by every property. C# lock is re-entrant on the same thread, so
        /// derived getters that read other locked properties while already holding it do not
        /// deadlock.
        /// </summary>
        private object syncObj = new object();
        /// <summary>
        /// Starts as null, meaning no receipt total is known, so the receipt-based average returns
        /// null until a value is set.
        /// </summary>
        private double? _receiptsRegister_FuelConsumptionTotalL = new double?();

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Does no work of its own, so a new instance holds only the field initializers: zero
        /// distances, zero times and null CAN and receipt values.
        /// </summary>
        public RidesBookMonth() { }

        #endregion Constructors 

        #region Properties

        public virtual System.Guid DeviceID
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
        /// Месяц
        /// </summary>
        public virtual int Month
        {
            get
            {
                lock (syncObj)
                {
                    return _month;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _month = value;
                }
            }
        }

        /// <summary>
        /// Год
        /// </summary>
        public virtual int Year
        {
            get
            {
                lock (syncObj)
                {
                    return _year;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _year = value;
                }
            }
        }

        /// <summary>
        /// Всего километров
        /// </summary>
        public virtual float KmLength { get { lock (syncObj) { return this.KmLengthPrivate + this.KmLengthBusiness; } } }

        /// <summary>
        /// Километры, Бизнес
        /// </summary>
        public virtual float KmLengthBusiness
        {
            // Stored value. Changing it changes KmLength and every average that divides by
            // distance, because those are computed on each read.
            get
            {
                lock (syncObj)
                {
                    return _kmLengthBusiness;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _kmLengthBusiness = value;
                }
            }
        }

        /// <summary>
        /// Километры, Приватные
        /// </summary>
        public virtual float KmLengthPrivate
        {
            get
            {
                lock (syncObj)
                {
                    return _kmLengthPrivate;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _kmLengthPrivate = value;
                }
            }
        }

        /// <summary>
        /// Всего время в поездках
        /// </summary>
        public virtual TimeSpan TimeLength { get { lock (syncObj) { return this.TimeLengthPRIVATE + this.TimeLengthBUSINESS; } } }

        /// <summary>
        /// Время, Бизнес
        /// </summary>
        public virtual TimeSpan TimeLengthBUSINESS
        {
            get
            {
                lock (syncObj)
                {
                    return _timeLengthBUSINESS;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _timeLengthBUSINESS = value;
                }
            }
        }

        /// <summary>
        /// Время, Приватные
        /// </summary>
        public virtual TimeSpan TimeLengthPRIVATE
        {
            get
            {
                lock (syncObj)
                {
                    return _timeLengthPRIVATE;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _timeLengthPRIVATE = value;
                }
            }
        }

        /// <summary>
        /// Максимальная скорость за месяц (кмч)
        /// </summary>
        public virtual float SpeedMaxKmH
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
        /// Средняя скорость (кмч)
        /// </summary>
        public virtual float SpeedAverageKmH
        {
            // Divides total km by total trip time in hours, and returns 0 if either is zero or
            // less. Example: 150 km over 2.5 h gives 60 km/h. The float-by-double division gives a
            // double, which is converted back to float.
            get
            {
                lock (syncObj)
                {
                    if (KmLength > 0 && TimeLength.TotalHours > 0)
                        return System.Convert.ToSingle(KmLength / TimeLength.TotalHours);
                }

                return 0;
            }
        }

        /// <summary>
        /// Потрачено всего топлива, Бизнес и Приватные (литры)
        /// </summary>
        public virtual float FuelConsumptionTotalL { get { lock (syncObj) { return this.FuelConsumptionTotalL_BUSINESS + this.FuelConsumptionTotalL_PRIVATE; } } }

        /// <summary>
        /// Потрачено топлива, Бизнес (литры)
        /// </summary>
        public virtual float FuelConsumptionTotalL_BUSINESS
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelConsumptionTotalL_BUSINESS;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _fuelConsumptionTotalL_BUSINESS = value;
                }
            }
        }

        /// <summary>
        /// Потрачено топлива, Приватные (литры)
        /// </summary>
        public virtual float FuelConsumptionTotalL_PRIVATE
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelConsumptionTotalL_PRIVATE;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _fuelConsumptionTotalL_PRIVATE = value;
                }
            }
        }

        /// <summary>
        /// Средний расход топлива на 100 км (литры)
        /// </summary>
        public virtual float FuelConsumptionAverageL100km
        {
            // Total litres over hundreds of km. Example: 24 L over 300 km gives 24 / 3 = 8 L/100
            // km. Requiring at least 1 km keeps a tiny distance from inflating the result, and
            // fuel of zero or less returns 0.
            get
            {
                lock (syncObj)
                {
                    if (KmLength >= 1 && FuelConsumptionTotalL > 0)
                        return FuelConsumptionTotalL / (KmLength / 100);
                }

                return 0;
            }
        }

        /// <summary>
        /// Средний расход топлива на 100 км, Бизнес поездки (литры)
        /// </summary>
        public virtual float FuelConsumptionAverageL100km_BUSINESS
        {
            // Same formula as the combined average, but uses only the business distance and
            // business fuel, with the same rule of at least 1 km and fuel above 0.
            get
            {
                lock (syncObj)
                {
                    if (KmLengthBusiness >= 1 && FuelConsumptionTotalL_BUSINESS > 0)
                        return FuelConsumptionTotalL_BUSINESS / (KmLengthBusiness / 100);
                }

                return 0;
            }
        }

        /// <summary>
        /// Средний расход топлива на 100 км, Персональные поездки (литры)
        /// </summary>
        public virtual float FuelConsumptionAverageL100km_PRIVATE
        {
            // Same formula using only the private distance and private fuel. It returns 0 when
            // private distance is under 1 km or there is no private fuel.
            get
            {
                lock (syncObj)
                {
                    if (KmLengthPrivate >= 1 && FuelConsumptionTotalL_PRIVATE > 0)
                        return FuelConsumptionTotalL_PRIVATE / (KmLengthPrivate / 100);
                }

                return 0;
            }
        }

        /// <summary>
        /// Кол-во дней, рассчитанное согласно установок кол-ва дней в МЕСЯЦ
        /// </summary>
        public int DaysInMonthCount
        {
            // Not virtual, unlike most properties here. The per-day averages divide by this value,
            // so it must be set before they mean anything.
            get
            {
                lock (syncObj)
                {
                    return this._calculatedDays;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._calculatedDays = value;
                }
            }
        }

        /// <summary>
        /// Длина дневного пробега (кмдень)
        /// </summary>
        public virtual float LengthKmAveragePerDay
        {
            // Divides total km by the set day count. Example: 600 km over 30 days gives 20 km per
            // day. It returns 0 if either value is zero or less.
            get
            {
                lock (syncObj)
                {
                    if (KmLength > 0 && DaysInMonthCount > 0)
                        return KmLength / DaysInMonthCount;
                }
                
                return 0;
            }
        }

        /// <summary>
        /// Среднее время в поездках за день
        /// </summary>
        public virtual TimeSpan LengthTimeAveragePerDay
        {
            // Divides the total trip ticks by the day count using integer division, so any
            // remainder is dropped. A zero day count or zero trip time gives TimeSpan zero.
            get
            {
                lock (syncObj)
                {
                    if (TimeLength.Ticks > 0 && DaysInMonthCount > 0)
                        return new TimeSpan(TimeLength.Ticks / DaysInMonthCount);
                }

                return new TimeSpan(0);
            }
        }

        #region Данные, считанные с CAN шины

        /// <summary>
        /// Средний расход топлива на 100км по данным CAN
        /// </summary>
        public virtual float? CAN_FuelConsumptionAverageL100km
        {
            // Returns null if either CAN total is null, which happens only when both of its parts
            // are null. It returns 0 if CAN distance is under 1 km or CAN fuel is not positive,
            // and litres per 100 km otherwise, as in the trip-based average.
            get
            {
                lock (syncObj)
                {
                    if (this.CAN_KmLength != null &&
                        this.CAN_FuelConsumptionTotalL != null)
                    {
                        if (this.CAN_KmLength >= 1 &&
                            this.CAN_FuelConsumptionTotalL > 0)
                            return this.CAN_FuelConsumptionTotalL / (this.CAN_KmLength / 100);

                        return 0;
                    }
                }
                
                return null;
            }
        }

        /// <summary>
        /// Средний расход топлива на 100км, Бизнес поездки (литры) по данным CAN
        /// </summary>
        public virtual float? CAN_FuelConsumptionAverageL100km_BUSINESS
        {
            // Business-only CAN average. Null if either business CAN reading is missing; otherwise
            // 0 or litres per 100 km under the same thresholds as the combined CAN average.
            get
            {
                lock (syncObj)
                {
                    if (this.CAN_KmLength_BUSINESS != null &&
                        this.CAN_FuelConsumptionTotalL_BUSINESS != null)
                    {
                        if (this.CAN_KmLength_BUSINESS >= 1 &&
                            this.CAN_FuelConsumptionTotalL_BUSINESS > 0)
                            return this.CAN_FuelConsumptionTotalL_BUSINESS / (this.CAN_KmLength_BUSINESS / 100);

                        return 0;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Средний расход топлива на 100км, Персональные поездки (литры) по данным CAN
        /// </summary>
        public virtual float? CAN_FuelConsumptionAverageL100km_PRIVATE
        {
            // Private-only CAN average. Null if either private CAN reading is missing; otherwise 0
            // or litres per 100 km under the same thresholds.
            get
            {
                lock (syncObj)
                {
                    if (this.CAN_KmLength_PRIVATE != null &&
                        this.CAN_FuelConsumptionTotalL_PRIVATE != null)
                    {
                        if (this.CAN_KmLength_PRIVATE >= 1 &&
                            this.CAN_FuelConsumptionTotalL_PRIVATE > 0)
                            return this.CAN_FuelConsumptionTotalL_PRIVATE / (this.CAN_KmLength_PRIVATE / 100);

                        return 0;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Потрачено всего топлива, Бизнес и Приватные (литры) по данным CAN
        /// </summary>
        public virtual float? CAN_FuelConsumptionTotalL
        {
            // Null only when both parts are null. If just one part is missing it counts as 0.
            // Example: business 12.5 L and private null gives 12.5 L, not null.
            get
            {
                lock (syncObj)
                {
                    if (this.CAN_FuelConsumptionTotalL_BUSINESS != null || this.CAN_FuelConsumptionTotalL_PRIVATE != null)
                        return (this.CAN_FuelConsumptionTotalL_BUSINESS == null ? 0 : this.CAN_FuelConsumptionTotalL_BUSINESS) + (CAN_FuelConsumptionTotalL_PRIVATE == null ? 0 : this.CAN_FuelConsumptionTotalL_PRIVATE);
                }

                return null;
            }
        }

        /// <summary>
        /// Потрачено топлива, Бизнес (литры) по данным CAN
        /// </summary>
        public virtual float? CAN_FuelConsumptionTotalL_BUSINESS
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelConsumptionTotalL_BUSINESS;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelConsumptionTotalL_BUSINESS = value;
                }
            }
        }

        /// <summary>
        /// Потрачено топлива, Приватные (литры) по данным CAN
        /// </summary>
        public virtual float? CAN_FuelConsumptionTotalL_PRIVATE
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelConsumptionTotalL_PRIVATE;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelConsumptionTotalL_PRIVATE = value;
                }
            }
        }

        /// <summary>
        /// Всего километров по данным CAN
        /// </summary>
        public virtual float? CAN_KmLength
        {
            // Sums the business and private CAN distances. It is null only when both are null, and
            // a single missing part counts as 0.
            get
            {
                lock (syncObj)
                {
                    if (this.CAN_KmLength_BUSINESS != null || this.CAN_KmLength_PRIVATE != null)
                        return (this.CAN_KmLength_BUSINESS == null ? 0 : this.CAN_KmLength_BUSINESS) + (this.CAN_KmLength_PRIVATE == null ? 0 : this.CAN_KmLength_PRIVATE);
                }

                return null;
            }
        }

        /// <summary>
        /// Километры, Бизнес по данным CAN
        /// </summary>
        public virtual float? CAN_KmLength_BUSINESS
        {
            get
            {
                lock (syncObj)
                {
                    return _can_KmLength_BUSINESS;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_KmLength_BUSINESS = value;
                }
            }
        }

        /// <summary>
        /// Километры, Приватные по данным CAN
        /// </summary>
        public virtual float? CAN_KmLength_PRIVATE
        {
            get
            {
                lock (syncObj)
                {
                    return _can_KmLength_PRIVATE;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_KmLength_PRIVATE = value;
                }
            }
        }

        /// <summary>
        /// Начальный пробег на дату Month Year по данным CAN
        /// </summary>
        public virtual double? BeginCAN_TachoKm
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
        /// Конечный пробег на дату Month Year по данным CAN
        /// </summary>
        public virtual double? EndCAN_TachoKm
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

        /// <summary>
        /// Время стоянки на дату Month Year
        /// </summary>
        public virtual TimeSpan StandingTime
        {
            // Set from outside. InMotionTime subtracts it from the total trip time.
            get
            {
                lock (syncObj)
                {
                    return _standingTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _standingTime = value;
                }
            }
        }

        /// <summary>
        /// Время хода на дату Month Year (время в поездках минус время стоянки)
        /// </summary>
        public virtual TimeSpan InMotionTime
        {
            // Plain TimeSpan subtraction of standing time from the business-plus-private trip
            // time. The result is negative if StandingTime is larger.
            get
            {
                lock (syncObj)
                {
                    return this.TimeLength - StandingTime;
                }
            }
        }

        #endregion

        /// <summary>
        /// Потрачено итого топлива литров из собранных чеков (литры)
        /// </summary>
        public virtual double? ReceiptsRegister_FuelConsumptionTotalL
        {
            // Fuel total from collected receipts, set from outside. Null means no receipt data,
            // and then the receipt-based average is null too.
            get
            {
                lock (syncObj)
                {
                    return this._receiptsRegister_FuelConsumptionTotalL;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._receiptsRegister_FuelConsumptionTotalL = value;
                }
            }
        }

        /// <summary>
        /// Потрачено литров из собранных чеков / (суммарный пробег / 100) (литры), пробег по данным CAN, иначе по поездкам
        /// </summary>
        public virtual double? ReceiptsRegister_FuelConsumptionAverageL100km
        {
            // Prefers CAN distance. Example: 45 L of receipts over 500 CAN km gives 9 L/100 km.
            // When CAN distance exists but is not positive, the result is 0 and trip km is not
            // used. Trip km is used only when CAN distance is null. Unlike the other getters, this
            // one takes no lock itself; each property it reads locks on its own.
            get
            {
                if (this.ReceiptsRegister_FuelConsumptionTotalL != null && this.CAN_KmLength != null)
                {
                    if (this.CAN_KmLength > 0)
                        return this.ReceiptsRegister_FuelConsumptionTotalL.Value / (this.CAN_KmLength.Value / 100);

                    return 0;
                }
                else if (this.ReceiptsRegister_FuelConsumptionTotalL != null)
                {
                    if (this.KmLength > 0)
                        return this.ReceiptsRegister_FuelConsumptionTotalL.Value / (this.KmLength / 100);

                    return 0;
                }

                // Reached only when there is no receipt total, whatever the distances.
                return null;
            }
        }

        #endregion Properties 
    }
}
