/*
 * Holds one timestamped sample of engine RPM, accelerator pedal position and engine load, all
 * nullable, behind virtual properties that lock the instance's own syncObj for every single read
 * or write. DeepCopy builds a separate instance by reading the four properties and passing them to
 * the full constructor.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK {
    public class FMS3DRecordInfo {
        #region Private Vars
        private DateTime? _fms3DInfoTime;
        private Int16? _engineRPM;
        /// <summary>
        /// byte? holds 0 to 255 and is stored without a check, so a percent above 100 is kept
        /// exactly as given.
        /// </summary>
        private byte? _acceleratorPedalPostionPercent;
        private byte? _engineLoadPercent;


        private object syncObj = new object();
        #endregion
        #region Public Constructors
        public FMS3DRecordInfo() { }
        /// <summary>
        /// Values go through the virtual setters, so each one is written under the lock.
        /// </summary>
        public FMS3DRecordInfo(DateTime? extFMS3DInfoTime, Int16? extEngineRPM, byte? extAcceleratorPedalPostionPercent, byte? extEngineLoadPercent) {
            this.FMS3DInfoTime = extFMS3DInfoTime;
            this.EngineRPM = extEngineRPM;
            this.AcceleratorPedalPostionPercent = extAcceleratorPedalPostionPercent;
            this.EngineLoadPercent = extEngineLoadPercent;
        }
        #endregion


        #region Public Properties
        public virtual DateTime? FMS3DInfoTime {
            get {
                lock (syncObj) {
                    return _fms3DInfoTime;
                }
            }
            set {
                lock (syncObj) {
                    _fms3DInfoTime = value;
                }
            }
        }

        public virtual Int16? EngineRPM {
            get {
                lock (syncObj) {
                    return _engineRPM;
                }
            }
            set {
                lock (syncObj) {
                    _engineRPM = value;
                }
            }
        }

        public virtual byte? AcceleratorPedalPostionPercent {
            get {
                lock (syncObj) {
                    return _acceleratorPedalPostionPercent;
                }
            }
            set {
                lock (syncObj) {
                    _acceleratorPedalPostionPercent = value;
                }

            }
        }

        public virtual byte? EngineLoadPercent {
            get {
                lock (syncObj) {
                    return _engineLoadPercent;
                }
            }
            set {
                lock (syncObj) {
                    _engineLoadPercent = value;
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Each property is read under its own lock, so a concurrent writer can leave the copy
        /// mixing old and new values. All four fields are value types, so the copy shares no state
        /// with this instance.
        /// </summary>
        public virtual FMS3DRecordInfo DeepCopy() {
            return new FMS3DRecordInfo(this.FMS3DInfoTime, this.EngineRPM, this.AcceleratorPedalPostionPercent, this.EngineLoadPercent);
        }
        #endregion
    }


}
