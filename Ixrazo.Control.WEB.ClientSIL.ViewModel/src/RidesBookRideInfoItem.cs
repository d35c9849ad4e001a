using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Информация о поездке.
    /// </summary>
    /// 
    /// <remarks>
    /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в данный класс, ОБЯЗАТЕЛЬНО внести соответствующие изменения в метод <see cref="RidesBookLoader"/>.InternalUpdateRides, нарушение данного условия может привести к сбоям в ПО !!!
    /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в данный класс, ОБЯЗАТЕЛЬНО внести соответствующие изменения в тестовый класс RidesBookRideInfoItemTS, нарушение данного условия может привести к сбоям в ПО !!!
    /// </remarks>
    /// 
    public class RidesBookRideInfoItem : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Генератор кисти цвета строки коллекции записей отчета.
        /// </summary>
        private IRideStateBrushFactory rideStateBrushFactory;

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// 
        /// <remarks>
        /// !!! ВАЖНАЯ ЗАМЕТКА !!! Данный конструктор предназначен ТОЛЬКО для классов, наследующих данный класс и классов unit-тестов.
        /// Использование данного конструктвора КАТЕГОРИЧЕСКИ ЗАПРЕЩЕНО!
        /// </remarks>
        /// 
        public RidesBookRideInfoItem(IUIDispatcher extUIDispatcher)
            : base(extUIDispatcher)
        {
            // This constructor leaves the brush factory null. It throws outside MSTest, so
            // production items always have a factory for recolouring.
            if (!MSTestDetector.IsRunningUnderMSTest)
                throw new InvalidOperationException("Can`t use this constructor in production environment");
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// 
        /// <param name="extUIDispatcher">UI-диспетчер.</param>
        /// <param name="extRide">Данные об одной завершенной поездке.</param>
        /// <param name="extDriversCfg">Конфигурации водителей.</param>
        /// <param name="extRideStateBrushFactory">Генератор кисти цвета строки коллекции записей отчета.</param>
        /// <param name="extByBeginTimeSorted_EngineCounters">Массив счетчиков работы двигателя, отсортированный по времени начала</param>
        /// <param name="extCanFuelTankLevelUnits">Единицы измерения уровня топлива.</param>
        /// <param name="extFuelTankVolumeML">Объём топливного бака</param>
        /// <param name="extHistogramDataFactory">Класс, который создаёт для отображения информацию для гистограммы.</param>
        /// <param name="extFirstRideForColorByDate">Признак для расчёта цвета строки по дате.</param>
        /// 
        /// <remarks>
        /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в конструктор класса, ОБЯЗАТЕЛЬНО внести соответствующие изменения в метод <see cref="RidesBookLoader"/>.InternalUpdateRides, нарушение данного условия может привести к сбоям в ПО !!!
        /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в конструктор класса, ОБЯЗАТЕЛЬНО внести соответствующие изменения в тестовый класс RidesBookRideInfoItemTS, нарушение данного условия может привести к сбоям в ПО !!!
        /// </remarks>
        public RidesBookRideInfoItem(IUIDispatcher extUIDispatcher, RidesBookRide extRide, IDriversConfigProvider extDriversCfg, IRideStateBrushFactory extRideStateBrushFactory,
            RidesBookEngineCounter[] extByBeginTimeSorted_EngineCounters, CAN_FuelTankLevelUnits? extCanFuelTankLevelUnits, int extFuelTankVolumeML,
            IHistogramDataChartInfoFactory extHistogramDataFactory, bool? extFirstRideForColorByDate)
            : base(extUIDispatcher)
        {
            // The ride itself is not null-checked; a null extRide fails on its first member
            // access.
            if (extDriversCfg == null)
                throw new ArgumentNullException("extDriversCfg");
            if (extRideStateBrushFactory == null)
                throw new ArgumentNullException("extRideStateBrushFactory");
            if (extHistogramDataFactory == null)
                throw new ArgumentNullException("extHistogramDataFactory");

            // The brush factory is kept so the row can be recoloured when receipt data arrives
            // after construction.
            rideStateBrushFactory = extRideStateBrushFactory;

            BeginPlace = extRide.BeginPlace;
            BeginTime = extRide.BeginTime;
            DriverCardID = extRide.DriverID;
            // The driver name is looked up by ID. A null result is shown as the "not logged in"
            // caption through the DriverName getter.
            DriverName = extDriversCfg.GetDriverNameWait(extRide.DriverID, null);
            EndPlace = extRide.EndPlace;
            EndTime = extRide.EndTime;
            FuelConsumptionAverageL100km = extRide.FuelConsumptionAverageL100km;
            FuelConsumptionTotalL = extRide.FuelConsumptionTotalL;
            KmLength = extRide.KmLength;
            RideID = extRide.ID;
            RideType = extRide.RideType;
            SpeedAverageKmH = extRide.SpeedAverageKmH;
            SpeedMaxKmH = extRide.SpeedMaxKmH;
            TimeLength = extRide.TimeLength;
            DeviceID = extRide.DeviceID;
            BeginMileageKm = extRide.BeginMileageKm;
            EndMileageKm = extRide.EndMileageKm;
            KmLengthByTacho = extRide.KmLengthByTacho;
            // The date-colour flag must be set before the first colour is computed, and it is kept
            // for later recolouring.
            firstRideForColorByDate = extFirstRideForColorByDate;

            // When no counter array is given, the ride is treated as having no overlapping engine
            // run. The first colour uses no fuel mismatch, because receipts are applied later
            // through UpdateFuelAccountingReceipt_FuelTankLevelDeltaL.
            if (extByBeginTimeSorted_EngineCounters != null)
            {
                engineCounterIsInsideRide = EngineCounterInsideRide(BeginTime, EndTime, extByBeginTimeSorted_EngineCounters);
                RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, false, extRide.RideType, firstRideForColorByDate);
            }
            else
            {
                engineCounterIsInsideRide = false;
                RideGridBackground = rideStateBrushFactory.RidesGridBackground(false, false, extRide.RideType, firstRideForColorByDate);
            }

            BeginCAN_TachoKm = extRide.BeginCAN_TachoKm;
            EndCAN_TachoKm = extRide.EndCAN_TachoKm;
            KmLengthByCAN = extRide.KmLengthByCAN;
            BeginCAN_FuelConsumptionTotalL = extRide.BeginCAN_FuelConsumptionTotalL;
            EndCAN_FuelConsumptionTotalL = extRide.EndCAN_FuelConsumptionTotalL;
            CAN_FuelConsumptionTotalL = extRide.CAN_FuelConsumptionTotalL;
            CAN_FuelConsumptionAverageL100km = extRide.CAN_FuelConsumptionAverageL100km;

            // Raw tank level readings are converted to litres according to the unit reported by
            // the bus. Without a unit, or with an unknown unit, both levels stay null, so the
            // delta is null as well.
            if (extCanFuelTankLevelUnits.HasValue)
                switch (extCanFuelTankLevelUnits.Value)
                {
                    case CAN_FuelTankLevelUnits.CAN_FMS_0_4_PERCENT:
                        // Percentage-based units need the tank volume in millilitres to give
                        // litres. The VW unit conversion does not take the volume.
                        BeginCAN_FuelTankLevelL = extRide.BeginCAN_FuelTankLevel != null ? (float?)Conversion.CAN_FMS_0_4_PERCENT_FuelTankLevelToL((byte)extRide.BeginCAN_FuelTankLevel, extFuelTankVolumeML) : null;
                        EndCAN_FuelTankLevelL = extRide.EndCAN_FuelTankLevel != null ? (float?)Conversion.CAN_FMS_0_4_PERCENT_FuelTankLevelToL((byte)extRide.EndCAN_FuelTankLevel, extFuelTankVolumeML) : null;
                        break;

                    case CAN_FuelTankLevelUnits.CAN_VW_255_DIV_2_5:
                        BeginCAN_FuelTankLevelL = extRide.BeginCAN_FuelTankLevel != null ? (float?)Conversion.CAN_VW_FuelTankLevelToL((byte)extRide.BeginCAN_FuelTankLevel) : null;
                        EndCAN_FuelTankLevelL = extRide.EndCAN_FuelTankLevel != null ? (float?)Conversion.CAN_VW_FuelTankLevelToL((byte)extRide.EndCAN_FuelTankLevel) : null;
                        break;

                    case CAN_FuelTankLevelUnits.CAN_PERCENT:
                        BeginCAN_FuelTankLevelL = extRide.BeginCAN_FuelTankLevel != null ? (float?)Conversion.CAN_PERCENT_FuelTankLevelToL((byte)extRide.BeginCAN_FuelTankLevel, extFuelTankVolumeML) : null;
                        EndCAN_FuelTankLevelL = extRide.EndCAN_FuelTankLevel != null ? (float?)Conversion.CAN_PERCENT_FuelTankLevelToL((byte)extRide.EndCAN_FuelTankLevel, extFuelTankVolumeML) : null;
                        break;

                    case CAN_FuelTankLevelUnits.L:
                        // Readings already in litres are copied without conversion.
                        BeginCAN_FuelTankLevelL = extRide.BeginCAN_FuelTankLevel != null ? extRide.BeginCAN_FuelTankLevel : null;
                        EndCAN_FuelTankLevelL = extRide.EndCAN_FuelTankLevel != null ? extRide.EndCAN_FuelTankLevel : null;
                        break;

                    default:
                        BeginCAN_FuelTankLevelL = null;
                        EndCAN_FuelTankLevelL = null;
                        break;
                }
            else
            {
                BeginCAN_FuelTankLevelL = null;
                EndCAN_FuelTankLevelL = null;
            }

            StandingTime = extRide.StandingTime;
            InMotionTime = extRide.InMotionTime;
            // A null reason gives an empty description.
            UpdateRideReason(extRide.Reason);

            CAN_WeightKg = extRide.CAN_WeightKg;
            CAN_AverageRPMwithLoad = extRide.CAN_AverageRPMwithLoad;
            CAN_EngineCounterTime = extRide.CAN_EngineCounterTime;
            CAN_ParkingBrakeTotalTime = extRide.CAN_ParkingBrakeTotalTime;
            CAN_IdleTotalTime = extRide.CAN_IdleTotalTime;
            CAN_CruiseControlTotalTime = extRide.CAN_CruiseControlTotalTime;
            CAN_MovingSpeedAverageKmH = extRide.CAN_MovingSpeedAverageKmH;
            CAN_BrakingTotalTime = extRide.CAN_BrakingTotalTime;

            // Histograms are built only for arrays present in the ride. A missing array leaves the
            // chart property null.
            CAN_HIST_Speed = extRide.CAN_HIST_Speed != null ? extHistogramDataFactory.Create(Catalog.Caption_CAN_HIST_Speed, extRide.CAN_HIST_Speed) : null;
            CAN_HIST_AcceleratorPedal = extRide.CAN_HIST_AcceleratorPedal != null ? extHistogramDataFactory.Create(Catalog.Caption_CAN_HIST_AcceleratorPedal, extRide.CAN_HIST_AcceleratorPedal) : null;
            CAN_HIST_BrakePedal = extRide.CAN_HIST_BrakePedal != null ? extHistogramDataFactory.Create(Catalog.Caption_CAN_HIST_BrakePedal, extRide.CAN_HIST_BrakePedal) : null;
            CAN_HIST_RPMwithLoad = extRide.CAN_HIST_RPMwithLoad != null ? extHistogramDataFactory.Create(Catalog.Caption_CAN_HIST_RPMwithLoad, extRide.CAN_HIST_RPMwithLoad) : null;
            CAN_HIST_DecelerationMS_2 = extRide.CAN_HIST_DecelerationMS_2 != null ? extHistogramDataFactory.Create(Catalog.Caption_CAN_HIST_DecelerationMS_2, extRide.CAN_HIST_DecelerationMS_2) : null;

            TimeToNextRide = extRide.TimeToNextRide;
        }

        /// <summary>
        /// ID записи
        /// </summary>
        /// 
        /// 
        /// <remarks>
        /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в свойство <see cref="RideID"/> класса, ОБЯЗАТЕЛЬНО внести соответствующие изменения в тестовый класс RidesBookRideInfoItemTS, нарушение данного условия может привести к сбоям в ПО !!!
        /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в свойство <see cref="RideID"/> класса, ОБЯЗАТЕЛЬНО внести соответствующие изменения в метод CommonData.Assert_AreEqual(RidesBookRideInfoItem), нарушение данного условия может привести к сбоям в ПО !!!
        /// !!! В случае ВНЕСЕНИЯ ИЗМЕНЕНИЙ в свойство <see cref="RideID"/> класса, ОБЯЗАТЕЛЬНО внести соответствующие изменения в конструктор класса RidesBookRideInfoItem, нарушение данного условия может привести к сбоям в ПО !!!
        /// </remarks>
        /// 
        public virtual Guid RideID
        {
            get { return _rideID; }
            private set { _rideID = value; }
        }
        private Guid _rideID;

        /// <summary>
        /// Время начала поездки
        /// </summary>
        public virtual DateTime BeginTime
        {
            get { return _beginTime; }
            set
            {
                if (value != _beginTime)
                {
                    _beginTime = value;
                    this.CallPropertyChanged("BeginTime");
                }
            }
        }
        private DateTime _beginTime;

        /// <summary>
        /// Адрес начала поездки
        /// </summary>
        public virtual string BeginPlace
        {
            get
            {
                // Null place strings are replaced by empty strings on first read, so bindings
                // never receive null.
                if (_beginPlace == null)
                    _beginPlace = String.Empty;
                return _beginPlace;
            }
            set
            {
                if (value != _beginPlace)
                {
                    _beginPlace = value;
                    this.CallPropertyChanged("BeginPlace");
                }
            }
        }
        private string _beginPlace;

        /// <summary>
        /// Время окончания поездки
        /// </summary>
        public virtual DateTime EndTime
        {
            get { return _endTime; }
            set
            {
                if (value != _endTime)
                {
                    _endTime = value;
                    this.CallPropertyChanged("EndTime");
                }
            }
        }
        private DateTime _endTime;

        /// <summary>
        /// Адрес окончания поездки
        /// </summary>
        public virtual string EndPlace
        {
            get
            {
                if (_endPlace == null)
                    _endPlace = String.Empty;
                return _endPlace;
            }
            set
            {
                if (value != _endPlace)
                {
                    _endPlace = value;
                    this.CallPropertyChanged("EndPlace");
                }
            }
        }
        private string _endPlace;

        /// <summary>
        /// Номер карты водителя
        /// </summary>
        public virtual long DriverCardID
        {
            get { return _driverCardID; }
            set
            {
                if (value != _driverCardID)
                {
                    _driverCardID = value;
                    this.CallPropertyChanged("DriverCardID");
                }
            }
        }
        private long _driverCardID;

        /// <summary>
        /// ФИО водителя
        /// </summary>
        public virtual string DriverName
        {
            get
            {
                // A null name shows the "not logged in" caption. That caption is then stored, so a
                // later set with null raises a change again.
                if (_driverName == null)
                    _driverName = Catalog.DriverName_NotLoggedIn;
                return _driverName;
            }
            set
            {
                if (value != _driverName)
                {
                    _driverName = value;
                    this.CallPropertyChanged("DriverName");
                }
            }
        }
        private string _driverName;

        /// <summary>
        /// Тип поездки
        /// </summary>
        public virtual RideType RideType
        {
            get { return _rideType; }
            set
            {
                if (value != _rideType)
                {
                    _rideType = value;
                    this.CallPropertyChanged("RideType");
                }
            }
        }
        private RideType _rideType;

        /// <summary>
        /// Пройденное расстояние
        /// </summary>
        public virtual float KmLength
        {
            get { return _kmLength; }
            set
            {
                if (value != _kmLength)
                {
                    _kmLength = value;
                    this.CallPropertyChanged("KmLength");
                    this.CallPropertyChanged("MileLength");
                }
            }
        }
        private float _kmLength;

        /// <summary>
        /// Пройденное расстояние
        /// </summary>
        public virtual float MileLength { get { return (float)Conversion.KmToImperialMiles(KmLength); } }
        

        /// <summary>
        /// Длительность поездки
        /// </summary>
        public virtual TimeSpan TimeLength
        {
            get { return _timeLength; }
            set
            {
                if (value != _timeLength)
                {
                    // The per-hour averages divide by TimeLength, so they are re-raised here.
                    _timeLength = value;
                    this.CallPropertyChanged("TimeLength");
                    this.CallPropertyChanged("FuelConsumptionAverageLH");
                    this.CallPropertyChanged("FuelConsumptionAverageGalH");
                    this.CallPropertyChanged("CAN_FuelConsumptionAverageLH");
                    this.CallPropertyChanged("CAN_FuelConsumptionAverageGalH");
                }
            }
        }
        private TimeSpan _timeLength;

        /// <summary>
        /// Средняя скорость
        /// </summary>
        public virtual float SpeedAverageKmH
        {
            get { return _speedAverageKmH; }
            set
            {
                if (value != _speedAverageKmH)
                {
                    _speedAverageKmH = value;
                    this.CallPropertyChanged("SpeedAverageKmH");
                    this.CallPropertyChanged("SpeedAverageMpH");
                }
            }
        }
        private float _speedAverageKmH;

        /// <summary>
        /// Средняя скорость
        /// </summary>
        public virtual float SpeedAverageMpH { get { return (float)Conversion.SpeedKmHToMpH(SpeedAverageKmH); } }

        /// <summary>
        /// Максимальная скорость
        /// </summary>
        public virtual float SpeedMaxKmH
        {
            get { return _speedMaxKmH; }
            set
            {
                if (value != _speedMaxKmH)
                {
                    _speedMaxKmH = value;
                    this.CallPropertyChanged("SpeedMaxKmH");
                    this.CallPropertyChanged("SpeedMaxMpH");
                }
            }
        }
        private float _speedMaxKmH;

        /// <summary>
        /// Максимальная скорость
        /// </summary>
        public virtual float SpeedMaxMpH { get { return (float)Conversion.SpeedKmHToMpH(SpeedMaxKmH); } }

        /// <summary>
        /// Расход топлива суммарно
        /// </summary>
        public virtual float FuelConsumptionTotalL
        {
            get { return _fuelConsumptionTotalL; }
            set
            {
                if (value != _fuelConsumptionTotalL)
                {
                    // The litre and gallon per-hour values depend on the total, so they are
                    // re-raised here.
                    _fuelConsumptionTotalL = value;
                    this.CallPropertyChanged("FuelConsumptionTotalL");
                    this.CallPropertyChanged("FuelConsumptionTotalGal");
                    this.CallPropertyChanged("FuelConsumptionAverageLH");
                    this.CallPropertyChanged("FuelConsumptionAverageGalH");
                }
            }
        }
        private float _fuelConsumptionTotalL;

        /// <summary>
        /// Расход топлива суммарно
        /// </summary>
        public virtual float FuelConsumptionTotalGal { get { return (float)Conversion.LitresToImperialGallons(FuelConsumptionTotalL); } }

        /// <summary>
        /// Расход топлива общий
        /// </summary>
        public virtual float FuelConsumptionAverageL100km
        {
            get { return _fuelConsumptionAverageL100km; }
            set
            {
                if (value != _fuelConsumptionAverageL100km)
                {
                    _fuelConsumptionAverageL100km = value;
                    this.CallPropertyChanged("FuelConsumptionAverageL100km");
                    this.CallPropertyChanged("FuelConsumptionAverageMpG");
                }
            }
        }
        private float _fuelConsumptionAverageL100km;

        /// <summary>
        /// Расход топлива общий
        /// </summary>
        public virtual float FuelConsumptionAverageLH { get { return TimeLength.TotalHours > 0 ? (float)(FuelConsumptionTotalL / TimeLength.TotalHours) : 0; } }

        /// <summary>
        /// Расход топлива общий
        /// </summary>
        public virtual float FuelConsumptionAverageGalH { get { return TimeLength.TotalHours > 0 ? (float)(FuelConsumptionTotalGal / TimeLength.TotalHours) : 0; } }

        /// <summary>
        /// Расход топлива общий
        /// </summary>
        public virtual float FuelConsumptionAverageMpG { get { return (float)Conversion.ConsumptionL100kmToImperialMpG(FuelConsumptionAverageL100km); } }

        /// <summary>
        /// ID устройства, что отправляло данные
        /// </summary>
        public virtual Guid DeviceID
        {
            get { return _deviceID; }
            set
            {
                if (value != _deviceID)
                {
                    _deviceID = value;
                    this.CallPropertyChanged("DeviceID");
                }
            }
        }
        private Guid _deviceID;

        /// <summary>
        /// Начальное значение одометра в км
        /// </summary>
        public virtual double? BeginMileageKm
        {
            get { return _beginMileageKm; }
            set
            {
                if (value != _beginMileageKm)
                {
                    _beginMileageKm = value;
                    this.CallPropertyChanged("BeginMileageKm");
                    this.CallPropertyChanged("BeginMileageMi");
                }
            }
        }
        private double? _beginMileageKm;

        /// <summary>
        /// Начальное значение одометра в милях
        /// </summary>
        public virtual double? BeginMileageMi { get { return BeginMileageKm != null ? Conversion.KmToImperialMiles((double)BeginMileageKm) : (double?)null; } }

        /// <summary>
        /// Конечное значение одометра в км
        /// </summary>
        public virtual double? EndMileageKm
        {
            get { return _endMileageKm; }
            set
            {
                if (value != _endMileageKm)
                {
                    _endMileageKm = value;
                    this.CallPropertyChanged("EndMileageKm");
                    this.CallPropertyChanged("EndMileageMi");
                }
            }
        }
        private double? _endMileageKm;

        /// <summary>
        /// Конечное значение одометра в милях
        /// </summary>
        public virtual double? EndMileageMi { get { return EndMileageKm != null ? Conversion.KmToImperialMiles((double)EndMileageKm) : (double?)null; } }

        /// <summary>
        /// Длина пробега по тахографу в км
        /// </summary>
        public virtual double? KmLengthByTacho
        {
            get { return _kmLengthByTacho; }
            set
            {
                if (value != _kmLengthByTacho)
                {
                    _kmLengthByTacho = value;
                    this.CallPropertyChanged("KmLengthByTacho");
                    this.CallPropertyChanged("MileLengthByTacho");
                }
            }
        }
        private double? _kmLengthByTacho;

        /// <summary>
        /// Длина пробега по тахографу в милях
        /// </summary>
        public virtual double? MileLengthByTacho { get { return KmLengthByTacho != null ? Conversion.KmToImperialMiles((double)KmLengthByTacho) : (double?)null; } }

        /// <summary>
        /// Цвет строки
        /// </summary>
        public virtual object RideGridBackground
        {
            get { return _rideGridBackground; }
            set
            {
                // Brushes are compared by reference, so a factory that returns new instances
                // raises a change every time.
                if (value != _rideGridBackground)
                {
                    _rideGridBackground = value;
                    this.CallPropertyChanged("RideGridBackground");
                }
            }
        }
        private object _rideGridBackground;

        /// <summary>
        /// Начальное состояние тахографа по CAN шине (в км)
        /// </summary>
        /// <remarks>
        /// Внимание!!! Для полноценного функционирования данного показателя необходимо, чтобы была активултройка "Установки CAN-приёмника -> CAN - Есть данные о тахографе (поз. 3)"
        /// </remarks>
        public virtual double? BeginCAN_TachoKm
        {
            get { return _beginCAN_TachoKm; }
            set
            {
                if (value != _beginCAN_TachoKm)
                {
                    _beginCAN_TachoKm = value;
                    this.CallPropertyChanged("BeginCAN_TachoKm");
                    this.CallPropertyChanged("BeginCAN_TachoMi");
                }
            }
        }
        private double? _beginCAN_TachoKm;

        /// <summary>
        /// Начальное состояние тахографа по CAN шине (в миль)
        /// </summary>
        /// <remarks>
        /// Внимание!!! Для полноценного функционирования данного показателя необходимо, чтобы была активултройка "Установки CAN-приёмника -> CAN - Есть данные о тахографе (поз. 3)"
        /// </remarks>
        public virtual double? BeginCAN_TachoMi { get { return BeginCAN_TachoKm != null ? Conversion.KmToImperialMiles((double)BeginCAN_TachoKm) : (double?)null; } }

        /// <summary>
        /// Конечное состояние тахографа по CAN шине (в км)
        /// </summary>
        /// <remarks>
        /// Внимание!!! Для полноценного функционирования данного показателя необходимо, чтобы была активултройка "Установки CAN-приёмника -> CAN - Есть данные о тахографе (поз. 3)"
        /// </remarks>
        public virtual double? EndCAN_TachoKm
        {
            get { return _endCAN_TachoKm; }
            set
            {
                if (value != _endCAN_TachoKm)
                {
                    _endCAN_TachoKm = value;
                    this.CallPropertyChanged("EndCAN_TachoKm");
                    this.CallPropertyChanged("EndCAN_TachoMi");
                }
            }
        }
        private double? _endCAN_TachoKm;

        /// <summary>
        /// Конечное состояние тахографа по CAN шине (в милях)
        /// </summary>
        /// <remarks>
        /// Внимание!!! Для полноценного функционирования данного показателя необходимо, чтобы была активултройка "Установки CAN-приёмника -> CAN - Есть данные о тахографе (поз. 3)"
        /// </remarks>
        public virtual double? EndCAN_TachoMi { get { return EndCAN_TachoKm != null ? Conversion.KmToImperialMiles((double)EndCAN_TachoKm) : (double?)null; } }

        /// <summary>
        /// Длина поездки по показаниям тахографа по CAN шине (в км)
        /// </summary>
        /// <remarks>
        /// Внимание!!! Для полноценного функционирования данного показателя необходимо, чтобы была активултройка "Установки CAN-приёмника -> CAN - Есть данные о тахографе (поз. 3)"
        /// </remarks>
        public virtual double? KmLengthByCAN
        {
            get { return _kmLengthByCAN; }
            set
            {
                if (value != _kmLengthByCAN)
                {
                    _kmLengthByCAN = value;
                    this.CallPropertyChanged("KmLengthByCAN");
                    this.CallPropertyChanged("MileLengthByCAN");
                }
            }
        }
        private double? _kmLengthByCAN;

        /// <summary>
        /// Длина поездки по показаниям тахографа по CAN шине (в милях)
        /// </summary>
        /// <remarks>
        /// Внимание!!! Для полноценного функционирования данного показателя необходимо, чтобы была активултройка "Установки CAN-приёмника -> CAN - Есть данные о тахографе (поз. 3)"
        /// </remarks>
        public virtual double? MileLengthByCAN { get { return KmLengthByCAN != null ? Conversion.KmToImperialMiles((double)KmLengthByCAN) : (double?)null; } }

        /// <summary>
        /// Начальное состояние потребе топлива (в литрах)
        /// </summary>
        public virtual double? BeginCAN_FuelConsumptionTotalL
        {
            get { return _beginCAN_FuelConsumptionTotalL; }
            set
            {
                if (value != _beginCAN_FuelConsumptionTotalL)
                {
                    _beginCAN_FuelConsumptionTotalL = value;
                    this.CallPropertyChanged("BeginCAN_FuelConsumptionTotalL");
                    this.CallPropertyChanged("BeginCAN_FuelConsumptionTotalGal");
                }
            }
        }
        private double? _beginCAN_FuelConsumptionTotalL;

        /// <summary>
        /// Начальное состояние потребе топлива (в галлонах)
        /// </summary>
        public virtual double? BeginCAN_FuelConsumptionTotalGal { get { return BeginCAN_FuelConsumptionTotalL != null ? Conversion.LitresToImperialGallons((double)BeginCAN_FuelConsumptionTotalL) : (double?)null; } }

        /// <summary>
        /// Конечное состояние потребе топлива (в литрах)
        /// </summary>
        public virtual double? EndCAN_FuelConsumptionTotalL
        {
            get { return _endCAN_FuelConsumptionTotalL; }
            set
            {
                if (value != _endCAN_FuelConsumptionTotalL)
                {
                    _endCAN_FuelConsumptionTotalL = value;
                    this.CallPropertyChanged("EndCAN_FuelConsumptionTotalL");
                    this.CallPropertyChanged("EndCAN_FuelConsumptionTotalGal");
                }
            }
        }
        private double? _endCAN_FuelConsumptionTotalL;

        /// <summary>
        /// Конечное состояние потребе топлива (в галлонах)
        /// </summary>
        public virtual double? EndCAN_FuelConsumptionTotalGal { get { return EndCAN_FuelConsumptionTotalL != null ? Conversion.LitresToImperialGallons((double)EndCAN_FuelConsumptionTotalL) : (double?)null; } }

        /// <summary>
        /// Расход топлива по данным CAN-шины (в литрах)
        /// </summary>
        public virtual double? CAN_FuelConsumptionTotalL
        {
            get { return _can_FuelConsumptionTotalL; }
            set
            {
                if (value != _can_FuelConsumptionTotalL)
                {
                    _can_FuelConsumptionTotalL = value;
                    this.CallPropertyChanged("CAN_FuelConsumptionTotalL");
                    this.CallPropertyChanged("CAN_FuelConsumptionTotalGal");
                    this.CallPropertyChanged("CAN_FuelConsumptionAverageLH");
                    this.CallPropertyChanged("CAN_FuelConsumptionAverageGalH");
                }
            }
        }
        private double? _can_FuelConsumptionTotalL;

        /// <summary>
        /// Расход топлива по данным CAN-шины (в галлонах)
        /// </summary>
        public virtual double? CAN_FuelConsumptionTotalGal { get { return CAN_FuelConsumptionTotalL != null ? Conversion.LitresToImperialGallons((double)CAN_FuelConsumptionTotalL) : (double?)null; } }

        /// <summary>
        /// Расход топлива по данным CAN-шины (в литрах на 100 км)
        /// </summary>
        public virtual double? CAN_FuelConsumptionAverageL100km
        {
            get { return _can_FuelConsumptionAverageL100km; }
            set
            {
                if (value != _can_FuelConsumptionAverageL100km)
                {
                    _can_FuelConsumptionAverageL100km = value;
                    this.CallPropertyChanged("CAN_FuelConsumptionAverageL100km");
                    this.CallPropertyChanged("CAN_FuelConsumptionAverageMpG");
                }
            }
        }
        private double? _can_FuelConsumptionAverageL100km;

        /// <summary>
        /// Расход топлива по данным CAN-шины (в милях на галлон)
        /// </summary>
        public virtual double? CAN_FuelConsumptionAverageMpG { get { return CAN_FuelConsumptionAverageL100km != null ? Conversion.ConsumptionL100kmToImperialMpG((double)CAN_FuelConsumptionAverageL100km) : (double?)null; } }

        /// <summary>
        /// Расход топлива по данным CAN-шины (в л/ч)
        /// </summary>
        public virtual float CAN_FuelConsumptionAverageLH { get { return TimeLength.TotalHours > 0 && CAN_FuelConsumptionTotalL != null ? (float)((double)CAN_FuelConsumptionTotalL / TimeLength.TotalHours) : 0; } }

        /// <summary>
        /// Расход топлива по данным CAN-шины (галлонах в час)
        /// </summary>
        public virtual float CAN_FuelConsumptionAverageGalH { get { return TimeLength.TotalHours > 0 && CAN_FuelConsumptionTotalGal != null ? (float)((double)CAN_FuelConsumptionTotalGal / TimeLength.TotalHours) : 0; } }

        /// <summary>
        /// Начальное состояние уровня топлива (в литрах)
        /// </summary>
        public virtual float? BeginCAN_FuelTankLevelL
        {
            // Tank levels and TimeToNextRide are read and written under syncObj, so the delta
            // computed from both levels sees a consistent pair.
            get { lock (syncObj) { return _beginCAN_FuelTankLevelL; } }
            set
            {
                lock (syncObj)
                    if (value != _beginCAN_FuelTankLevelL)
                    {
                        _beginCAN_FuelTankLevelL = value;
                        // Each change also raises the derived delta and gallon properties, so
                        // bound views of those computed values refresh.
                        this.CallPropertyChanged("BeginCAN_FuelTankLevelL");
                        this.CallPropertyChanged("CAN_FuelTankLevelDeltaL");
                        this.CallPropertyChanged("BeginCAN_FuelTankLevelGal");
                        this.CallPropertyChanged("CAN_FuelTankLevelDeltaGal");
                    }
            }
        }
        private float? _beginCAN_FuelTankLevelL;

        /// <summary>
        /// Начальное состояние уровня топлива (в галлонах)
        /// </summary>
        public virtual float? BeginCAN_FuelTankLevelGal { get { return BeginCAN_FuelTankLevelL != null ? (float)Conversion.LitresToImperialGallons((double)BeginCAN_FuelTankLevelL) : (float?)null; } }

        /// <summary>
        /// Конечное состояние уровня топлива (в литрах)
        /// </summary>
        public virtual float? EndCAN_FuelTankLevelL
        {
            get { lock (syncObj) { return _endCAN_FuelTankLevelL; } }
            set
            {
                lock (syncObj)
                    if (value != _endCAN_FuelTankLevelL)
                    {
                        _endCAN_FuelTankLevelL = value;
                        this.CallPropertyChanged("EndCAN_FuelTankLevelL");
                        this.CallPropertyChanged("CAN_FuelTankLevelDeltaL");
                        this.CallPropertyChanged("EndCAN_FuelTankLevelGal");
                        this.CallPropertyChanged("CAN_FuelTankLevelDeltaGal");
                    }
            }
        }
        private float? _endCAN_FuelTankLevelL;

        /// <summary>
        /// Конечное состояние уровня топлива (в галлонах)
        /// </summary>
        public virtual float? EndCAN_FuelTankLevelGal { get { return EndCAN_FuelTankLevelL != null ? (float)Conversion.LitresToImperialGallons((double)EndCAN_FuelTankLevelL) : (float?)null; } }

        /// <summary>
        /// Количество топлива, потраченного в поездке (в литрах)
        /// </summary>
        public virtual float? CAN_FuelTankLevelDeltaL
        {
            get
            {
                // The delta is non-positive fuel used: a rise in level, for example from
                // refuelling, is reported as 0. For example, 40 L at the start and 35 L at the end
                // give -5, while 35 L and 40 L give 0. The lock is re-entered by the property
                // getters, which works because Monitor locks are reentrant.
                lock (syncObj)
                    return
                        BeginCAN_FuelTankLevelL != null &&
                        EndCAN_FuelTankLevelL != null
                            ? (float)EndCAN_FuelTankLevelL - (float)BeginCAN_FuelTankLevelL <= 0 ? (float)EndCAN_FuelTankLevelL - (float)BeginCAN_FuelTankLevelL
                                                                                                  : 0
                            : (float?)null;
            }
        }
        /// <summary>
        /// Количество топлива, потраченного в поездке (в галлонах)
        /// </summary>
        public virtual float? CAN_FuelTankLevelDeltaGal { get { return CAN_FuelTankLevelDeltaL != null ? (float)Conversion.LitresToImperialGallons((double)CAN_FuelTankLevelDeltaL) : (float?)null; } }

        /// <summary>
        /// Время нахождения в стоячем состоянии
        /// </summary>
        public virtual TimeSpan StandingTime
        {
            get { return _standingTime; }
            set
            {
                if (value != _standingTime)
                {
                    _standingTime = value;
                    this.CallPropertyChanged("StandingTime");
                }
            }
        }
        private TimeSpan _standingTime;

        /// <summary>
        /// Время нахождения в состоянии "в движении"
        /// </summary>
        public virtual TimeSpan InMotionTime
        {
            get { return _inMotionTime; }
            set
            {
                if (value != _inMotionTime)
                {
                    _inMotionTime = value;
                    this.CallPropertyChanged("InMotionTime");
                }
            }
        }
        private TimeSpan _inMotionTime;

        /// <summary>
        /// Разница в объёмах топлива в литрах, определенная по балансу заправок
        /// </summary>
        public virtual double? FuelAccountingReceipt_FuelTankLevelDeltaL
        {
            get { return _fuelAccountingReceipt_FuelTankLevelDeltaL; }
            private set
            {
                if (value != _fuelAccountingReceipt_FuelTankLevelDeltaL)
                {
                    _fuelAccountingReceipt_FuelTankLevelDeltaL = value;
                    this.CallPropertyChanged("FuelAccountingReceipt_FuelTankLevelDeltaL");
                    this.CallPropertyChanged("FuelAccountingReceipt_FuelTankLevelDeltaGal");
                }
            }
        }
        private double? _fuelAccountingReceipt_FuelTankLevelDeltaL;

        /// <summary>
        /// Разница в объёмах топлива в галлонах, определенная по балансу заправок
        /// </summary>
        public virtual double? FuelAccountingReceipt_FuelTankLevelDeltaGal { get { return FuelAccountingReceipt_FuelTankLevelDeltaL != null ? Conversion.LitresToImperialGallons((double)FuelAccountingReceipt_FuelTankLevelDeltaL) : (double?)null; } }

        /// <summary>
        /// Причина остановки для новой поездки. Текстовое описание.
        /// </summary>
        public virtual string RideReasonDescription
        {
            get
            {
                if (_rideReasonDescription == null)
                    _rideReasonDescription = String.Empty;
                return _rideReasonDescription;
            }
            private set
            {
                if (value != _rideReasonDescription)
                {
                    _rideReasonDescription = value;
                    this.CallPropertyChanged("RideReasonDescription");
                }
            }
        }
        private string _rideReasonDescription;

        /// <summary>
        /// Обновить разницу в объёмах топлива в литрах, определенную по балансу заправок
        /// </summary>
        /// 
        /// <param name="extFuelTankLevelDeltaL">Разница в объёмах топлива в литрах, определенная по балансу заправок.</param>
        /// <param name="extFuelVolumeReportDifferencePercent">Процент разницы загружаемого объёма топлива для того, чтобы выделить поездку цветом.</param>
        /// 
        public virtual void UpdateFuelAccountingReceipt_FuelTankLevelDeltaL(double? extFuelTankLevelDeltaL, float extFuelVolumeReportDifferencePercent)
        {
            FuelAccountingReceipt_FuelTankLevelDeltaL = extFuelTankLevelDeltaL;

            // The row is flagged as a receipt mismatch only when both the receipt delta and the
            // tank-level delta are known. Every other path falls back to the normal colouring, so
            // the mismatch flag is never left from an earlier call.
            if (FuelAccountingReceipt_FuelTankLevelDeltaL != null)
                if (CAN_FuelTankLevelDeltaL != null)
                    if (CAN_FuelTankLevelDeltaL != 0f)
                    {
                        // Relative difference in percent of the tank-level delta. For example, a
                        // receipt delta of -12 L against a tank delta of -10 L gives 2 / (10 /
                        // 100) = 20 %, which is flagged when the threshold is below 20.
                        if (Math.Abs((double)FuelAccountingReceipt_FuelTankLevelDeltaL -
                            (float)CAN_FuelTankLevelDeltaL) / (Math.Abs((float)CAN_FuelTankLevelDeltaL) / 100f) > (double)extFuelVolumeReportDifferencePercent)
                            RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, true, RideType, null);
                        else RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, false, RideType, firstRideForColorByDate);
                    }
                    else
                        if ((double)FuelAccountingReceipt_FuelTankLevelDeltaL != 0)
                            RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, true, RideType, null);
                        else RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, false, RideType, firstRideForColorByDate);
                else RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, false, RideType, firstRideForColorByDate);
            else RideGridBackground = rideStateBrushFactory.RidesGridBackground(engineCounterIsInsideRide, false, RideType, firstRideForColorByDate);
        }

        /// <summary>
        /// Обновить причину остановки для новой поездки
        /// </summary>
        /// <param name="extReason">Причина остановки для новой поездки</param>
        /// 
        public virtual void UpdateRideReason(RidesBookRideReason extReason)
        {
            if (extReason != null)
                RideReasonDescription = extReason.ReasonDescription;
            else
                RideReasonDescription = String.Empty;
        }


        /// <summary>
        /// Нагрузка на оси в кг.
        /// </summary>
        public virtual int? CAN_WeightKg
        {
            get { return _can_WeightKg; }
            set
            {
                if (value != _can_WeightKg)
                {
                    _can_WeightKg = value;
                    this.CallPropertyChanged("CAN_WeightKg");
                }
            }
        }
        private int? _can_WeightKg;

        /// <summary>
        /// Среднее число оборотов с нагрузкой в рпм.
        /// </summary>
        public virtual short? CAN_AverageRPMwithLoad
        {
            get { return _can_AverageRPMwithLoad; }
            set
            {
                if (value != _can_AverageRPMwithLoad)
                {
                    _can_AverageRPMwithLoad = value;
                    this.CallPropertyChanged("CAN_AverageRPMwithLoad");
                }
            }
        }
        private short? _can_AverageRPMwithLoad;

        /// <summary>
        /// Общее время работы двигателя
        /// </summary>
        public virtual TimeSpan? CAN_EngineCounterTime
        {
            get { return _can_EngineCounterTime; }
            set
            {
                if (value != _can_EngineCounterTime)
                {
                    _can_EngineCounterTime = value;
                    this.CallPropertyChanged("CAN_EngineCounterTime");
                }
            }
        }
        private TimeSpan? _can_EngineCounterTime;

        /// <summary>
        /// Суммарное время использования стояночного тормоза
        /// </summary>
        public virtual TimeSpan? CAN_ParkingBrakeTotalTime
        {
            get { return _can_ParkingBrakeTotalTime; }
            set
            {
                if (value != _can_ParkingBrakeTotalTime)
                {
                    _can_ParkingBrakeTotalTime = value;
                    this.CallPropertyChanged("CAN_ParkingBrakeTotalTime");
                }
            }
        }
        private TimeSpan? _can_ParkingBrakeTotalTime;

        /// <summary>
        /// Суммарное время работы в режиме холостого хода.
        /// </summary>
        public virtual TimeSpan? CAN_IdleTotalTime
        {
            get { return _can_IdleTotalTime; }
            set
            {
                if (value != _can_IdleTotalTime)
                {
                    _can_IdleTotalTime = value;
                    this.CallPropertyChanged("CAN_IdleTotalTime");
                }
            }
        }
        private TimeSpan? _can_IdleTotalTime;

        /// <summary>
        /// Суммарное время работы в режиме круиз-контроля
        /// </summary>
        public virtual TimeSpan? CAN_CruiseControlTotalTime
        {
            get { return _can_CruiseControlTotalTime; }
            set
            {
                if (value != _can_CruiseControlTotalTime)
                {
                    _can_CruiseControlTotalTime = value;
                    this.CallPropertyChanged("CAN_CruiseControlTotalTime");
                }
            }
        }
        private TimeSpan? _can_CruiseControlTotalTime;

        /// <summary>
        /// Средняя скорость во время работы двигателя в километрах в час.
        /// </summary>
        public virtual double? CAN_MovingSpeedAverageKmH
        {
            get { return _can_MovingSpeedAverageKmH; }
            set
            {
                if (value != _can_MovingSpeedAverageKmH)
                {
                    _can_MovingSpeedAverageKmH = value;
                    this.CallPropertyChanged("CAN_MovingSpeedAverageKmH");
                    this.CallPropertyChanged("CAN_MovingSpeedAverageMpH");
                }
            }
        }
        private double? _can_MovingSpeedAverageKmH;

        /// <summary>
        /// Средняя скорость во время работы двигателя в милях в час.
        /// </summary>
        public virtual double? CAN_MovingSpeedAverageMpH { get { return CAN_MovingSpeedAverageKmH != null ? Conversion.SpeedKmHToMpH((double)CAN_MovingSpeedAverageKmH) : (double?)null; } }

        /// <summary>
        /// Суммарное время торможения
        /// </summary>
        public virtual TimeSpan? CAN_BrakingTotalTime
        {
            get { return _can_BrakingTotalTime; }
            set
            {
                if (value != _can_BrakingTotalTime)
                {
                    _can_BrakingTotalTime = value;
                    this.CallPropertyChanged("CAN_BrakingTotalTime");
                }
            }
        }
        private TimeSpan? _can_BrakingTotalTime;

        /// <summary>
        /// Информация для отображения скоростной гистограммы.
        /// </summary>
        public virtual HistogramDataChartInfo CAN_HIST_Speed
        {
            get { return _can_HIST_Speed; }
            set
            {
                // Reference comparison: a histogram built again from the same data still counts as
                // a change.
                if (!ReferenceEquals(value, _can_HIST_Speed))
                {
                    _can_HIST_Speed = value;
                    this.CallPropertyChanged("CAN_HIST_Speed");
                }
            }
        }
        private HistogramDataChartInfo _can_HIST_Speed;

        /// <summary>
        /// Информация для отображения гистограммы акселератора.
        /// </summary>
        public virtual HistogramDataChartInfo CAN_HIST_AcceleratorPedal
        {
            get { return _can_HIST_AcceleratorPedal; }
            set
            {
                if (!ReferenceEquals(value, _can_HIST_AcceleratorPedal))
                {
                    _can_HIST_AcceleratorPedal = value;
                    this.CallPropertyChanged("CAN_HIST_AcceleratorPedal");
                }
            }
        }
        private HistogramDataChartInfo _can_HIST_AcceleratorPedal;

        /// <summary>
        /// Информация для отображения гистограммы тормоза.
        /// </summary>
        public virtual HistogramDataChartInfo CAN_HIST_BrakePedal
        {
            get { return _can_HIST_BrakePedal; }
            set
            {
                if (!ReferenceEquals(value, _can_HIST_BrakePedal))
                {
                    _can_HIST_BrakePedal = value;
                    this.CallPropertyChanged("CAN_HIST_BrakePedal");
                }
            }
        }
        private HistogramDataChartInfo _can_HIST_BrakePedal;

        /// <summary>
        /// Информация для отображения гистограммы оборотов двигателя с нагрузкой
        /// </summary>
        public virtual HistogramDataChartInfo CAN_HIST_RPMwithLoad
        {
            get { return _can_HIST_RPMwithLoad; }
            set
            {
                if (!ReferenceEquals(value, _can_HIST_RPMwithLoad))
                {
                    _can_HIST_RPMwithLoad = value;
                    this.CallPropertyChanged("CAN_HIST_RPMwithLoad");
                }
            }
        }
        private HistogramDataChartInfo _can_HIST_RPMwithLoad;

        /// <summary>
        /// Информация для отображения гистограммы замедления при торможении
        /// </summary>
        public virtual HistogramDataChartInfo CAN_HIST_DecelerationMS_2
        {
            get { return _can_HIST_DecelerationMS_2; }
            set
            {
                if (!ReferenceEquals(value, _can_HIST_DecelerationMS_2))
                {
                    _can_HIST_DecelerationMS_2 = value;
                    this.CallPropertyChanged("CAN_HIST_DecelerationMS_2");
                }
            }
        }
        private HistogramDataChartInfo _can_HIST_DecelerationMS_2;


        /// <summary>
        /// Время простоя
        /// </summary>
        public virtual TimeSpan TimeToNextRide
        {
            get { lock (syncObj) { return _timeToNextRide; } }
            set
            {
                lock (syncObj)
                {
                    // The change notification is raised while syncObj is held, so handlers run
                    // inside the lock.
                    if (value != _timeToNextRide)
                    {
                        _timeToNextRide = value;
                        this.CallPropertyChanged("TimeToNextRide");
                    }
                }
            }
        }
        private TimeSpan _timeToNextRide;


        //----------------------
        // Вспомогательные поля
        //----------------------

        /// <summary>
        /// Счетчик работы двигателя является частью данной поездки
        /// </summary>
        private bool engineCounterIsInsideRide { get; set; }

        /// <summary>
        /// Для расчётов цвета строки, сообщающего, что в этот день сменился водитель
        /// </summary>
        private bool? firstRideForColorByDate { get; set; }


        //-------------------------------
        // Вспомогательные методы и поля
        //-------------------------------

        /// <summary>
        /// Определить, является ли счетчик работы двигателя частью поездки
        /// </summary>
        /// 
        /// <param name="extRideBegin">Начальное время поездки.</param>
        /// <param name="extRideEnd">Конечное время поездки.</param>
        /// <param name="extByBeginTimeSorted_EngineCounters">Массив счетчиков работы двигателя, отсортированный по времени начала</param>
        /// 
        /// <returns>Является ли счетчик работы двигателя частью поездки</returns>
        /// 
        private bool EngineCounterInsideRide(DateTime extRideBegin, DateTime extRideEnd, RidesBookEngineCounter[] extByBeginTimeSorted_EngineCounters)
        {
            // Empty counter array means no engine run can overlap the ride, so the row is coloured
            // as having no engine counter inside it.
            if (extByBeginTimeSorted_EngineCounters.Length > 0)
            {
                int nextEngineCounterIndex;

                // Binary search for the first counter that starts strictly after the ride ends;
                // only that counter's predecessor can overlap the ride, because the array is
                // sorted by begin time.
                if (GetNextEngineCounterIndex(0, extByBeginTimeSorted_EngineCounters.Length - 1, extRideEnd, extByBeginTimeSorted_EngineCounters, out nextEngineCounterIndex))
                {
                    // Index 0 means every counter starts after the ride ends, so none can overlap
                    // it.
                    if (nextEngineCounterIndex > 0)
                    {
                        // The predecessor started before the ride; it overlaps only if it was
                        // still running at the ride start, with an end exactly at the ride start
                        // counting as overlap.
                        if (extByBeginTimeSorted_EngineCounters[nextEngineCounterIndex - 1].BeginTime < extRideBegin)
                        {
                            if (extByBeginTimeSorted_EngineCounters[nextEngineCounterIndex - 1].EndTime >= extRideBegin)
                                return true;
                            else return false;
                        }
                        else if (extByBeginTimeSorted_EngineCounters[nextEngineCounterIndex - 1].BeginTime > extRideBegin)
                        {
                            if (extByBeginTimeSorted_EngineCounters[nextEngineCounterIndex - 1].BeginTime <= extRideEnd)
                                return true;
                            else return false;
                        }
                        else return true;
                    }
                    else return false;
                }
                else
                {
                    // No counter starts after the ride end, so the last counter is the
                    // latest-starting one and is the only candidate; it overlaps if it ends at or
                    // after the ride begin.
                    if (extByBeginTimeSorted_EngineCounters[extByBeginTimeSorted_EngineCounters.Length - 1].EndTime >= extRideBegin)
                        return true;
                    else return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Определить индекс ближайшего счетчика работы двигателя, который начал работать ПОСЛЕ окончания поездки
        /// </summary>
        /// 
        /// <param name="extBeginIndex">Начальный индекс.</param>
        /// <param name="extEndIndex">Конечный индекс.</param>
        /// <param name="extRideEnd">Конечное время поездки.</param>
        /// <param name="extByBeginTimeSorted_EngineCounters">Массив счетчиков работы двигателя, отсортированный по времени начала</param>
        /// <param name="extNextEngineCounterIndex">Индекс ближайшего счетчика работы двигателя, который начал работать ПОСЛЕ окончания поездки</param>
        /// 
        /// <returns>Найден ли индекс ближайшего счетчика работы двигателя, который начал работать ПОСЛЕ окончания поездки</returns>
        /// 
        private bool GetNextEngineCounterIndex(int extBeginIndex, int extEndIndex, DateTime extRideEnd, RidesBookEngineCounter[] extByBeginTimeSorted_EngineCounters,
            out int extNextEngineCounterIndex)
        {
            // Base case of the search: one candidate index is left. Callers must pass a non-empty
            // range, because the element at extEndIndex is read.
            if (extBeginIndex == extEndIndex)
            {
                // Strict comparison: a counter starting exactly at the ride end is not "after" the
                // ride and is skipped.
                if (extRideEnd < extByBeginTimeSorted_EngineCounters[extEndIndex].BeginTime)
                {
                    extNextEngineCounterIndex = extEndIndex;
                    return true;
                }
                else
                {
                    // The out value is 0 when nothing is found; callers must check the return
                    // value and not the index.
                    extNextEngineCounterIndex = 0;
                    return false;
                }
            }
            else if (extRideEnd < extByBeginTimeSorted_EngineCounters[extBeginIndex + (extEndIndex - extBeginIndex) / 2].BeginTime)                
                return GetNextEngineCounterIndex(extBeginIndex, extBeginIndex + (extEndIndex - extBeginIndex) / 2, extRideEnd,
                    extByBeginTimeSorted_EngineCounters, out extNextEngineCounterIndex);
            else return GetNextEngineCounterIndex(extBeginIndex + (extEndIndex - extBeginIndex) / 2 + 1, extEndIndex, extRideEnd,
                extByBeginTimeSorted_EngineCounters, out extNextEngineCounterIndex);
        }

        private readonly object syncObj = new object();
    }
}
