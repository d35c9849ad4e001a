/*
 * Presents one engine-counter record for a view. The second constructor copies device, record,
 * input, time, fuel and distance values from a RidesBookEngineCounter and derives a calibrated
 * running time, while the first constructor leaves every field at its default. Settable values
 * raise change notifications through the base class. Each setter that feeds a converted property
 * also raises that derived property's name, so the gallon and mile figures stay in step with
 * litres and kilometres. DeviceID, RecordID and Input raise no notification and are set only in
 * the constructor.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    public class RidesBookEngineCounterRecordInfoItem : NotifyPropertyChangedBase {
        private Guid _deviceID;
        private Guid _recordID;
        private byte _intput;
        private DateTime _beginTime;
        private DateTime _endTime;
        private TimeSpan _timeLength;
        private TimeSpan _timeLengthCalibrated;
        /// <summary>
        /// Null means there is no fuel figure, and the derived gallon value is then null as well.
        /// </summary>
        private double? _fuelConsumptionTotalL;
        private double? _can_FuelConsumptionTotalL;
        private double _kmLengthGPS;
        private double? _kmLengthByCAN;

        /// <summary>
        /// Leaves DeviceID and RecordID as Guid.Empty, the times as DateTime.MinValue and
        /// TimeSpan.Zero, and the nullable readings as null.
        /// </summary>
        public RidesBookEngineCounterRecordInfoItem(IUIDispatcher extUIdispatcher)
            : base(extUIdispatcher) {
        }

        /// <summary>
        /// extEC must not be null, because it is dereferenced without a check.
        /// extEngineCounterCalibration scales only the calibrated time, not the fuel or distance
        /// values.
        /// </summary>
        public RidesBookEngineCounterRecordInfoItem(IUIDispatcher extUIdispatcher, RidesBookEngineCounter extEC, float extEngineCounterCalibration)
            : base(extUIdispatcher) {
            DeviceID = extEC.DeviceID;
            BeginTime = extEC.BeginTime;
            EndTime = extEC.EndTime;
            Input = extEC.Input;
            RecordID = extEC.ID;
            TimeLength = extEC.TimeLength;
            // Multiplies the raw tick count by the calibration factor and rounds to whole ticks.
            // For example, a 2-hour reading with factor 1.1 gives roughly 2 hours 12 minutes. The
            // value is computed once here, so later changes to TimeLength do not update it.
            TimeLengthCalibrated=new TimeSpan((long)Math.Round(extEC.TimeLength.Ticks*extEngineCounterCalibration));
            FuelConsumptionTotalL = extEC.FuelConsumptionTotalL;
            CAN_FuelConsumptionTotalL = extEC.CAN_FuelConsumptionTotalL;
            KmLengthGPS = extEC.KmLengthGPS;
            KmLengthByCAN = extEC.KmLengthByCAN;
        }

        #region 引擎/ 计数器数据
        public Guid DeviceID {
            get {
                return _deviceID;
            }
            private set {
                _deviceID = value;
            }
        }

        public Guid RecordID {
            get {
                return _recordID;
            }
            private set {
                _recordID = value;
            }
        }

        public byte Input {
            get {
                return _intput;
            }
            private set {
                _intput=value;
            }
        }

        public virtual DateTime BeginTime {
            get {
                return _beginTime;
            }
            set {
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and raises nothing.
                if (value != _beginTime) {
                    _beginTime = value;
                    this.CallPropertyChanged("BeginTime");
                }
            }
        }

        public virtual DateTime EndTime {
            get {
                return _endTime;
            }
            set {
                if (value != _endTime) {
                    _endTime = value;
                    this.CallPropertyChanged("EndTime");
                }
            }
        }

        public virtual TimeSpan TimeLength {
            get {
                return _timeLength;
            }
            set {
                if (value != _timeLength) {
                    _timeLength = value;
                    this.CallPropertyChanged("TimeLength");
                }
            }
        }

        public virtual TimeSpan TimeLengthCalibrated {
            get {
                return _timeLengthCalibrated;
            }
            private set {
                if (value != _timeLengthCalibrated) {
                    _timeLengthCalibrated = value;
                    this.CallPropertyChanged("TimeLengthCalibrated");
                }
            }
        }        

        public virtual double? FuelConsumptionTotalL {
            get {
                return _fuelConsumptionTotalL;
            }
            set {
                if (value != _fuelConsumptionTotalL) {
                    _fuelConsumptionTotalL = value;
                    this.CallPropertyChanged("FuelConsumptionTotalL");
                    // Both names are raised together so that a view bound to the gallon figure
                    // refreshes when the litre figure changes.
                    this.CallPropertyChanged("FuelConsumptionTotalGal");
                }
            }
        }

        public virtual double? FuelConsumptionTotalGal {
            get {
                // Null litres stay null. Otherwise the conversion runs on every read and is not
                // cached.
                if (this.FuelConsumptionTotalL != null) {
                    return this.FuelConsumptionTotalL.Value.LitresToImperialGallons();
                }
                return null;
            }
        }

        public virtual double? CAN_FuelConsumptionTotalL {
            get {
                return _can_FuelConsumptionTotalL;
            }
            // The setter is private, so the CAN fuel reading is fixed at construction, unlike the
            // settable FuelConsumptionTotalL.
            private set {
                if (value != _can_FuelConsumptionTotalL) {
                    _can_FuelConsumptionTotalL = value;
                    this.CallPropertyChanged("CAN_FuelConsumptionTotalL");
                    this.CallPropertyChanged("CAN_FuelConsumptionTotalGal");
                }
            }
        }

        public virtual double? CAN_FuelConsumptionTotalGal {
            get {
                if (this.CAN_FuelConsumptionTotalL != null) {
                    return this.CAN_FuelConsumptionTotalL.Value.LitresToImperialGallons();
                }
                return null;
            }
        }

        public virtual double KmLengthGPS {
            get {
                return _kmLengthGPS;
            }
            set {
                // This is an exact double comparison, so any difference, however small, raises
                // both KmLengthGPS and MileLengthGPS.
                if (value != _kmLengthGPS) {
                    _kmLengthGPS = value;
                    this.CallPropertyChanged("KmLengthGPS");
                    this.CallPropertyChanged("MileLengthGPS");
                }
            }
        }

        public virtual double MileLengthGPS {
            get {
                // The value is not nullable, so an unset GPS distance reads as the conversion of 0
                // rather than as no value.
                return this.KmLengthGPS.KmToImperialMiles();
            }
        }

        public virtual double? KmLengthByCAN {
            get {
                return _kmLengthByCAN;
            }
            set {
                // This is a nullable comparison: going from null to a value, or from a value back
                // to null, counts as a change, while null to null does not.
                if (value != _kmLengthByCAN) {
                    _kmLengthByCAN = value;
                    this.CallPropertyChanged("KmLengthByCAN");
                    this.CallPropertyChanged("MileLengthByCAN");
                }
            }
        }

        public virtual double? MileLengthByCAN {
            get {
                if (this.KmLengthByCAN != null) {
                    return this.KmLengthByCAN.Value.KmToImperialMiles();
                }
                return null;
            }
        }
        #endregion
    }       
}
