/*
 * Holds a snapshot of a watched device's reported state as a set of properties layered on
 * WatchedDeviceStateArchive. Every field declared here is read and written inside a lock on
 * syncObj, which this class uses but does not declare, so a single get or set never interleaves
 * with another one, though a sequence of several property calls is not atomic. Wrapper-typed
 * readings are kept non-null: getters create an empty instance on first read and setters turn null
 * into a fresh empty instance. IsIgnitionOn, IsShady, IsAck and IsNoAck hand this object to
 * IUniversalWatchedDeviceStateUtils. IsAlarm and Alarm combine a stored bit with AlarmCardReader
 * and MainAcuAlarm, and MainAcuVoltagePercent is clamped into 0 to 100 when read.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// All accessors are virtual, so a subclass can replace the lazy creation, the locking or the
    /// clamping described below.
    /// </summary>
    public class UniversalWatchedDeviceStateArchive : WatchedDeviceStateArchive, IUniversalWatchedDeviceState
    {
        /// <summary>
        /// Leaves every field at its default: value fields start at default(DateTime) or null, and
        /// wrapper fields stay null until they are first read or assigned.
        /// </summary>
        public UniversalWatchedDeviceStateArchive()
        {
        }

        /// <summary>
        /// Passes the device type and state time straight to the base constructor and sets no field
        /// declared here, so readings start empty exactly as with the parameterless constructor.
        /// </summary>
        public UniversalWatchedDeviceStateArchive(WatchedDeviceType extDeviceType, DateTime extStateTime)
            : base(extDeviceType, extStateTime)
        {
        }

        /// <summary>
        /// Delegates to IUniversalWatchedDeviceStateUtils.IsIgnitionOn with this instance, and
        /// unlike IsAlarm this getter takes no lock itself.
        /// </summary>
        public override bool IsIgnitionOn
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsIgnitionOn(this);
            }
        }

        /// <summary>
        /// Returns the combined Alarm value rather than the raw stored bit, so it can be true even
        /// right after Alarm was set to false.
        /// </summary>
        public override bool IsAlarm
        {
            get
            {
                // Alarm locks the same syncObj again; the lock statement is built on Monitor,
                // which is reentrant for the owning thread, so the nested acquisition does not
                // block and the whole Alarm computation runs under one held lock.
                lock (syncObj)
                {
                    return Alarm;
                }
            }
        }

        /// <summary>
        /// Same delegation as IsIgnitionOn: the helper decides from this object, and no lock is
        /// taken in this getter.
        /// </summary>
        public override bool IsShady
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsShady(this);
            }
        }

        /// <summary>
        /// IsAck and IsNoAck come from two separate helper calls, so nothing in this class makes
        /// them opposites of each other.
        /// </summary>
        public override bool IsAck
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsAck(this);
            }
        }

        public override bool IsNoAck
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsNoAck(this);
            }
        }

        /// <summary>
        /// Locking both accessors means a reader gets either the old or the new DateTime whole,
        /// never a mix of the two while another thread assigns it.
        /// </summary>
        private DateTime _messageTime;
        public virtual DateTime MessageTime
        {
            get
            {
                lock (syncObj)
                {
                    return _messageTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _messageTime = value;
                }
            }
        }

        /// <summary>
        /// Null is a legal value and is stored as given; unlike the wrapper properties, no default
        /// object is substituted.
        /// </summary>
        private DateTime? _lastMovementTime;
        public virtual DateTime? LastMovementTime
        {
            get
            {
                lock (syncObj)
                {
                    return _lastMovementTime;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _lastMovementTime = value;
                }
            }
        }

        /// <summary>
        /// The reference is stored and returned as is, null included; the lock guards only the swap
        /// of the reference, not anything done through the returned object.
        /// </summary>
        private IPAddress _ip;
        public virtual IPAddress IP
        {
            get
            {
                lock (syncObj)
                {
                    return _ip;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _ip = value;
                }
            }
        }

        /// <summary>
        /// Nullable enum, so null stays a distinct state and is not mapped to any
        /// CommunicationMedium member.
        /// </summary>
        private CommunicationMedium? _medium;
        public virtual CommunicationMedium? Medium
        {
            get
            {
                lock (syncObj)
                {
                    return _medium;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _medium = value;
                }
            }
        }

        /// <summary>
        /// Nullable Guid, so null and Guid.Empty remain two different stored values.
        /// </summary>
        private Guid? _ipProviderID;
        public virtual Guid? IPProviderID
        {
            get
            {
                lock (syncObj)
                {
                    return _ipProviderID;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _ipProviderID = value;
                }
            }
        }

        /// <summary>
        /// First of the wrapper-backed readings, which all share one contract: the getter never
        /// returns null, and assigning null resets the slot to a fresh empty instance instead of
        /// storing null.
        /// </summary>
        private UniversalDevicePosition _position;
        public virtual UniversalDevicePosition Position
        {
            get
            {
                lock (syncObj)
                {
                    // Creation happens inside the lock, so two threads reading an unset slot at
                    // the same moment get the same instance, not two different ones.
                    if (_position == null)
                        _position = new UniversalDevicePosition();
                    // The stored instance itself is returned, so a caller that changes its members
                    // writes into this state object without syncObj being held.
                    return _position;
                }
            }

            set
            {
                lock (syncObj)
                {
                    // Replacing null with an empty object keeps the getter's non-null rule after
                    // an explicit null assignment; a non-null value is kept by reference, so the
                    // caller and this object then share it.
                    if (value != null)
                        _position = value;
                    else
                        _position = new UniversalDevicePosition();
                }
            }
        }

        /// <summary>
        /// SpeedKmH and CAN_SpeedKmH are separate slots; nothing in this class copies, compares or
        /// reconciles one with the other.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _speedKmH;
        public virtual UniversalDeviceOptionalInt32Value SpeedKmH
        {
            get
            {
                lock (syncObj)
                {
                    if (_speedKmH == null)
                        _speedKmH = new UniversalDeviceOptionalInt32Value();
                    return _speedKmH;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _speedKmH = value;
                    else
                        _speedKmH = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// The setter swaps the whole object, so a reader that took the previous instance keeps
        /// seeing the old one after a new IO is assigned.
        /// </summary>
        private UniversalDeviceIO _io;
        public virtual UniversalDeviceIO IO
        {
            get
            {
                lock (syncObj)
                {
                    if (_io == null)
                        _io = new UniversalDeviceIO();
                    return _io;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _io = value;
                    else
                        _io = new UniversalDeviceIO();
                }
            }
        }

        /// <summary>
        /// Reading this on a fresh object allocates an empty instance as a side effect, so even a
        /// read-only inspection changes the field from null to non-null.
        /// </summary>
        private UniversalDeviceAnalogInputs _analogInputs;
        public virtual UniversalDeviceAnalogInputs AnalogInputs
        {
            get
            {
                lock (syncObj)
                {
                    if (_analogInputs == null)
                        _analogInputs = new UniversalDeviceAnalogInputs();
                    return _analogInputs;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _analogInputs = value;
                    else
                        _analogInputs = new UniversalDeviceAnalogInputs();
                }
            }
        }

        /// <summary>
        /// ExternalPowerVoltageMV and BackupPowerVoltageMV use the Int32 wrapper and, unlike
        /// MainAcuVoltagePercent, are returned without any range check.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _externalPowerVoltageMV;
        public virtual UniversalDeviceOptionalInt32Value ExternalPowerVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    if (_externalPowerVoltageMV == null)
                        _externalPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    return _externalPowerVoltageMV;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _externalPowerVoltageMV = value;
                    else
                        _externalPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Kept in its own slot, independent of ExternalPowerVoltageMV; assigning one never touches
        /// the other.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _backupPowerVoltageMV;
        public virtual UniversalDeviceOptionalInt32Value BackupPowerVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    if (_backupPowerVoltageMV == null)
                        _backupPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    return _backupPowerVoltageMV;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _backupPowerVoltageMV = value;
                    else
                        _backupPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// GSMOperatorID and GSMCellID use the 64-bit wrapper, so values beyond the Int32 range are
        /// held without loss.
        /// </summary>
        private UniversalDeviceOptionalInt64Value _gsmOperatorID;
        public virtual UniversalDeviceOptionalInt64Value GSMOperatorID
        {
            get
            {
                lock (syncObj)
                {
                    if (_gsmOperatorID == null)
                        _gsmOperatorID = new UniversalDeviceOptionalInt64Value();
                    return _gsmOperatorID;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _gsmOperatorID = value;
                    else
                        _gsmOperatorID = new UniversalDeviceOptionalInt64Value();
                }
            }
        }

        private UniversalDeviceOptionalInt64Value _gsmCellID;
        public virtual UniversalDeviceOptionalInt64Value GSMCellID
        {
            get
            {
                lock (syncObj)
                {
                    if (_gsmCellID == null)
                        _gsmCellID = new UniversalDeviceOptionalInt64Value();
                    return _gsmCellID;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _gsmCellID = value;
                    else
                        _gsmCellID = new UniversalDeviceOptionalInt64Value();
                }
            }
        }

        /// <summary>
        /// DriverID and LastDriverID are independent slots; assigning DriverID does not move the
        /// previous value into LastDriverID.
        /// </summary>
        private UniversalDeviceOptionalInt64Value _driverID;
        public virtual UniversalDeviceOptionalInt64Value DriverID
        {
            get
            {
                lock (syncObj)
                {
                    if (_driverID == null)
                        _driverID = new UniversalDeviceOptionalInt64Value();
                    return _driverID;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _driverID = value;
                    else
                        _driverID = new UniversalDeviceOptionalInt64Value();
                }
            }
        }

        private UniversalDeviceOptionalInt64Value _lastDriverID;
        public virtual UniversalDeviceOptionalInt64Value LastDriverID
        {
            get
            {
                lock (syncObj)
                {
                    if (_lastDriverID == null)
                        _lastDriverID = new UniversalDeviceOptionalInt64Value();
                    return _lastDriverID;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _lastDriverID = value;
                    else
                        _lastDriverID = new UniversalDeviceOptionalInt64Value();
                }
            }
        }

        /// <summary>
        /// The only reading kept in the double-valued wrapper; the other readings use Int32, Int64
        /// or bool wrappers or structured types.
        /// </summary>
        private UniversalDeviceOptionalDoubleValue _temperatureStC;
        public virtual UniversalDeviceOptionalDoubleValue TemperatureStC
        {
            get
            {
                lock (syncObj)
                {
                    if (_temperatureStC == null)
                        _temperatureStC = new UniversalDeviceOptionalDoubleValue();
                    return _temperatureStC;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _temperatureStC = value;
                    else
                        _temperatureStC = new UniversalDeviceOptionalDoubleValue();
                }
            }
        }

        /// <summary>
        /// CAN_TachoM and CAN_FuelConsumptionTotalMl use the 64-bit wrapper, while the other CAN_
        /// readings use Int32.
        /// </summary>
        private UniversalDeviceOptionalInt64Value _can_TachoM;
        public virtual UniversalDeviceOptionalInt64Value CAN_TachoM
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_TachoM == null)
                        _can_TachoM = new UniversalDeviceOptionalInt64Value();
                    return _can_TachoM;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_TachoM = value;
                    else
                        _can_TachoM = new UniversalDeviceOptionalInt64Value();
                }
            }
        }

        private UniversalDeviceOptionalInt64Value _can_FuelConsumptionTotalMl;
        public virtual UniversalDeviceOptionalInt64Value CAN_FuelConsumptionTotalMl
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_FuelConsumptionTotalMl == null)
                        _can_FuelConsumptionTotalMl = new UniversalDeviceOptionalInt64Value();
                    return _can_FuelConsumptionTotalMl;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_FuelConsumptionTotalMl = value;
                    else
                        _can_FuelConsumptionTotalMl = new UniversalDeviceOptionalInt64Value();
                }
            }
        }

        /// <summary>
        /// CAN_FuelTankLevelL and CAN_FuelTankLevelPercent are stored separately; neither is
        /// derived from the other, and the percent value is not clamped here, unlike
        /// MainAcuVoltagePercent.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _can_FuelTankLevelL;
        public virtual UniversalDeviceOptionalInt32Value CAN_FuelTankLevelL
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_FuelTankLevelL == null)
                        _can_FuelTankLevelL = new UniversalDeviceOptionalInt32Value();
                    return _can_FuelTankLevelL;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_FuelTankLevelL = value;
                    else
                        _can_FuelTankLevelL = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        private UniversalDeviceOptionalInt32Value _can_FuelTankLevelPercent;
        public virtual UniversalDeviceOptionalInt32Value CAN_FuelTankLevelPercent
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_FuelTankLevelPercent == null)
                        _can_FuelTankLevelPercent = new UniversalDeviceOptionalInt32Value();
                    return _can_FuelTankLevelPercent;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_FuelTankLevelPercent = value;
                    else
                        _can_FuelTankLevelPercent = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Stored and returned as given, with no range or sign check on read or write.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _can_EngineRPM;
        public virtual UniversalDeviceOptionalInt32Value CAN_EngineRPM
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_EngineRPM == null)
                        _can_EngineRPM = new UniversalDeviceOptionalInt32Value();
                    return _can_EngineRPM;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_EngineRPM = value;
                    else
                        _can_EngineRPM = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        private UniversalDeviceOptionalInt32Value _can_SpeedKmH;
        public virtual UniversalDeviceOptionalInt32Value CAN_SpeedKmH
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_SpeedKmH == null)
                        _can_SpeedKmH = new UniversalDeviceOptionalInt32Value();
                    return _can_SpeedKmH;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_SpeedKmH = value;
                    else
                        _can_SpeedKmH = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Returned without clamping, so a number outside 0 to 100 passes through unchanged, unlike
        /// MainAcuVoltagePercent.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _can_AcceleratorPedalPostionPercent;
        public virtual UniversalDeviceOptionalInt32Value CAN_AcceleratorPedalPostionPercent
        {
            get
            {
                lock (syncObj)
                {
                    if (_can_AcceleratorPedalPostionPercent == null)
                        _can_AcceleratorPedalPostionPercent = new UniversalDeviceOptionalInt32Value();
                    return _can_AcceleratorPedalPostionPercent;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can_AcceleratorPedalPostionPercent = value;
                    else
                        _can_AcceleratorPedalPostionPercent = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Raw alarm bit set by callers; what Alarm returns also depends on AlarmCardReader and
        /// MainAcuAlarm.
        /// </summary>
        private Boolean _alarm;
        public virtual Boolean Alarm
        {
            get
            {
                lock (syncObj)
                {
                    // && binds tighter than ||, so this reads as _alarm OR (AlarmCardReader has a
                    // value and it is true) OR (MainAcuAlarm has a value and it is true); a null
                    // reading counts as no alarm. For example, _alarm false, AlarmCardReader.Value
                    // null and MainAcuAlarm.Value true gives true. Reading the two properties also
                    // creates their empty wrappers if they were unset.
                    return _alarm || AlarmCardReader.Value.HasValue && AlarmCardReader.Value.Value || MainAcuAlarm.Value.HasValue && MainAcuAlarm.Value.Value;
                }
            }

            // Writes only the stored bit; if AlarmCardReader or MainAcuAlarm holds true, setting
            // false here still leaves Alarm reading true until those readings change.
            set
            {
                lock (syncObj)
                {
                    _alarm = value;
                }
            }
        }

        /// <summary>
        /// Feeds the Alarm getter: a true Value here makes Alarm and IsAlarm true whatever the
        /// stored bit is.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _alarmCardReader;
        public virtual UniversalDeviceOptionalBoolValue AlarmCardReader
        {
            get
            {
                lock (syncObj)
                {
                    if (_alarmCardReader == null)
                        _alarmCardReader = new UniversalDeviceOptionalBoolValue();
                    return _alarmCardReader;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _alarmCardReader = value;
                    else
                        _alarmCardReader = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// Unlike MainAcuAlarm, this flag is not part of the Alarm getter's result, so setting it
        /// true does not make IsAlarm true.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _mainAcuError;
        public virtual UniversalDeviceOptionalBoolValue MainAcuError
        {
            get
            {
                lock (syncObj)
                {
                    if (_mainAcuError == null)
                        _mainAcuError = new UniversalDeviceOptionalBoolValue();
                    return _mainAcuError;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _mainAcuError = value;
                    else
                        _mainAcuError = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// Second reading that feeds Alarm; a Value of false or null has no effect on the result.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _mainAcuAlarm;
        public virtual UniversalDeviceOptionalBoolValue MainAcuAlarm
        {
            get
            {
                lock (syncObj)
                {
                    if (_mainAcuAlarm == null)
                        _mainAcuAlarm = new UniversalDeviceOptionalBoolValue();
                    return _mainAcuAlarm;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _mainAcuAlarm = value;
                    else
                        _mainAcuAlarm = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// Like MainAcuError, not included in Alarm.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _backUpAcuError;
        public virtual UniversalDeviceOptionalBoolValue BackUpAcuError
        {
            get
            {
                lock (syncObj)
                {
                    if (_backUpAcuError == null)
                        _backUpAcuError = new UniversalDeviceOptionalBoolValue();
                    return _backUpAcuError;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _backUpAcuError = value;
                    else
                        _backUpAcuError = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// Nullable timestamp stored as given; nothing here checks its DateTimeKind or converts it.
        /// </summary>
        private DateTime? _cardReaderEntryDelayStartTimeUTC;
        public virtual DateTime? CardReaderEntryDelayStartTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _cardReaderEntryDelayStartTimeUTC;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _cardReaderEntryDelayStartTimeUTC = value;
                }
            }
        }

        /// <summary>
        /// The four pager button flags are independent bool wrappers, each with its own lazily
        /// created instance, and none of them is included in Alarm.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _pagerButton1Pressed;
        public virtual UniversalDeviceOptionalBoolValue PagerButton1Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (_pagerButton1Pressed == null)
                        _pagerButton1Pressed = new UniversalDeviceOptionalBoolValue();
                    return _pagerButton1Pressed;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _pagerButton1Pressed = value;
                    else
                        _pagerButton1Pressed = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        private UniversalDeviceOptionalBoolValue _pagerButton2Pressed;
        public virtual UniversalDeviceOptionalBoolValue PagerButton2Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (_pagerButton2Pressed == null)
                        _pagerButton2Pressed = new UniversalDeviceOptionalBoolValue();
                    return _pagerButton2Pressed;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _pagerButton2Pressed = value;
                    else
                        _pagerButton2Pressed = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        private UniversalDeviceOptionalBoolValue _pagerButton3Pressed;
        public virtual UniversalDeviceOptionalBoolValue PagerButton3Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (_pagerButton3Pressed == null)
                        _pagerButton3Pressed = new UniversalDeviceOptionalBoolValue();
                    return _pagerButton3Pressed;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _pagerButton3Pressed = value;
                    else
                        _pagerButton3Pressed = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        private UniversalDeviceOptionalBoolValue _pagerButton4Pressed;
        public virtual UniversalDeviceOptionalBoolValue PagerButton4Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (_pagerButton4Pressed == null)
                        _pagerButton4Pressed = new UniversalDeviceOptionalBoolValue();
                    return _pagerButton4Pressed;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _pagerButton4Pressed = value;
                    else
                        _pagerButton4Pressed = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// A separate flag; it plays no part in MainAcuVoltagePercent or its clamping.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _chargerConnected;
        public virtual UniversalDeviceOptionalBoolValue ChargerConnected
        {
            get
            {
                lock (syncObj)
                {
                    if (_chargerConnected == null)
                        _chargerConnected = new UniversalDeviceOptionalBoolValue();
                    return _chargerConnected;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _chargerConnected = value;
                    else
                        _chargerConnected = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// The only property whose getter changes stored data: the value is kept as assigned and
        /// pulled into 0 to 100 when read.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _mainAcuVoltagePercent;
        public virtual UniversalDeviceOptionalInt32Value MainAcuVoltagePercent
        {
            get
            {
                lock (syncObj)
                {
                    if (_mainAcuVoltagePercent == null)
                        _mainAcuVoltagePercent = new UniversalDeviceOptionalInt32Value();
                    // A null Value means no reading and is left untouched.
                    if (_mainAcuVoltagePercent.Value.HasValue)
                    {
                        // The clamp writes back into the shared wrapper, so after the first read
                        // the out-of-range number is gone and every other holder of the same
                        // instance sees the clamped value. For example, 130 becomes 100, -5
                        // becomes 0 and 42 stays 42.
                        if (_mainAcuVoltagePercent.Value > 100)
                            _mainAcuVoltagePercent.Value = 100;
                        else
                            if (_mainAcuVoltagePercent.Value < 0)
                                _mainAcuVoltagePercent.Value = 0;
                    }
                    return _mainAcuVoltagePercent;
                }
            }

            // The setter stores values unchecked, so until the next read the wrapper may hold a
            // number outside 0 to 100.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _mainAcuVoltagePercent = value;
                    else
                        _mainAcuVoltagePercent = new UniversalDeviceOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Four external sensor slots, each with its own lazily created instance; two slots share
        /// an object only if a caller assigns the same instance to both.
        /// </summary>
        private UniversalDeviceExternalSensor _externalSensor1;
        public virtual UniversalDeviceExternalSensor ExternalSensor1
        {
            get
            {
                lock (syncObj)
                {
                    if (_externalSensor1 == null)
                        _externalSensor1 = new UniversalDeviceExternalSensor();
                    return _externalSensor1;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _externalSensor1 = value;
                    else
                        _externalSensor1 = new UniversalDeviceExternalSensor();
                }
            }
        }

        private UniversalDeviceExternalSensor _externalSensor2;
        public virtual UniversalDeviceExternalSensor ExternalSensor2
        {
            get
            {
                lock (syncObj)
                {
                    if (_externalSensor2 == null)
                        _externalSensor2 = new UniversalDeviceExternalSensor();
                    return _externalSensor2;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _externalSensor2 = value;
                    else
                        _externalSensor2 = new UniversalDeviceExternalSensor();
                }
            }
        }

        private UniversalDeviceExternalSensor _externalSensor3;
        public virtual UniversalDeviceExternalSensor ExternalSensor3
        {
            get
            {
                lock (syncObj)
                {
                    if (_externalSensor3 == null)
                        _externalSensor3 = new UniversalDeviceExternalSensor();
                    return _externalSensor3;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _externalSensor3 = value;
                    else
                        _externalSensor3 = new UniversalDeviceExternalSensor();
                }
            }
        }

        private UniversalDeviceExternalSensor _externalSensor4;
        public virtual UniversalDeviceExternalSensor ExternalSensor4
        {
            get
            {
                lock (syncObj)
                {
                    if (_externalSensor4 == null)
                        _externalSensor4 = new UniversalDeviceExternalSensor();
                    return _externalSensor4;
                }
            }

            set
            {
                lock (syncObj)
                {
                    // As in every wrapper setter, null resets the slot to an empty sensor instead
                    // of clearing it.
                    if (value != null)
                        _externalSensor4 = value;
                    else
                        _externalSensor4 = new UniversalDeviceExternalSensor();
                }
            }
        }
    }
}
