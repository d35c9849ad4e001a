/*
 * Holds the values of one FMS3D report from a device as a mutable record: a lazily created inputs
 * object, a position block (validity flag, latitude, longitude, course, speed, height) and vehicle
 * readings such as fuel tank level, engine RPM, pedal and brake states, engine load, coolant
 * temperature and fuel figures. The constructor stamps TypeBinary with the FMS3D record type so
 * code holding the base LevelReportRecord can tell which kind it has. Every accessor reads or
 * writes its backing field under the syncObj lock inherited from the base class, so each single
 * get or set is serialized with the others on the same instance. Reading several properties in a
 * row is not one consistent snapshot, and no value is checked or converted; each is stored exactly
 * as set.
 */
using System.Linq;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Represents report with FMS 3D message from device.
    /// </summary>
    public class LevelReport_FMS3D_Record 
        : LevelReportRecord, ILevelGC072Report_IO_Record, ILevelReport_POSITION_Record
    {
        public LevelReport_FMS3D_Record()
        {
            // Stamps the record kind; without this TypeBinary keeps whatever the base constructor
            // left, and the record would not identify itself as FMS3D.
            TypeBinary = (byte)LevelReportRecordType.FMS3D;
        }

        /// <summary>
        /// Stays null until Inputs is first read or explicitly assigned.
        /// </summary>
        protected LevelGC072_Inputs _inputs;
        public virtual LevelGC072_Inputs Inputs
        {
            get
            {
                lock (syncObj)
                {
                    // The null check and creation happen inside the lock, so two threads reading
                    // Inputs at the same moment get the same instance rather than each building
                    // one. Assigning null is accepted, and the next read then replaces it with a
                    // fresh empty LevelGC072_Inputs, so the getter never returns null.
                    if (_inputs == null)
                    {
                        _inputs = new LevelGC072_Inputs();
                    }
                    return _inputs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _inputs = value;
                }
            }
        }

        /// <summary>
        /// Starts false and the coordinate fields start at zero, so a freshly built record reports
        /// an invalid position at 0/0 until a parser fills it.
        /// </summary>
        protected bool _positionValid = false;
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

        /// <summary>
        /// Stored as a plain int with no range check; the sign and magnitude are kept exactly as
        /// supplied.
        /// </summary>
        protected int _latitudeMs;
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

        protected int _longitudeMs;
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
        /// Held as a short, so any value outside -32768 to 32767 must be narrowed by the caller
        /// before it is assigned.
        /// </summary>
        protected short _courseSt;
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

        /// <summary>
        /// Independent of CAN_SpeedKmH; neither speed is derived from the other, so the two can
        /// disagree.
        /// </summary>
        protected short _speedKmH;
        public virtual short SpeedKmH
        {
            get
            {
                lock (syncObj)
                {
                    return _speedKmH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _speedKmH = value;
                }
            }
        }

        /// <summary>
        /// Stored as int with no bounds, so negative heights pass through unchanged.
        /// </summary>
        protected int _heightM;
        public virtual int HeightM
        {
            get
            {
                lock (syncObj)
                {
                    return _heightM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _heightM = value;
                }
            }
        }

        /// <summary>
        /// A short like the other CAN readings; zero means either a real zero reading or a value
        /// never set, since nothing else distinguishes the two.
        /// </summary>
        protected short _can_FuelTankLevel;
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

        protected short _engineRPM;
        public virtual short EngineRPM
        {
            get
            {
                lock (syncObj)
                {
                    return _engineRPM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineRPM = value;
                }
            }
        }

        protected short _can_SpeedKmH;
        public virtual short CAN_SpeedKmH
        {
            get
            {
                lock (syncObj)
                {
                    return _can_SpeedKmH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_SpeedKmH = value;
                }
            }
        }

        /// <summary>
        /// This and the other brake, clutch and cruise flags default to false, so an unset flag
        /// reads the same as an inactive one.
        /// </summary>
        protected bool _cruiseControlActive = false;
        public virtual bool CruiseControlActive
        {
            get
            {
                lock (syncObj)
                {
                    return _cruiseControlActive;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _cruiseControlActive = value;
                }
            }
        }

        protected bool _parkingBrakeActive = false;
        public virtual bool ParkingBrakeActive
        {
            get
            {
                lock (syncObj)
                {
                    return _parkingBrakeActive;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _parkingBrakeActive = value;
                }
            }
        }

        protected bool _serviceBrakeActive = false;
        public virtual bool ServiceBrakeActive
        {
            get
            {
                lock (syncObj)
                {
                    return _serviceBrakeActive;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _serviceBrakeActive = value;
                }
            }
        }

        protected bool _clutchActive = false;
        public virtual bool ClutchActive
        {
            get
            {
                lock (syncObj)
                {
                    return _clutchActive;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _clutchActive = value;
                }
            }
        }

        /// <summary>
        /// A byte allows 0 to 255; the setter does not clamp to 100, so a percentage above 100 is
        /// stored as given.
        /// </summary>
        protected byte _acceleratorPedalPostionPercent;
        public virtual byte AcceleratorPedalPostionPercent
        {
            get
            {
                lock (syncObj)
                {
                    return _acceleratorPedalPostionPercent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _acceleratorPedalPostionPercent = value;
                }
            }
        }

        protected byte _engineLoadPercent;
        public virtual byte EngineLoadPercent
        {
            get
            {
                lock (syncObj)
                {
                    return _engineLoadPercent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineLoadPercent = value;
                }
            }
        }

        protected short _coolandTemperatureSt;
        public virtual short CoolandTemperatureSt
        {
            get
            {
                lock (syncObj)
                {
                    return _coolandTemperatureSt;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _coolandTemperatureSt = value;
                }
            }
        }


        /// <summary>
        /// Stored independently of FuelEconomyKmPerL and SpeedKmH; no figure here is computed from
        /// the others.
        /// </summary>
        protected float _fuelConsumptionLPerHour;
        public virtual float FuelConsumptionLPerHour
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelConsumptionLPerHour;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _fuelConsumptionLPerHour = value;
                }
            }
        }

        protected float _fuelEconomyKmPerL;
        public virtual float FuelEconomyKmPerL
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelEconomyKmPerL;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _fuelEconomyKmPerL = value;
                }
            }
        }

    }
}
