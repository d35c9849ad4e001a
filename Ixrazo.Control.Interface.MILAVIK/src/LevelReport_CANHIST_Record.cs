/*
 * Holds one CANHIST level report record: digital inputs, a GPS fix with a validity flag, two
 * supply voltages, a driver ID, CAN vehicle counters and totals, and five histograms. The
 * constructor stamps TypeBinary, so the inherited Type and the serializer see this as a CANHIST
 * record. Every accessor locks the inherited syncObj. The reference-typed members, Inputs and the
 * histograms, are created lazily under that lock, so their getters never return null. The
 * bucket-count constants describe the expected histogram sizes, but nothing in this class checks a
 * HistogramData against them.
 */
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelReport_CANHIST_Record : LevelReportRecord, ILevelGC072Report_IO_Record, ILevelReport_POSITION_Record
    {
        /// <summary>
        /// Expected value counts for each histogram: 10 each for speed, accelerator pedal and brake
        /// pedal, and 16 each for RPM with load and deceleration. Code that fills or reads a
        /// histogram should use these constants rather than repeat the numbers.
        /// </summary>
        public const byte CAN_HIST_Speed_ValuesCount = 10;
        public const byte CAN_HIST_AcceleratorPedal_ValuesCount = 10;
        public const byte CAN_HIST_BrakePedal_ValuesCount = 10;
        public const byte CAN_HIST_RPMwithLoad_ValuesCount = 16;
        public const byte CAN_HIST_DecelerationMS_2_ValuesCount = 16;

        /// <summary>
        /// Stays null until the first Inputs get or set; the getter replaces null with an empty
        /// instance.
        /// </summary>
        private LevelGC072_Inputs _inputs;

        /// <summary>
        /// The coordinates, GPS time and course are stored whatever this flag says, so a reader has
        /// to check it before trusting them.
        /// </summary>
        private bool _positionValid;
        /// <summary>
        /// Raw integer coordinates; no range check or conversion is done here.
        /// </summary>
        private int _latitudeMs;
        private int _longitudeMs;
        private DateTime _gpsTimeUTC;
        private short _courseSt;

        /// <summary>
        /// Plain float values with no validation, which are copied in and out under the lock.
        /// </summary>
        private float _mainAcuVoltageV;
        private float _backupAcuVoltageV;

        private long _driverID;

        private short _can_SpeedKmPerH;
        private short _can_FuelTankLevel;
        private int _can_WeightKg;
        private short _can_AverageRPMwithLoad;
        private long _can_TachoM;
        /// <summary>
        /// Backing field of CAN_FuelConsumptionTotalMl; its name is spelled differently from the
        /// property.
        /// </summary>
        private long _can_FuelConsuptionTotalML;
        /// <summary>
        /// TimeSpan totals start at TimeSpan.Zero, so an unset total cannot be told apart from a
        /// real zero.
        /// </summary>
        private TimeSpan _can_EngineCounterTime;
        private TimeSpan _can_FreeDriveTotalTime;
        private TimeSpan _can_ParkingBrakeTotalTime;
        private TimeSpan _can_RetarderTotalTime;
        private TimeSpan _can_EngineIdleTotalTime_ByVehicleSpeed;
        private TimeSpan _can_EngineIdleTotalTime_ByNeutralGear;
        private TimeSpan _can_CruiseControlTotalTime;
        private int _can_BrakePedalDepressCount;
        /// <summary>
        /// Histogram fields stay null until first touched; each getter and setter swaps null for a
        /// new empty HistogramData.
        /// </summary>
        private HistogramData _can_HIST_Speed;
        private HistogramData _can_HIST_AcceleratorPedal;
        private HistogramData _can_HIST_BrakePedal;
        private HistogramData _can_HIST_RPMwithLoad;
        private HistogramData _can_HIST_DecelerationMS_2;

        /// <summary>
        /// The base default constructor runs first; setting TypeBinary here, through the base
        /// setter and its lock, is what makes Type return CANHIST for every instance.
        /// </summary>
        public LevelReport_CANHIST_Record()
        {
            TypeBinary = (byte)LevelReportRecordType.CANHIST;
        }

        /// <summary>
        /// Reading creates a LevelGC072_Inputs(0) on first access; the lock makes two threads
        /// racing on that first read get the same instance.
        /// </summary>
        public virtual LevelGC072_Inputs Inputs
        {
            get
            {
                lock (syncObj)
                {
                    if (_inputs == null)
                        _inputs = new LevelGC072_Inputs(0);

                    return _inputs;
                }
            }

            // Accepts null; the next get then creates a fresh LevelGC072_Inputs(0), so any state
            // held before is lost.
            set
            {
                lock (syncObj)
                {
                    _inputs = value;
                }
            }
        }

        public virtual bool PositionValid
        {
            get
            {
                lock (syncObj)
                {
                    return _positionValid;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _positionValid = value;
                }
            }
        }

        public virtual int LatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _latitudeMs;
                }
            }

            set
            {
                lock (syncObj)
                {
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
                    return _longitudeMs;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _longitudeMs = value;
                }
            }
        }

        /// <summary>
        /// Separate from the inherited RecordTimeUTC; the setter does not check or convert
        /// DateTime.Kind, so the caller has to supply UTC.
        /// </summary>
        public virtual DateTime GPSTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _gpsTimeUTC;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _gpsTimeUTC = value;
                }
            }
        }

        public virtual short CourseSt
        {
            get
            {
                lock (syncObj)
                {
                    return _courseSt;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _courseSt = value;
                }
            }
        }

        public virtual float MainAcuVoltageV
        {
            get
            {
                lock (syncObj)
                {
                    return _mainAcuVoltageV;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _mainAcuVoltageV = value;
                }
            }
        }

        public virtual float BackupAcuVoltageV
        {
            get
            {
                lock (syncObj)
                {
                    return _backupAcuVoltageV;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _backupAcuVoltageV = value;
                }
            }
        }

        /// <summary>
        /// Stored as given; 0 is the default and is indistinguishable from an unset ID.
        /// </summary>
        public virtual long DriverID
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

        public virtual short CAN_SpeedKmPerH
        {
            get
            {
                lock (syncObj)
                {
                    return _can_SpeedKmPerH;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_SpeedKmPerH = value;
                }
            }
        }

        public virtual short CAN_FuelTankLevel
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelTankLevel;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_FuelTankLevel = value;
                }
            }
        }

        public virtual int CAN_WeightKg
        {
            get
            {
                lock (syncObj)
                {
                    return _can_WeightKg;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_WeightKg = value;
                }
            }
        }

        public virtual short CAN_AverageRPMwithLoad
        {
            get
            {
                lock (syncObj)
                {
                    return _can_AverageRPMwithLoad;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_AverageRPMwithLoad = value;
                }
            }
        }

        /// <summary>
        /// A long counter, so large odometer totals do not overflow as they might in an int.
        /// </summary>
        public virtual long CAN_TachoM
        {
            get
            {
                lock (syncObj)
                {
                    return _can_TachoM;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_TachoM = value;
                }
            }
        }

        /// <summary>
        /// Property name differs from its backing field _can_FuelConsuptionTotalML; search by the
        /// field name when tracing writes.
        /// </summary>
        public virtual long CAN_FuelConsumptionTotalMl
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelConsuptionTotalML;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_FuelConsuptionTotalML = value;
                }
            }
        }

        public virtual TimeSpan CAN_EngineCounterTime
        {
            get
            {
                lock (syncObj)
                {
                    return _can_EngineCounterTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_EngineCounterTime = value;
                }
            }
        }

        public virtual TimeSpan CAN_FreeDriveTotalTime
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FreeDriveTotalTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_FreeDriveTotalTime = value;
                }
            }
        }

        public virtual TimeSpan CAN_ParkingBrakeTotalTime
        {
            get
            {
                lock (syncObj)
                {
                    return _can_ParkingBrakeTotalTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_ParkingBrakeTotalTime = value;
                }
            }
        }

        public virtual TimeSpan CAN_RetarderTotalTime
        {
            get
            {
                lock (syncObj)
                {
                    return _can_RetarderTotalTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_RetarderTotalTime = value;
                }
            }
        }

        public virtual TimeSpan CAN_EngineIdleTotalTime_ByVehicleSpeed
        {
            get
            {
                lock (syncObj)
                {
                    return _can_EngineIdleTotalTime_ByVehicleSpeed;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_EngineIdleTotalTime_ByVehicleSpeed = value;
                }
            }
        }

        public virtual TimeSpan CAN_EngineIdleTotalTime_ByNeutralGear
        {
            get
            {
                lock (syncObj)
                {
                    return _can_EngineIdleTotalTime_ByNeutralGear;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_EngineIdleTotalTime_ByNeutralGear = value;
                }
            }
        }

        public virtual TimeSpan CAN_CruiseControlTotalTime
        {
            get
            {
                lock (syncObj)
                {
                    return _can_CruiseControlTotalTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_CruiseControlTotalTime = value;
                }
            }
        }

        /// <summary>
        /// Stored as given; this class does not accumulate or compare it with earlier records.
        /// </summary>
        public virtual int CAN_BrakePedalDepressCount
        {
            get
            {
                lock (syncObj)
                {
                    return _can_BrakePedalDepressCount;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _can_BrakePedalDepressCount = value;
                }
            }
        }

        /// <summary>
        /// The lock guards only swapping the field reference: callers receive the shared
        /// HistogramData itself, so changes to its contents are not protected by syncObj.
        /// </summary>
        public virtual HistogramData CAN_HIST_Speed
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_HIST_Speed == null)
                        _can_HIST_Speed = new HistogramData();

                    return _can_HIST_Speed;
                }
            }

            set
            {
                lock (syncObj)
                {
                    // Replacing null with an empty instance keeps the getter's promise of never
                    // returning null and means consumers need no null check; expected size is
                    // CAN_HIST_Speed_ValuesCount (10).
                    if (value != null)
                        _can_HIST_Speed = value;
                    else
                        _can_HIST_Speed = new HistogramData();
                }
            }
        }

        /// <summary>
        /// Same lazy-create and null-replacing pattern as CAN_HIST_Speed; expected size is
        /// CAN_HIST_AcceleratorPedal_ValuesCount (10).
        /// </summary>
        public virtual HistogramData CAN_HIST_AcceleratorPedal
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_HIST_AcceleratorPedal == null)
                        _can_HIST_AcceleratorPedal = new HistogramData();

                    return _can_HIST_AcceleratorPedal;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_HIST_AcceleratorPedal = value;
                    else
                        _can_HIST_AcceleratorPedal = new HistogramData();
                }
            }
        }

        /// <summary>
        /// Same pattern as CAN_HIST_Speed; expected size is CAN_HIST_BrakePedal_ValuesCount (10),
        /// which is not enforced when a value is assigned.
        /// </summary>
        public virtual HistogramData CAN_HIST_BrakePedal
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_HIST_BrakePedal == null)
                        _can_HIST_BrakePedal = new HistogramData();

                    return _can_HIST_BrakePedal;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_HIST_BrakePedal = value;
                    else
                        _can_HIST_BrakePedal = new HistogramData();
                }
            }
        }

        /// <summary>
        /// Same pattern; expected size is CAN_HIST_RPMwithLoad_ValuesCount (16), which differs from
        /// the 10-value histograms, so code that processes all five must not assume one length.
        /// </summary>
        public virtual HistogramData CAN_HIST_RPMwithLoad
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_HIST_RPMwithLoad == null)
                        _can_HIST_RPMwithLoad = new HistogramData();

                    return _can_HIST_RPMwithLoad;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_HIST_RPMwithLoad = value;
                    else
                        _can_HIST_RPMwithLoad = new HistogramData();
                }
            }
        }

        /// <summary>
        /// Same pattern; expected size is CAN_HIST_DecelerationMS_2_ValuesCount (16). Assigning
        /// null resets it to a new empty histogram rather than clearing it to null.
        /// </summary>
        public virtual HistogramData CAN_HIST_DecelerationMS_2
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_HIST_DecelerationMS_2 == null)
                        _can_HIST_DecelerationMS_2 = new HistogramData();

                    return _can_HIST_DecelerationMS_2;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_HIST_DecelerationMS_2 = value;
                    else
                        _can_HIST_DecelerationMS_2 = new HistogramData();
                }
            }
        }
    }
}
