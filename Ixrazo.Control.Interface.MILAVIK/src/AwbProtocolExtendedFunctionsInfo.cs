/*
 * Holds one snapshot of a device's extended-function state: a nullable timestamp, seventeen
 * boolean flags and two integer minute periods. Every field is private and is reached only through
 * a virtual property whose getter and setter each lock the instance's own syncObj for that single
 * access. Values arrive either one at a time through the setters or all at once through the full
 * constructor, which also writes through those setters. DeepCopy reads every property and passes
 * the results back into the full constructor to build a separate instance.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK {
    public class AwbProtocolExtendedFunctionsInfo {
        #region private vars
        /// <summary>
        /// Null is the state when no time was supplied, and it is what the parameterless
        /// constructor leaves. The language does not guarantee that reads and writes of a nullable
        /// DateTime are atomic, so the lock in the property is what stops a reader from seeing a
        /// partly written value.
        /// </summary>
        private DateTime? _extendedFunctionsTime;
        /// <summary>
        /// Flags default to false. Nothing in this class derives one flag from another, so Out1On,
        /// Out1ActivationLimit and Out1ActiveWithIgnition can each be set to any combination.
        /// </summary>
        private bool _out1ActivationLimit;
        private bool _out2ActivationLimit;
        private bool _out1ActiveWithIgnition;
        private bool _out2ActiveWithIgnition;
        private bool _standPlaceCheckActive;
        private bool _sendRidesBookDataActive;
        private bool _euRoamingActive;
        private bool _primaryBordersCheckActive;
        private bool _serviceModeActive;
        private bool _alarm;
        private bool _alarmCardReader;
        private bool _mainAcuError;
        private bool _backUpAcuError;
        private bool _outOfPrimaryBorders;
        private bool _outOfSecondaryBorders;
        private bool _out1On;
        private bool _out2On;
        /// <summary>
        /// Both periods are stored exactly as given, with no range check. Zero, negative or very
        /// large minute counts are all accepted, and 0 is also the default, so a stored 0 cannot be
        /// told apart from a value that was never set.
        /// </summary>
        private int _alarmMsgPeriodMin;
        private int _autoMsgPeriodMin;

        /// <summary>
        /// There is one lock object per instance, and it is private, so outside code cannot lock on
        /// it. It guards single property accesses only, never a group of them, so a reader of
        /// several properties can see some values from one update and the rest from the next.
        /// </summary>
        private object syncObj = new object();
        #endregion
        #region Public Constructors
        /// <summary>
        /// Leaves every flag false, both periods 0 and the timestamp null.
        /// </summary>
        public AwbProtocolExtendedFunctionsInfo() { }
        /// <summary>
        /// The parameter order differs from the field order: the two int periods come before
        /// extOut1On and extOut2On. Positional callers such as DeepCopy depend on this order.
        /// Swapping two adjacent bool arguments would still compile and would silently exchange the
        /// two flags.
        /// </summary>
        public AwbProtocolExtendedFunctionsInfo(DateTime? extExtendedFunctionsTime,
            Boolean extOut1ActivationLimit,
            Boolean extOut2ActivationLimit,
            Boolean extOut1ActiveWithIgnition,
            Boolean extOut2ActiveWithIgnition,
            Boolean extStandPlaceCheckActive,
            Boolean extSendRidesBookDataActive,
            Boolean extEURoamingActive,
            Boolean extPrimaryBordersCheckActive,
            Boolean extServiceModeActive,
            Boolean extAlarm,
            Boolean extAlarmCardReader,
            Boolean extMainAcuError,
            Boolean extBackUpAcuError,
            Boolean extOutOfPrimaryBorders,
            Boolean extOutOfSecondaryBorders,
            int extAlarmMsgPeriodMin,
            int extAutoMsgPeriodMin,
            Boolean extOut1On,
            Boolean extOut2On) {
            // Each value is assigned through the virtual setter rather than the field, so it is
            // written under the lock. Any subclass override of a setter runs here, before the
            // subclass constructor body has run.
            this.ExtendedFunctionsTime = extExtendedFunctionsTime;
            this.Out1ActivationLimit = extOut1ActivationLimit;
            this.Out2ActivationLimit = extOut2ActivationLimit;
            this.Out1ActiveWithIgnition = extOut1ActiveWithIgnition;
            this.Out2ActiveWithIgnition = extOut2ActiveWithIgnition;
            this.StandPlaceCheckActive = extStandPlaceCheckActive;
            this.SendRidesBookDataActive = extSendRidesBookDataActive;
            this.EURoamingActive = extEURoamingActive;
            this.PrimaryBordersCheckActive = extPrimaryBordersCheckActive;
            this.ServiceModeActive = extServiceModeActive;
            this.Alarm = extAlarm;
            this.AlarmCardReader = extAlarmCardReader;
            this.MainAcuError = extMainAcuError;
            this.BackUpAcuError = extBackUpAcuError;
            this.OutOfPrimaryBorders = extOutOfPrimaryBorders;
            this.OutOfSecondaryBorders = extOutOfSecondaryBorders;
            this.Out1On = extOut1On;
            this.Out2On = extOut2On;
            this.AlarmMsgPeriodMin = extAlarmMsgPeriodMin;
            this.AutoMsgPeriodMin = extAutoMsgPeriodMin;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The getter returns a copy of the value taken while the lock is held. The lock is
        /// released on return, so the caller's copy can be out of date as soon as another thread
        /// writes.
        /// </summary>
        public virtual DateTime? ExtendedFunctionsTime {
            get {
                lock (syncObj) {
                    return _extendedFunctionsTime;
                }
            }
            set {
                lock (syncObj) {
                    _extendedFunctionsTime = value;
                }

            }
        }

        /// <summary>
        /// Every property after this one follows the same pattern: lock, read or write exactly one
        /// field, release. None of them validates input, raises a change notification or touches
        /// another field.
        /// </summary>
        public virtual bool Out1ActivationLimit {
            get {
                lock (syncObj) {
                    return _out1ActivationLimit;
                }
            }
            set {
                lock (syncObj) {
                    _out1ActivationLimit = value;
                }

            }
        }

        public virtual bool Out2ActivationLimit {
            get {
                lock (syncObj) {
                    return _out2ActivationLimit;
                }
            }
            set {
                lock (syncObj) {
                    _out2ActivationLimit = value;
                }

            }
        }

        public virtual bool Out1ActiveWithIgnition {
            get {
                lock (syncObj) {
                    return _out1ActiveWithIgnition;
                }
            }
            set {
                lock (syncObj) {
                    _out1ActiveWithIgnition = value;
                }
            }
        }

        public virtual bool Out2ActiveWithIgnition {
            get {
                lock (syncObj) {
                    return _out2ActiveWithIgnition;
                }
            }
            set {
                lock (syncObj) {
                    _out2ActiveWithIgnition = value;
                }
            }
        }

        public virtual bool StandPlaceCheckActive {
            get {
                lock (syncObj) {
                    return _standPlaceCheckActive;
                }
            }
            set {
                lock (syncObj) {
                    _standPlaceCheckActive = value;
                }
            }
        }

        public virtual bool SendRidesBookDataActive {
            get {
                lock (syncObj) {
                    return _sendRidesBookDataActive;
                }
            }
            set {
                lock (syncObj) {
                    _sendRidesBookDataActive = value;
                }
            }
        }

        public virtual bool EURoamingActive {
            get {
                lock (syncObj) {
                    return _euRoamingActive;
                }
            }
            set {
                lock (syncObj) {
                    _euRoamingActive = value;
                }
            }
        }

        public virtual bool PrimaryBordersCheckActive {
            get {
                lock (syncObj) {
                    return _primaryBordersCheckActive;
                }
            }
            set {
                lock (syncObj) {
                    _primaryBordersCheckActive = value;
                }
            }
        }

        public virtual bool ServiceModeActive {
            get {
                lock (syncObj) {
                    return _serviceModeActive;
                }
            }
            set {
                lock (syncObj) {
                    _serviceModeActive = value;
                }
            }
        }

        public virtual bool Alarm {
            get {
                lock (syncObj) {
                    return _alarm;
                }
            }
            set {
                lock (syncObj) {
                    _alarm = value;
                }
            }
        }

        public virtual bool AlarmCardReader {
            get {
                lock (syncObj) {
                    return _alarmCardReader;
                }
            }
            set {
                lock (syncObj) {
                    _alarmCardReader = value;
                }
            }
        }

        public virtual bool MainAcuError {
            get {
                lock (syncObj) {
                    return _mainAcuError;
                }
            }
            set {
                lock (syncObj) {
                    _mainAcuError = value;
                }
            }
        }

        public virtual bool BackUpAcuError {
            get {
                lock (syncObj) {
                    return _backUpAcuError;
                }
            }
            set {
                lock (syncObj) {
                    _backUpAcuError = value;
                }
            }
        }

        public virtual bool OutOfPrimaryBorders {
            get {
                lock (syncObj) {
                    return _outOfPrimaryBorders;
                }
            }
            set {
                lock (syncObj) {
                    _outOfPrimaryBorders = value;
                }
            }
        }

        public virtual bool OutOfSecondaryBorders {
            get {
                lock (syncObj) {
                    return _outOfSecondaryBorders;
                }
            }
            set {
                lock (syncObj) {
                    _outOfSecondaryBorders = value;
                }
            }
        }

        public virtual bool Out1On {
            get {
                lock (syncObj) {
                    return _out1On;
                }
            }
            set {
                lock (syncObj) {
                    _out1On = value;
                }
            }
        }

        public virtual bool Out2On {
            get {
                lock (syncObj) {
                    return _out2On;
                }
            }
            set {
                lock (syncObj) {
                    _out2On = value;
                }
            }
        }

        /// <summary>
        /// Read and written unchanged under the lock. Its partner AutoMsgPeriodMin is independent,
        /// and neither is compared with the other.
        /// </summary>
        public virtual int AlarmMsgPeriodMin {
            get {
                lock (syncObj) {
                    return _alarmMsgPeriodMin;
                }
            }
            set {
                lock (syncObj) {
                    _alarmMsgPeriodMin = value;
                }
            }
        }

        public virtual int AutoMsgPeriodMin {
            get {
                lock (syncObj) {
                    return _autoMsgPeriodMin;
                }
            }
            set {
                lock (syncObj) {
                    _autoMsgPeriodMin = value;
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reads each property through its getter, taking and releasing the lock once per value,
        /// then passes the values positionally to the full constructor. Every field is a value
        /// type, so the new object shares no state with this one. The values are not read under one
        /// lock, so a concurrent writer can leave the copy holding a mix of old and new values.
        /// Unless it is overridden, this method builds the base type even when called on a
        /// subclass.
        /// </summary>
        public virtual AwbProtocolExtendedFunctionsInfo DeepCopy() {
            return new AwbProtocolExtendedFunctionsInfo(this.ExtendedFunctionsTime, this.Out1ActivationLimit, this.Out2ActivationLimit, this.Out1ActiveWithIgnition,
                                                        this.Out2ActiveWithIgnition, this.StandPlaceCheckActive, this.SendRidesBookDataActive, this.EURoamingActive, this.PrimaryBordersCheckActive, this.ServiceModeActive,
                                                        this.Alarm, this.AlarmCardReader, this.MainAcuError, this.BackUpAcuError, this.OutOfPrimaryBorders, this.OutOfSecondaryBorders,
                                                        this.AlarmMsgPeriodMin, this.AutoMsgPeriodMin, this.Out1On, this.Out2On);
        }
        #endregion
    }
}
