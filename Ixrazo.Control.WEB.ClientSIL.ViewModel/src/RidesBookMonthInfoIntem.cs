/*
 * Holds one month of ride-book statistics as bindable properties: distances, travel times, speeds
 * and fuel figures from GPS, CAN and receipt-register sources, many of them split into business
 * and private portions. The full constructor copies the month's figures from a RidesBookMonth
 * through the property setters, then asks the brush factory for a grid background. That request
 * passes the CAN and receipt-register average consumption and two limits from the device
 * configuration. Each stored property's setter calls CallPropertyChanged for itself and for every
 * derived property computed from it. As a result, the mile, imperial-gallon, miles-per-gallon, mph
 * and per-hour figures refresh together. Derived properties keep no fields of their own and are
 * recalculated on each read.
 */
using System;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Every stored value follows the same pattern: a private backing field, and a setter that
    /// compares the new value with the field and, only on a change, stores it and raises
    /// notifications. The derived unit-converted properties are read-only and depend only on stored
    /// properties, so they need no storage of their own.
    /// </summary>
    public class RidesBookMonthInfoIntem : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Backing store for MonthGridBackground; it is set only by the full constructor through
        /// the private setter and stays null after the short constructor.
        /// </summary>
        private Object _monthGridBackground;

        /// <summary>
        /// Creates an empty item: the numeric fields start at zero, the TimeSpan fields at
        /// TimeSpan.Zero, and the nullable CAN and receipt figures and the background at null, so
        /// the CAN and receipt derived properties read as null until set.
        /// </summary>
        public RidesBookMonthInfoIntem(IUIDispatcher extUIDispatcher)
            : base(extUIDispatcher)
        {
        }

        /// <summary>
        /// Fills the item from one month's data, and fixes the grid background once from that data
        /// and the device's fuel-consumption limits.
        /// </summary>
        public RidesBookMonthInfoIntem(IUIDispatcher extUIDispatcher, RidesBookMonth extMonth, WatchedDeviceConfig extDeviceCfg, IRideStateBrushFactory extRideStateBrushFactory)
            : base(extUIDispatcher)
        {
            // The configuration and the brush factory are only used by the last statement, but
            // they are checked before any property is assigned, so a missing argument fails before
            // any change notification is raised.
            if (extDeviceCfg == null)
            {
                throw new ArgumentNullException("extDeviceCfg");
            }

            if (extRideStateBrushFactory == null)
            {
                throw new ArgumentNullException("extRideStateBrushFactory");
            }
            
            // Every assignment goes through the public setter rather than the field, so each one
            // raises its own and its dependents' notifications. Because the fields start at
            // default values, a figure equal to zero (or TimeSpan.Zero) raises nothing.
            FuelConsumptionAverageL100km = extMonth.FuelConsumptionAverageL100km;//Расход топлива расчитанный GPS
            FuelConsumptionAverageL100km_Business = extMonth.FuelConsumptionAverageL100km_BUSINESS;//Расход топлива расчитанный GPS: деловые поездки
            FuelConsumptionAverageL100km_Private = extMonth.FuelConsumptionAverageL100km_PRIVATE;//Расход топлива расчитанный GPS: частные поездки
            FuelConsumptionTotalL = extMonth.FuelConsumptionTotalL;//Затраты топлива расчитанные GPS
            FuelConsumptionTotalL_Business = extMonth.FuelConsumptionTotalL_BUSINESS;//Затраты топлива расчитанные GPS: деловые поездки
            FuelConsumptionTotalL_Private = extMonth.FuelConsumptionTotalL_PRIVATE;//Затраты топлива расчитанные GPS: частные поездки
            KmLength = extMonth.KmLength;//Пробег (KM)
            KmLengthBusiness = extMonth.KmLengthBusiness;//Пробег (KM): деловые поездки
            KmLengthPrivate = extMonth.KmLengthPrivate;//Пробег (KM): частные поездки
            LengthKmAveragePerDay = extMonth.LengthKmAveragePerDay;//Средний пробег (KM) в день
            LengthTimeAveragePerDay = extMonth.LengthTimeAveragePerDay;//Среднее время в пути в день
            Month = extMonth.Month;
            SpeedAverageKmH = extMonth.SpeedAverageKmH;//Средняя скорость(KМ/Ч)
            SpeedMaxKmH = extMonth.SpeedMaxKmH;//Максимальная скорость (KМ/Ч)
            TimeLength = extMonth.TimeLength;//Время в пути
            TimeLengthBusiness = extMonth.TimeLengthBUSINESS;//Время в пути: деловые поездки
            TimeLengthPrivate = extMonth.TimeLengthPRIVATE;//Время в пути: частные поездки
            Year = extMonth.Year;

            // CAN
            CAN_FuelConsumptionAverageL100km = extMonth.CAN_FuelConsumptionAverageL100km;//(CAN) Расход топлива (расчетный)
            CAN_FuelConsumptionAverageL100km_BUSINESS = extMonth.CAN_FuelConsumptionAverageL100km_BUSINESS;//(CAN) Расход топлива (расчетный): деловые поездки
            CAN_FuelConsumptionAverageL100km_PRIVATE = extMonth.CAN_FuelConsumptionAverageL100km_PRIVATE;//(CAN) Расход топлива (расчетный): частные поездки
            CAN_FuelConsumptionTotalL = extMonth.CAN_FuelConsumptionTotalL;//(CAN) Затраты топлива(расчетные)
            CAN_FuelConsumptionTotalL_BUSINESS = extMonth.CAN_FuelConsumptionTotalL_BUSINESS;//(CAN) Затраты топлива(расчетные): деловые поездки
            CAN_FuelConsumptionTotalL_PRIVATE = extMonth.CAN_FuelConsumptionTotalL_PRIVATE;//(CAN) Затраты топлива(расчетные): частные поездки
            KmLengthByCAN = extMonth.CAN_KmLength;//(CAN) Пробег (KM)
            KmLengthByCAN_BUSINESS = extMonth.CAN_KmLength_BUSINESS;//(CAN) Пробег (KM): деловые поездки
            KmLengthByCAN_PRIVATE = extMonth.CAN_KmLength_PRIVATE;//(CAN) Пробег (KM): частные поездки
            // The odometer-style start and end readings are nullable doubles rather than floats
            // and are copied unchanged; their mile versions are computed on read.
            BeginCAN_TachoKm = extMonth.BeginCAN_TachoKm;
            EndCAN_TachoKm = extMonth.EndCAN_TachoKm;
            StandingTime = extMonth.StandingTime;
            InMotionTime = extMonth.InMotionTime;

            // ReceiptsRegister
            ReceiptsRegister_FuelConsumptionTotalL = extMonth.ReceiptsRegister_FuelConsumptionTotalL;
            ReceiptsRegister_FuelConsumptionAverageL100km = extMonth.ReceiptsRegister_FuelConsumptionAverageL100km;

            // The background is computed from extMonth's raw CAN and receipt averages, not from
            // this object's properties. It is set only here, so later changes to
            // CAN_FuelConsumptionAverageL100km or ReceiptsRegister_FuelConsumptionAverageL100km do
            // not recompute it.
            MonthGridBackground = extRideStateBrushFactory.MonthsGridBackground(extMonth.CAN_FuelConsumptionAverageL100km, extMonth.ReceiptsRegister_FuelConsumptionAverageL100km, extDeviceCfg.EconomyFuelConsumptionLimit1_L100km, extDeviceCfg.EconomyFuelConsumptionLimit2_L100km);
        }

        /// <summary>
        /// The type is Object, so the view receives whatever the factory returned. Outside code can
        /// only read it, because the setter is private.
        /// </summary>
        public virtual Object MonthGridBackground 
        {
            get { return _monthGridBackground; }
            private set
            {
                // Both operands are typed Object, so this compares references: a different but
                // equivalent instance still counts as a change and raises the notification.
                if (value != _monthGridBackground)
                {
                    _monthGridBackground = value;
                    CallPropertyChanged("MonthGridBackground");
                }
            }
        }
		
        /// <summary>
        /// Month and Year are stored as given with no range check; they only identify the period
        /// the other figures belong to.
        /// </summary>
        public Int32 Month
        {
            get { return _month; }
            set
            {
                if (value != _month)
                {
                    _month = value;
                    CallPropertyChanged("Month");
                }
            }
        }
        private Int32 _month;

        public Int32 Year
        {
            get { return _year; }
            set
            {
                if (value != _year)
                {
                    _year = value;
                    CallPropertyChanged("Year");
                }
            }
        }
        private Int32 _year;

        /// <summary>
        /// The setter also announces MileLength, because that property is computed from KmLength
        /// and would otherwise show a stale value in a bound view.
        /// </summary>
        public  float KmLength
        {
            get { return _kmLength; }
            set
            {
                if (value != _kmLength)
                {
                    _kmLength = value;
                    CallPropertyChanged("KmLength");
                    CallPropertyChanged("MileLength");
                }
            }
        }
        private float _kmLength;

        public virtual
        float MileLength
        {
            // Recomputed on every read from the current kilometre value; the result is narrowed to
            // float to match the other distance properties.
            get { return (float)Conversion.KmToImperialMiles(KmLength); }
        }

        /// <summary>
        /// Business and private distances each notify their own mile counterpart. Nothing here
        /// enforces that they add up to KmLength.
        /// </summary>
        public float KmLengthBusiness
        {
            get { return _kmLengthBusiness; }
            set
            {
                if (value != _kmLengthBusiness)
                {
                    _kmLengthBusiness = value;
                    CallPropertyChanged("KmLengthBusiness");
                    CallPropertyChanged("MileLengthBusiness");
                }
            }
        }
        private float _kmLengthBusiness;

        public virtual
        float MileLengthBusiness
        {
            get { return (float)Conversion.KmToImperialMiles(KmLengthBusiness); }
        }
		
        public float KmLengthPrivate
        {
            get { return _kmLengthPrivate; }
            set
            {
                if (value != _kmLengthPrivate)
                {
                    _kmLengthPrivate = value;
                    CallPropertyChanged("KmLengthPrivate");
                    CallPropertyChanged("MileLengthPrivate");
                }
            }
        }
        private float _kmLengthPrivate;

        public virtual
        float MileLengthPrivate
        {
            get { return (float)Conversion.KmToImperialMiles(KmLengthPrivate); }
        }
		
        /// <summary>
        /// TimeLength is the divisor of all six per-hour properties (GPS, CAN and receipt register,
        /// in litres and gallons), so a change here announces all of them as well as itself.
        /// </summary>
        public TimeSpan TimeLength
        {
            get { return _timeLength; }
            set
            {
                if (value != _timeLength)
                {
                    _timeLength = value;
                    CallPropertyChanged("TimeLength");
                    CallPropertyChanged("FuelConsumptionAverageLH");
                    CallPropertyChanged("FuelConsumptionAverageGalH");
                    CallPropertyChanged("CAN_FuelConsumptionAverageLH");
                    CallPropertyChanged("CAN_FuelConsumptionAverageGalH");
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionAverageLH");
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionAverageGalH");
                }
            }
        }
        private TimeSpan _timeLength;

        /// <summary>
        /// No derived property reads the business or private travel time, so these setters announce
        /// only themselves.
        /// </summary>
        public TimeSpan TimeLengthBusiness
        {
            get { return _timeLengthBusiness; }
            set
            {
                if (value != _timeLengthBusiness)
                {
                    _timeLengthBusiness = value;
                    CallPropertyChanged("TimeLengthBusiness");
                    
                }
            }
        }
        private TimeSpan _timeLengthBusiness;

        public TimeSpan TimeLengthPrivate
        {
            get { return _timeLengthPrivate; }
            set
            {
                if (value != _timeLengthPrivate)
                {
                    _timeLengthPrivate = value;
                    CallPropertyChanged("TimeLengthPrivate");
                }
            }
        }
        private TimeSpan _timeLengthPrivate;

        /// <summary>
        /// Notifies SpeedMaxMpH too, since that value is converted from this one on each read.
        /// </summary>
        public float SpeedMaxKmH
        {
            get { return _speedMaxKmH; }
            set
            {
                if (value != _speedMaxKmH)
                {
                    _speedMaxKmH = value;
                    CallPropertyChanged("SpeedMaxKmH");
                    CallPropertyChanged("SpeedMaxMpH");
                }
            }
        }
        private float _speedMaxKmH;

        public virtual
        float SpeedMaxMpH
        {
            get { return (float)Conversion.SpeedKmHToMpH(SpeedMaxKmH); }
        }

        /// <summary>
        /// Like the maximum speed, the average speed is stored only in km/h, and the mph figure is
        /// derived.
        /// </summary>
        public float SpeedAverageKmH
        {
            get { return _speedAverageKmH; }
            set
            {
                if (value != _speedAverageKmH)
                {
                    _speedAverageKmH = value;
                    CallPropertyChanged("SpeedAverageKmH");
                    CallPropertyChanged("SpeedAverageMpH");
                }
            }
        }
        private float _speedAverageKmH;

        public virtual
        float SpeedAverageMpH
        {
            get { return (float)Conversion.SpeedKmHToMpH(SpeedAverageKmH); }
        }

        /// <summary>
        /// The total litres feed three derived values: the gallon total, and the litres-per-hour
        /// and gallons-per-hour averages (the latter through FuelConsumptionTotalGal). All three
        /// are therefore announced alongside the total.
        /// </summary>
        public float FuelConsumptionTotalL
        {
            get { return _fuelConsumptionTotalL; }
            set
            {
                if (value != _fuelConsumptionTotalL)
                {
                    _fuelConsumptionTotalL = value;
                    CallPropertyChanged("FuelConsumptionTotalL");
                    CallPropertyChanged("FuelConsumptionTotalGal");
                    CallPropertyChanged("FuelConsumptionAverageLH");
                    CallPropertyChanged("FuelConsumptionAverageGalH");
                }
            }
        }
        private float _fuelConsumptionTotalL;

        public virtual
        float FuelConsumptionTotalGal
        {
            // Recomputed from the current litre total on each read, so it cannot drift from
            // FuelConsumptionTotalL.
            get { return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL); }
        }

        /// <summary>
        /// The business and private totals only announce their gallon counterparts; the per-hour
        /// properties are based solely on the overall total.
        /// </summary>
        public float FuelConsumptionTotalL_Business
        {
            get { return _fuelConsumptionTotalL_Business; }
            set
            {
                if (value != _fuelConsumptionTotalL_Business)
                {
                    _fuelConsumptionTotalL_Business = value;
                    CallPropertyChanged("FuelConsumptionTotalL_Business");
                    CallPropertyChanged("FuelConsumptionTotalGal_Business");
                }
            }
        }
        private float _fuelConsumptionTotalL_Business;

        public virtual
        float FuelConsumptionTotalGal_Business
        {
            get { return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL_Business); }
        }
		
        public float FuelConsumptionTotalL_Private
        {
            get { return _fuelConsumptionTotalL_Private; }
            set
            {
                if (value != _fuelConsumptionTotalL_Private)
                {
                    _fuelConsumptionTotalL_Private = value;
                    CallPropertyChanged("FuelConsumptionTotalL_Private");
                    CallPropertyChanged("FuelConsumptionTotalGal_Private");
                }
            }
        }
        private float _fuelConsumptionTotalL_Private;

        public virtual
        float FuelConsumptionTotalGal_Private
        {
            get { return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL_Private); }
        }
		
        /// <summary>
        /// Only the miles-per-gallon counterpart depends on this value; the per-hour averages are
        /// based on the total litres and the travel time, not on consumption per distance.
        /// </summary>
        public float FuelConsumptionAverageL100km
        {
            get { return _fuelConsumptionAverageL100km; }
            set
            {
                if (value != _fuelConsumptionAverageL100km)
                {
                    _fuelConsumptionAverageL100km = value;
                    CallPropertyChanged("FuelConsumptionAverageL100km");
                    CallPropertyChanged("FuelConsumptionAverageMpG");
                }
            }
        }
        private float _fuelConsumptionAverageL100km;

        /// <summary>
        /// Litres per hour over the whole month's travel time, worked out from stored totals rather
        /// than stored itself.
        /// </summary>
        public virtual
        float FuelConsumptionAverageLH
        {
           get { 

               // A zero or negative TimeLength would make the division meaningless, so that case
               // yields 0. Example: 60 litres over a TimeLength of 2 h 30 min gives TotalHours 2.5
               // and 60 / 2.5 = 24 litres per hour.
               if (TimeLength.TotalHours > 0.0)
               {
                   return (float)(FuelConsumptionTotalL / TimeLength.TotalHours);
               }

               return (0.0f);
           }
        }

        public virtual
        float FuelConsumptionAverageGalH
        {
            get
            {

                // Divides the already converted gallon total by the same hours, so it follows the
                // same zero-time rule as the litre version and returns 0 when no time is recorded.
                if (TimeLength.TotalHours > 0.0)
                {
                    return (float)(FuelConsumptionTotalGal / TimeLength.TotalHours);
                }

                return (0.0f);
            }
        }

        public virtual
        float FuelConsumptionAverageMpG
        {
            // The miles-per-gallon value is a conversion of the stored L/100 km figure, so it
            // changes only when FuelConsumptionAverageL100km changes.
            get { return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km); }
        }
		
        public float FuelConsumptionAverageL100km_Business
        {
            get { return _fuelConsumptionAverageL100km_Business; }
            set
            {
                if (value != _fuelConsumptionAverageL100km_Business)
                {
                    _fuelConsumptionAverageL100km_Business = value;
                    CallPropertyChanged("FuelConsumptionAverageL100km_Business");
                    CallPropertyChanged("FuelConsumptionAverageMpG_Business");
                }
            }
        }
        private float _fuelConsumptionAverageL100km_Business;

        public virtual
        float FuelConsumptionAverageMpG_Business
        {
            get { return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km_Business); }
        }
		
        public float FuelConsumptionAverageL100km_Private
        {
            get { return _fuelConsumptionAverageL100km_Private; }
            set
            {
                if (value != _fuelConsumptionAverageL100km_Private)
                {
                    _fuelConsumptionAverageL100km_Private = value;
                    CallPropertyChanged("FuelConsumptionAverageL100km_Private");
                    CallPropertyChanged("FuelConsumptionAverageMpG_Private");
                }
            }
        }
        private float _fuelConsumptionAverageL100km_Private;

        public virtual
        float FuelConsumptionAverageMpG_Private
        {
            get { return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km_Private); }
        }
		
        /// <summary>
        /// The per-day kilometre average is stored as given, not calculated from KmLength; only its
        /// mile counterpart is derived.
        /// </summary>
        public float LengthKmAveragePerDay
        {
            get { return _lengthKmAveragePerDay; }
            set
            {
                if (value != _lengthKmAveragePerDay)
                {
                    _lengthKmAveragePerDay = value;
                    CallPropertyChanged("LengthKmAveragePerDay");
                    CallPropertyChanged("LengthMiAveragePerDay");
                }
            }
        }
        private float _lengthKmAveragePerDay;

        public virtual
        float LengthMiAveragePerDay
        {
            get { return (float)Conversion.KmToImperialMiles(LengthKmAveragePerDay); }
        }

        /// <summary>
        /// Stored as supplied and not linked to TimeLength; no other property reads it.
        /// </summary>
        public TimeSpan LengthTimeAveragePerDay
        {
            get { return _lengthTimeAveragePerDay; }
            set
            {
                if (value != _lengthTimeAveragePerDay)
                {
                    _lengthTimeAveragePerDay = value;
                    CallPropertyChanged("LengthTimeAveragePerDay");
                }
            }
        }
        private TimeSpan _lengthTimeAveragePerDay;

        /// <summary>
        /// Nullable comparison uses the lifted operator: null against null counts as equal, and
        /// null against any number counts as different. So clearing or first setting the value
        /// raises the notifications.
        /// </summary>
        public virtual
        Nullable<float> CAN_FuelConsumptionAverageL100km
        {
            get { return _can_FuelConsumptionAverageL100km; }
            set
            {
                if (value != _can_FuelConsumptionAverageL100km)
                {
                    _can_FuelConsumptionAverageL100km = value;
                    CallPropertyChanged("CAN_FuelConsumptionAverageL100km");
                    CallPropertyChanged("CAN_FuelConsumptionAverageMpG");
                }
            }
        }
        private Nullable<float> _can_FuelConsumptionAverageL100km;

        public virtual
        Nullable<float> CAN_FuelConsumptionAverageMpG
        {
            get
            {
                // A missing CAN average propagates as null instead of being converted, so a view
                // can tell "no CAN data" apart from a real figure.
                if (CAN_FuelConsumptionAverageL100km != null)
                {
                    return (float)Conversion.ConsumptionL100kmToImperialMpG(CAN_FuelConsumptionAverageL100km.Value);
                }

                return (null);
            }
        }
        
        /// <summary>
        /// The business and private CAN averages follow the same null rules as the overall CAN
        /// average, each with its own derived miles-per-gallon property.
        /// </summary>
        public virtual
        Nullable<float> CAN_FuelConsumptionAverageL100km_BUSINESS
        {
            get { return _can_FuelConsumptionAverageL100km_BUSINESS; }
            set
            {
                if (value != _can_FuelConsumptionAverageL100km_BUSINESS)
                {
                    _can_FuelConsumptionAverageL100km_BUSINESS = value;
                    CallPropertyChanged("CAN_FuelConsumptionAverageL100km_BUSINESS");
                    CallPropertyChanged("CAN_FuelConsumptionAverageMpG_BUSINESS");
                }
            }
        }
        private Nullable<float> _can_FuelConsumptionAverageL100km_BUSINESS;

        public virtual
        Nullable<float> CAN_FuelConsumptionAverageMpG_BUSINESS
        {
            get
            {
                if (CAN_FuelConsumptionAverageL100km_BUSINESS != null)
                {
                    return (float)Conversion.ConsumptionL100kmToImperialMpG(CAN_FuelConsumptionAverageL100km_BUSINESS.Value);
                }

                return (null);
            }
        }

        
        public virtual
        Nullable<float> CAN_FuelConsumptionAverageL100km_PRIVATE
        {
            get { return _can_FuelConsumptionAverageL100km_PRIVATE; }
            set
            {
                if (value != _can_FuelConsumptionAverageL100km_PRIVATE)
                {
                    _can_FuelConsumptionAverageL100km_PRIVATE = value;
                    CallPropertyChanged("CAN_FuelConsumptionAverageL100km_PRIVATE");
                    CallPropertyChanged("CAN_FuelConsumptionAverageMpG_PRIVATE");
                }
            }
        }
        private Nullable<float> _can_FuelConsumptionAverageL100km_PRIVATE;

        public virtual
        Nullable<float> CAN_FuelConsumptionAverageMpG_PRIVATE
        {
            get
            {
                if (CAN_FuelConsumptionAverageL100km_PRIVATE != null)
                {
                    return (float)Conversion.ConsumptionL100kmToImperialMpG(CAN_FuelConsumptionAverageL100km_PRIVATE.Value);
                }

                return (null);
            }
        }

        /// <summary>
        /// Unlike the receipt-register version, this returns 0 rather than null both when no travel
        /// time is recorded and when the CAN total is missing, so a bound view cannot distinguish
        /// those cases from a true zero.
        /// </summary>
        public virtual
        float CAN_FuelConsumptionAverageLH
        {
            get
            {

                // Both conditions must hold. Example: 45 litres by CAN over TimeLength 3 h gives
                // 45 / 3 = 15 litres per hour; with the CAN total null the result is 0.
                if (TimeLength.TotalHours > 0.0)
                {
                    if (CAN_FuelConsumptionTotalL != null)
                    {
                        return (float)(CAN_FuelConsumptionTotalL.Value / TimeLength.TotalHours);
                    }
                }

                return (0.0f);
            }
        }

        public virtual
        float CAN_FuelConsumptionAverageGalH
        {
            get
            {

                // Uses CAN_FuelConsumptionTotalGal, which is itself null whenever the CAN litre
                // total is null, so the null check here covers a missing litre total too.
                if (TimeLength.TotalHours > 0.0)
                {
                    if (CAN_FuelConsumptionTotalGal != null)
                    {
                        return (float)(CAN_FuelConsumptionTotalGal.Value / TimeLength.TotalHours);
                    }
                }

                return (0.0f);
            }
        }

        /// <summary>
        /// The CAN litre total feeds the CAN gallon total and both CAN per-hour averages, so all
        /// three are announced with it.
        /// </summary>
        public virtual
        Nullable<float> CAN_FuelConsumptionTotalL
        {
            get { return _can_FuelConsumptionTotalL; }
            set
            {
                if (value != _can_FuelConsumptionTotalL)
                {
                    _can_FuelConsumptionTotalL = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal");
                    CallPropertyChanged("CAN_FuelConsumptionAverageLH");
                    CallPropertyChanged("CAN_FuelConsumptionAverageGalH");
                }
            }
        }
        private Nullable<float> _can_FuelConsumptionTotalL;

        /// <summary>
        /// Returns null for a missing CAN total; otherwise the litre value is converted and
        /// narrowed to float.
        /// </summary>
        public virtual
        Nullable<float> CAN_FuelConsumptionTotalGal
        {
            get
            {
                if (CAN_FuelConsumptionTotalL != null)
                {
                    return (float)Conversion.LitresToImperialGallons(CAN_FuelConsumptionTotalL.Value);
                }

                return (null);
            }
        }

        /// <summary>
        /// The business and private CAN totals only announce their gallon counterparts; no per-hour
        /// figure is derived from them.
        /// </summary>
        public virtual
        Nullable<float> CAN_FuelConsumptionTotalL_BUSINESS
        {
            get { return _can_FuelConsumptionTotalL_BUSINESS; }
            set
            {
                if (value != _can_FuelConsumptionTotalL_BUSINESS)
                {
                    _can_FuelConsumptionTotalL_BUSINESS = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL_BUSINESS");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal_BUSINESS");
                }
            }
        }
        private Nullable<float> _can_FuelConsumptionTotalL_BUSINESS;

        public virtual
        Nullable<float> CAN_FuelConsumptionTotalGal_BUSINESS
        {
            get
            {
                if (CAN_FuelConsumptionTotalL_BUSINESS != null)
                {
                    return (float)Conversion.LitresToImperialGallons(CAN_FuelConsumptionTotalL_BUSINESS.Value);
                }

                return (null);
            }
        }
		
        public virtual
        Nullable<float> CAN_FuelConsumptionTotalL_PRIVATE
        {
            get { return _can_FuelConsumptionTotalL_PRIVATE; }
            set
            {
                if (value != _can_FuelConsumptionTotalL_PRIVATE)
                {
                    _can_FuelConsumptionTotalL_PRIVATE = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL_PRIVATE");
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal_PRIVATE");
                }
            }
        }
        private Nullable<float> _can_FuelConsumptionTotalL_PRIVATE;

        public virtual
        Nullable<float> CAN_FuelConsumptionTotalGal_PRIVATE
        {
            get
            {
                if (CAN_FuelConsumptionTotalL_PRIVATE != null)
                {
                    return (float)Conversion.LitresToImperialGallons(CAN_FuelConsumptionTotalL_PRIVATE.Value);
                }

                return (null);
            }
        }
		
        /// <summary>
        /// The CAN distance is kept separate from the GPS-based KmLength; neither property reads or
        /// updates the other.
        /// </summary>
        public virtual
        Nullable<float> KmLengthByCAN
        {
            get { return _kmLengthByCAN; }
            set
            {
                if (value!=_kmLengthByCAN)
                {
                    _kmLengthByCAN = value;
                    CallPropertyChanged("KmLengthByCAN");
                    CallPropertyChanged("MileLengthByCAN");
                }
            }
        }
        private Nullable<float> _kmLengthByCAN;

        public virtual
        Nullable<float> MileLengthByCAN 
        {
            get 
            {
                // A null CAN distance stays null rather than becoming zero miles.
                if (KmLengthByCAN != null)
                {
                    return (float)Conversion.KmToImperialMiles(KmLengthByCAN.Value);
                }
                
                return (null);
            }
        }

        public virtual
        Nullable<float> KmLengthByCAN_BUSINESS
        {
            get { return _kmLengthByCAN_BUSINESS; }
            set
            {
                if (value != _kmLengthByCAN_BUSINESS)
                {
                    _kmLengthByCAN_BUSINESS = value;
                    CallPropertyChanged("KmLengthByCAN_BUSINESS");
                    CallPropertyChanged("MileLengthByCAN_BUSINESS");
                }
            }
        }
        private Nullable<float> _kmLengthByCAN_BUSINESS;

        public virtual
        Nullable<float> MileLengthByCAN_BUSINESS 
        {
            get
            {
                if (KmLengthByCAN_BUSINESS != null)
                {
                    return (float)Conversion.KmToImperialMiles(KmLengthByCAN_BUSINESS.Value);
                }
                
                return (null);
            }
        }
        
        
        public virtual
        Nullable<float> KmLengthByCAN_PRIVATE
        {
            get { return _kmLengthByCAN_PRIVATE; }
            set
            {
                if (value != _kmLengthByCAN_PRIVATE)
                {
                    _kmLengthByCAN_PRIVATE = value;
                    CallPropertyChanged("KmLengthByCAN_PRIVATE");
                    CallPropertyChanged("MileLengthByCAN_PRIVATE");
                }
            }
        }
        private Nullable<float> _kmLengthByCAN_PRIVATE;

        public virtual
        Nullable<float> MileLengthByCAN_PRIVATE 
        {
            get 
            {
                if (KmLengthByCAN_PRIVATE != null)
                {
                    return (float)Conversion.KmToImperialMiles(KmLengthByCAN_PRIVATE.Value);
                }
                
                return (null);
            }
        }
		
        /// <summary>
        /// The start and end readings are doubles, so their mile versions are returned as doubles
        /// without a float cast.
        /// </summary>
        public virtual
        Nullable<double> BeginCAN_TachoKm
        {
            get { return _beginCAN_TachoKm; }
            set
            {
                if (value != _beginCAN_TachoKm)
                {
                    _beginCAN_TachoKm = value;
                    CallPropertyChanged("BeginCAN_TachoKm");
                    CallPropertyChanged("BeginCAN_TachoMi");
                }
            }
        }
        private Nullable<double> _beginCAN_TachoKm;

        public virtual
        Nullable<double> BeginCAN_TachoMi
        {
            get 
            {
                if (BeginCAN_TachoKm != null)
                {
                    // HasValue is checked first because .Value on an empty Nullable throws
                    // InvalidOperationException.
                    return (Conversion.KmToImperialMiles(BeginCAN_TachoKm.Value));
                }

                return (null);
            }
        }
        
        public virtual
        Nullable<double> EndCAN_TachoKm
        {
            get { return _endCAN_TachoKm; }
            set
            {
                if (value != _endCAN_TachoKm)
                {
                    _endCAN_TachoKm = value;
                    CallPropertyChanged("EndCAN_TachoKm");
                    CallPropertyChanged("EndCAN_TachoMi");
                }
            }
        }
        private Nullable<double> _endCAN_TachoKm;

        public virtual
        Nullable<double> EndCAN_TachoMi
        {
            get
            {
                if (EndCAN_TachoKm != null)
                {
                    return (Conversion.KmToImperialMiles(EndCAN_TachoKm.Value));
                }

                return (null);
            }
        }

        /// <summary>
        /// StandingTime and InMotionTime are stored independently. The per-hour averages divide by
        /// TimeLength, not by InMotionTime.
        /// </summary>
        public virtual
        TimeSpan StandingTime
        {
            get { return _standingTime; }
            set
            {
                if (value != _standingTime)
                {
                    _standingTime = value;
                    CallPropertyChanged("StandingTime");
                }
            }
        }
        private TimeSpan _standingTime;

        public virtual
        TimeSpan InMotionTime
        {
            get { return _inMotionTime; }
            set
            {
                if (value != _inMotionTime)
                {
                    _inMotionTime = value;
                    CallPropertyChanged("InMotionTime");
                }
            }
        }
        private TimeSpan _inMotionTime;

        /// <summary>
        /// The receipt total is a nullable double. Its setter announces the gallon total and both
        /// receipt per-hour averages, which all derive from it.
        /// </summary>
        public virtual
        Nullable<Double> ReceiptsRegister_FuelConsumptionTotalL
        {
            get { return _receiptsRegister_FuelConsumptionTotalL; }
            set
            {
                if (value != _receiptsRegister_FuelConsumptionTotalL)
                {
                    _receiptsRegister_FuelConsumptionTotalL = value;
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionTotalL");
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionTotalGal");
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionAverageLH");
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionAverageGalH");
                }
            }
        }
        private Nullable<Double> _receiptsRegister_FuelConsumptionTotalL;


        /// <summary>
        /// Converted on each read from the litre total; null when the register has no total.
        /// </summary>
        public virtual
        Nullable<Double> ReceiptsRegister_FuelConsumptionTotalGal
        {
            get
            {
                if (ReceiptsRegister_FuelConsumptionTotalL != null)
                {
                    return (Conversion.LitresToImperialGallons(ReceiptsRegister_FuelConsumptionTotalL.Value));
                }

                return (null);
            }
        }

        /// <summary>
        /// Changing this average does not change MonthGridBackground, even though the constructor
        /// used the same figure to choose the background.
        /// </summary>
        public virtual
        Nullable<Double> ReceiptsRegister_FuelConsumptionAverageL100km
        {
            get { return _receiptsRegister_FuelConsumptionAverageL100km; }
            set
            {
                if (value != _receiptsRegister_FuelConsumptionAverageL100km)
                {
                    _receiptsRegister_FuelConsumptionAverageL100km = value;
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionAverageL100km");
                    CallPropertyChanged("ReceiptsRegister_FuelConsumptionAverageMpG");
                }
            }
        }
        private Nullable<Double> _receiptsRegister_FuelConsumptionAverageL100km;

        /// <summary>
        /// Null stays null; otherwise the stored L/100 km value is converted without narrowing,
        /// since these receipt properties stay double.
        /// </summary>
        public virtual
        Nullable<Double> ReceiptsRegister_FuelConsumptionAverageMpG
        {
            get
            {
                if (ReceiptsRegister_FuelConsumptionAverageL100km != null)
                {
                    return (Conversion.ConsumptionL100kmToImperialMpG(ReceiptsRegister_FuelConsumptionAverageL100km.Value));
                }

                return (null);
            }
        }

        /// <summary>
        /// Unlike the CAN and GPS hourly averages, this one reports missing data as null: both a
        /// non-positive TimeLength and a missing receipt total give null.
        /// </summary>
        public virtual
        Nullable<double> ReceiptsRegister_FuelConsumptionAverageLH
        {
            get
            {

                // Example: a receipt total of 80 litres with TimeLength 4 h gives 80 / 4 = 20
                // litres per hour. With TimeLength zero the result is null even when the total is
                // known.
                if (TimeLength.TotalHours > 0.0)
                {
                    if (ReceiptsRegister_FuelConsumptionTotalL != null)
                    {
                        return (ReceiptsRegister_FuelConsumptionTotalL.Value / TimeLength.TotalHours);
                    }
                }

                return (null);
            }
        }

        /// <summary>
        /// Divides the derived receipt gallon total by the travel hours; null whenever the gallon
        /// total is null or no positive travel time is recorded.
        /// </summary>
        public virtual
        Nullable<double> ReceiptsRegister_FuelConsumptionAverageGalH
        {
            get
            {

                if (TimeLength.TotalHours > 0.0)
                {
                    if (ReceiptsRegister_FuelConsumptionTotalGal != null)
                    {
                        return (ReceiptsRegister_FuelConsumptionTotalGal.Value / TimeLength.TotalHours);
                    }
                }

                return (null);
            }
        }
    }
}
