/*
 * Holds one set of CAN telemetry values: a nullable timestamp, a nullable weight in kilograms, a
 * nullable 16-bit average RPM under load, and eight nullable TimeSpan totals. Each field is
 * private and is read or written only through a virtual property that locks the instance's own
 * syncObj for that single access. The full constructor fills every value through those setters.
 * DeepCopy reads every property and feeds the results back into that constructor to produce an
 * independent instance.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK {
    public class CANTelemetricInfo {
        #region private vars
        private DateTime? _telemetricInfoTime;
        /// <summary>
        /// Every value is nullable, and the parameterless constructor leaves all of them null
        /// rather than zero. A consumer therefore has to tell an unsupplied reading (null) apart
        /// from a real 0.
        /// </summary>
        private int? _can_WeightKg;
        /// <summary>
        /// Int16? limits the stored value to the range -32768 to 32767. The setter only stores what
        /// it receives, so any narrowing from a wider reading happens wherever the instance is
        /// built.
        /// </summary>
        private Int16? _can_AverageRPMwithLoad;
        /// <summary>
        /// The eight TimeSpan totals are stored exactly as given. Nothing checks that they are
        /// non-negative or that they are consistent with one another.
        /// </summary>
        private TimeSpan? _can_EngineCounterTime;
        private TimeSpan? _can_MovingTotalTime;
        private TimeSpan? _can_EngineLoadTotalTime;
        private TimeSpan? _can_ParkingBrakeTotalTime;
        private TimeSpan? _can_BrakingTotalTime;
        private TimeSpan? _can_IdleTotalTime;
        private TimeSpan? _can_CruiseControlTotalTime;
        private TimeSpan? _can_AcceleratorPedalTotalTime;

        /// <summary>
        /// There is one private lock per instance, so outside code cannot lock on it. It covers one
        /// property access at a time, never a group of them.
        /// </summary>
        private object syncObj = new object();
        #endregion
        #region Public Constructors
        public CANTelemetricInfo() { }
        /// <summary>
        /// The parameters follow the field order exactly, and DeepCopy passes its arguments in that
        /// same order. Eight parameters share the type TimeSpan?, so a positional swap among them
        /// would compile and silently exchange two totals.
        /// </summary>
        public CANTelemetricInfo(DateTime? extTelemetricInfoTime,
            int? extCAN_WeightKg,
            Int16? extCAN_AverageRPMwithLoad,
            TimeSpan? extCAN_EngineCounterTime,
            TimeSpan? extCAN_MovingTotalTime,
            TimeSpan? extCAN_EngineLoadTotalTime,
            TimeSpan? extCAN_ParkingBrakeTotalTime,
            TimeSpan? extCAN_BrakingTotalTime,
            TimeSpan? extCAN_IdleTotalTime,
            TimeSpan? extCAN_CruiseControlTotalTime,
            TimeSpan? extCAN_AcceleratorPedalTotalTime
            ) {
            // Each value is written through the virtual setter, so it is stored under the lock,
            // and any subclass override of a setter runs during construction.
            this.TelemetricInfoTime = extTelemetricInfoTime;
            this.CAN_WeightKg = extCAN_WeightKg;
            this.CAN_AverageRPMwithLoad = extCAN_AverageRPMwithLoad;
            this.CAN_EngineCounterTime = extCAN_EngineCounterTime;
            this.CAN_MovingTotalTime = extCAN_MovingTotalTime;
            this.CAN_EngineLoadTotalTime = extCAN_EngineLoadTotalTime;
            this.CAN_ParkingBrakeTotalTime = extCAN_ParkingBrakeTotalTime;
            this.CAN_BrakingTotalTime = extCAN_BrakingTotalTime;
            this.CAN_IdleTotalTime = extCAN_IdleTotalTime;
            this.CAN_CruiseControlTotalTime = extCAN_CruiseControlTotalTime;
            this.CAN_AcceleratorPedalTotalTime = extCAN_AcceleratorPedalTotalTime;

        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The language does not guarantee that reads and writes of nullable DateTime or TimeSpan
        /// values are atomic. The lock here keeps another thread from seeing a partly written
        /// value.
        /// </summary>
        public virtual DateTime? TelemetricInfoTime {
            get {
                lock (syncObj) {
                    return _telemetricInfoTime;
                }
            }
            set {
                lock (syncObj) {
                    _telemetricInfoTime = value;
                }

            }
        }

        public virtual int? CAN_WeightKg {
            get {
                lock (syncObj) {
                    return _can_WeightKg;
                }
            }
            set {
                lock (syncObj) {
                    _can_WeightKg = value;
                }
            }
        }

        public virtual Int16? CAN_AverageRPMwithLoad {
            get {
                lock (syncObj) {
                    return _can_AverageRPMwithLoad;
                }
            }
            set {
                lock (syncObj) {
                    _can_AverageRPMwithLoad = value;
                }
            }
        }

        public virtual TimeSpan? CAN_EngineCounterTime {
            get {
                lock (syncObj) {
                    return _can_EngineCounterTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_EngineCounterTime = value;
                }
            }
        }

        public virtual TimeSpan? CAN_MovingTotalTime {
            get {
                lock (syncObj) {
                    return _can_MovingTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_MovingTotalTime = value;
                }
            }
        }

        public virtual TimeSpan? CAN_EngineLoadTotalTime {
            get {
                lock (syncObj) {
                    return _can_EngineLoadTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_EngineLoadTotalTime = value;
                }
            }
        }

        public virtual TimeSpan? CAN_ParkingBrakeTotalTime {
            get {
                lock (syncObj) {
                    return _can_ParkingBrakeTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_ParkingBrakeTotalTime = value;
                }
            }
        }
        
        public virtual TimeSpan? CAN_BrakingTotalTime {
            get {
                lock (syncObj) {
                    return _can_BrakingTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_BrakingTotalTime = value;
                }
            }
        }

        public virtual TimeSpan? CAN_IdleTotalTime {
            get {
                lock (syncObj) {
                    return _can_IdleTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_IdleTotalTime = value;
                }
            }
        }

        public virtual TimeSpan? CAN_CruiseControlTotalTime {
            get {
                lock (syncObj) {
                    return _can_CruiseControlTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_CruiseControlTotalTime = value;
                }
            }
        }

        public virtual TimeSpan? CAN_AcceleratorPedalTotalTime {
            get {
                lock (syncObj) {
                    return _can_AcceleratorPedalTotalTime;
                }
            }
            set {
                lock (syncObj) {
                    _can_AcceleratorPedalTotalTime = value;
                }
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Each property is read under its own short lock and passed positionally to the full
        /// constructor. The result shares no state with this instance, since every field is a value
        /// type. The reads are not one atomic snapshot, so a concurrent writer can leave the copy
        /// mixing old and new values.
        /// </summary>
        public virtual CANTelemetricInfo DeepCopy() {
            return new CANTelemetricInfo(this.TelemetricInfoTime, this.CAN_WeightKg, this.CAN_AverageRPMwithLoad, this.CAN_EngineCounterTime,
                                        this.CAN_MovingTotalTime, this.CAN_EngineLoadTotalTime, this.CAN_ParkingBrakeTotalTime,
                                        this.CAN_BrakingTotalTime, this.CAN_IdleTotalTime, this.CAN_CruiseControlTotalTime, this.CAN_AcceleratorPedalTotalTime);
        }
        #endregion
    }
}
