/*
 * Stores one record for a device and input: its state, begin and end times and positions, GPS
 * distance, a fuel total, and begin and end CAN readings from which the fuel and kilometre
 * differences are worked out. Each setter and getter takes a lock on syncObj. The derived
 * properties hold that same lock while they read both of their inputs, so a setter on another
 * thread cannot change one input halfway through the calculation.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RidesBookEngineCounter : VersionedBusinessObjectBase {
        /// <summary>
        /// Leaves every field at its default: DeviceID is Guid.Empty, Input is 0, both times are
        /// DateTime.MinValue, and the nullable values are null.
        /// </summary>
        public RidesBookEngineCounter() { }
        
        /// <summary>
        /// Sets State to NONE explicitly. All other fields keep the same defaults as the
        /// parameterless constructor.
        /// </summary>
        public RidesBookEngineCounter(Guid extDeviceID, byte extInput) {
            DeviceID = extDeviceID;
            Input = extInput;
            State = RidesBookEngineCounter_ProcessState.NONE;
        }

        private Guid _deviceID;
        public virtual Guid DeviceID {
            get { lock(syncObj) { return _deviceID; } }
            set { lock(syncObj) { _deviceID = value; } }
        }

        private byte _input;
        public virtual byte Input {
            get { lock(syncObj) { return _input; } }
            set { lock(syncObj) { _input = value; } }
        }

        private RidesBookEngineCounter_ProcessState _state;
        public virtual RidesBookEngineCounter_ProcessState State {
            get { lock(syncObj) { return _state; } }
            set { lock(syncObj) { _state = value; } }
        }

        private DateTime _beginTime;
        public virtual DateTime BeginTime {
            get { lock(syncObj) { return _beginTime; } }
            set { lock(syncObj) { _beginTime = value; } }
        }

        private DateTime _endTime;
        public virtual DateTime EndTime {
            get { lock(syncObj) { return _endTime; } }
            set { lock(syncObj) { _endTime = value; } }
        }

        /// <summary>
        /// The property getters lock syncObj again inside this lock, which works because C# locks
        /// are reentrant. If Begin is 10:00 and End is 10:45, the result is 45 minutes. If EndTime
        /// was never set, it is DateTime.MinValue and the span comes out negative.
        /// </summary>
        public virtual TimeSpan TimeLength {
            get { lock(syncObj) {
                    return (EndTime - BeginTime); } }
        }

        /// <summary>
        /// Stored on its own and not calculated from the CAN begin and end values below.
        /// </summary>
        private double? _fuelConsumptionTotalL;
        public virtual double? FuelConsumptionTotalL {
            get { lock(syncObj) { return _fuelConsumptionTotalL; } }
            set { lock(syncObj) { this._fuelConsumptionTotalL = value; } }
        }

        /// <summary>
        /// Null means no value was assigned, because nothing in this class fills these fields.
        /// </summary>
        private int? _beginLatitudeMs;
        public virtual int? BeginLatitudeMs {
            get { lock(syncObj) { return _beginLatitudeMs; } }
            set { lock(syncObj) { _beginLatitudeMs = value; } }
        }

        private int? _beginLongitudeMs;
        public virtual int? BeginLongitudeMs {
            get { lock(syncObj) { return _beginLongitudeMs; } }
            set { lock(syncObj) { _beginLongitudeMs = value; } }
        }

        private int? _beginHeightCm;
        public virtual int? BeginHeightCm {
            get { lock(syncObj) { return _beginHeightCm; } }
            set { lock(syncObj) { _beginHeightCm = value; } }
        }

        private int? _endLatitudeMs;
        public virtual int? EndLatitudeMs {
            get { lock(syncObj) { return _endLatitudeMs; } }
            set { lock(syncObj) { _endLatitudeMs = value; } }
        }

        private int? _endLongitudeMs;
        public virtual int? EndLongitudeMs {
            get { lock(syncObj) { return _endLongitudeMs; } }
            set { lock(syncObj) { _endLongitudeMs = value; } }
        }

        private int? _endHeightCm;
        public virtual int? EndHeightCm {
            get { lock(syncObj) { return _endHeightCm; } }
            set { lock(syncObj) { _endHeightCm = value; } }
        }

        /// <summary>
        /// Not nullable, so it reads 0 until set. It is kept separate from KmLengthByCAN.
        /// </summary>
        private double _kmLengthGPS;
        public virtual double KmLengthGPS {
            get { lock(syncObj) { return _kmLengthGPS; } }
            set { lock(syncObj) { _kmLengthGPS = value; } }
        }

        private double? _beginCAN_FuelConsumptionTotalL;
        public virtual double? BeginCAN_FuelConsumptionTotalL {
            get { lock(syncObj) { return _beginCAN_FuelConsumptionTotalL; } }
            set { lock (syncObj) { _beginCAN_FuelConsumptionTotalL = value; } }
        }

        private double? _endCAN_FuelConsumptionTotalL;
        public virtual double? EndCAN_FuelConsumptionTotalL {
            get { lock(syncObj) { return _endCAN_FuelConsumptionTotalL; } }
            set { lock (syncObj) { _endCAN_FuelConsumptionTotalL = value; } }
        }

        /// <summary>
        /// Returns null unless both readings exist. For example, a begin reading of 1200.5 and an
        /// end reading of 1212.0 give 11.5. The difference is not clamped, so an end reading lower
        /// than the begin reading gives a negative result.
        /// </summary>
        public virtual double? CAN_FuelConsumptionTotalL {
            get {
                lock (syncObj) {
                    return ((BeginCAN_FuelConsumptionTotalL != null)&&(EndCAN_FuelConsumptionTotalL != null)) ? 
                        ((double?)EndCAN_FuelConsumptionTotalL.Value - BeginCAN_FuelConsumptionTotalL.Value ) : ((double?)null);
                }
            }
        }
        
        private double? _beginCAN_TachoKm;
        public virtual double? BeginCAN_TachoKm {
            get {
                lock (syncObj) {
                    return _beginCAN_TachoKm;
                }
            }
            set {
                lock (syncObj) {
                    _beginCAN_TachoKm = value;
                }
            }
        }

        private double? _endCAN_TachoKm;
        public virtual double? EndCAN_TachoKm {
            get {
                lock (syncObj) {
                    return _endCAN_TachoKm;
                }
            }
            set {
                lock (syncObj) {
                    _endCAN_TachoKm = value;
                }
            }
        }

        /// <summary>
        /// Works the same way as CAN_FuelConsumptionTotalL. For example, a begin reading of 85000.0
        /// and an end reading of 85042.3 give 42.3. If either reading is missing, the result is
        /// null rather than 0.
        /// </summary>
        public virtual double? KmLengthByCAN {
            get {
                lock (syncObj) {
                    return ((BeginCAN_TachoKm != null && EndCAN_TachoKm != null) ?
                            ((double?)EndCAN_TachoKm.Value - BeginCAN_TachoKm.Value) : ((double?)null));
                }
            }
        }
    }
    
}
