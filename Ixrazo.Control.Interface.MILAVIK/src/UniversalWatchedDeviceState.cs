/*
 * Holds the latest reported state of one universal watched device: message time, movement time,
 * network address and medium, position, inputs and outputs, supply voltages, GSM identifiers,
 * driver, temperature, CAN readings, alarm and accumulator flags, pager buttons, a charger flag
 * and four external sensor slots. Every property reads and writes its field under the inherited
 * syncObj lock. Reference-typed values are created empty on first read and are never returned as
 * null, while nullable values are stored exactly as given. Some values are computed on each read:
 * the alarm combines three sources, the accumulator percentage is clamped on read, and the
 * ignition, shady and acknowledge flags come from IUniversalWatchedDeviceStateUtils. No call order
 * is required between the properties.
 */
#region

using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Interface;
using Newtonsoft.Json;

#endregion

namespace Ixrazo.Control.Interface.MILAVIK
{
    #region Class: UniversalWatchedDeviceState

    /// <summary>
    /// The syncObj lock used by every accessor is inherited, not declared here, so all properties
    /// of one instance share a single lock with the base class. The IsIgnitionOn, IsAlarm, IsShady,
    /// IsAck, IsNoAck and SearchKeywords overrides replace the base versions of these members.
    /// </summary>
    public class UniversalWatchedDeviceState : WatchedDeviceState, IUniversalWatchedDeviceState
    {
        #region Variables

        /// <summary>
        /// Only the constructors and the MovementSensorActivationTimeout getter assign this field.
        /// There is no setter, so once the getter has created a timeout, that same instance is kept
        /// for the life of this state object.
        /// </summary>
        private ITimeout _movementSensorActivationTimeout = null;
        /// <summary>
        /// This field is not nullable, so until MessageTime is set it holds DateTime.MinValue, the
        /// default value. A state that has never received a message cannot be told apart from one
        /// stamped with that minimum value.
        /// </summary>
        private DateTime _messageTime;
        /// <summary>
        /// This field is nullable, unlike _messageTime, so "no movement yet" is stored as null
        /// rather than as a default date.
        /// </summary>
        private DateTime? _lastMovementTime;
        private IPAddress _ip;
        private CommunicationMedium? _medium;
        private Guid? _ipProviderID;
        private UniversalDevicePosition _position;
        /// <summary>
        /// The optional-value fields from here on start as null and are filled by their getters on
        /// first read. Reading a field through its property turns null into an empty instance. A
        /// field that was never touched therefore reads the same as one that was reset by assigning
        /// null.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _speedKmH;
        private UniversalDeviceIO _io;
        private UniversalDeviceAnalogInputs _analogInputs;
        private UniversalDeviceOptionalInt32Value _externalPowerVoltageMV;
        private UniversalDeviceOptionalInt32Value _backupPowerVoltageMV;
        private UniversalDeviceOptionalInt64Value _gsmOperatorID;
        private UniversalDeviceOptionalInt64Value _gsmCellID;
        private UniversalDeviceOptionalInt64Value _driverID;
        private UniversalDeviceOptionalInt64Value _lastDriverID;
        private UniversalDeviceOptionalDoubleValue _temperatureStC;
        /// <summary>
        /// The CAN fields are stored apart from the similar plain fields. For example,
        /// _can_SpeedKmH and _speedKmH are independent, and writing one never changes the other.
        /// </summary>
        private UniversalDeviceOptionalInt64Value _can_TachoM;
        private UniversalDeviceOptionalInt64Value _can_FuelConsumptionTotalMl;
        private UniversalDeviceOptionalInt32Value _can_FuelTankLevelL;
        private UniversalDeviceOptionalInt32Value _can_FuelTankLevelPercent;
        private UniversalDeviceOptionalInt32Value _can_EngineRPM;
        private UniversalDeviceOptionalInt32Value _can_SpeedKmH;
        private UniversalDeviceOptionalInt32Value _can_AcceleratorPedalPostionPercent;
        /// <summary>
        /// This holds only the raw flag. The Alarm getter combines it with two other alarm sources,
        /// so its value alone does not decide what Alarm returns.
        /// </summary>
        private bool _alarm;
        private UniversalDeviceOptionalBoolValue _alarmCardReader;
        private UniversalDeviceOptionalBoolValue _mainAcuError;
        private UniversalDeviceOptionalBoolValue _mainAcuAlarm;
        private UniversalDeviceOptionalBoolValue _backUpAcuError;
        /// <summary>
        /// This field is nullable and is never filled lazily. Null stays null until a caller
        /// assigns a time.
        /// </summary>
        private DateTime? _cardReaderEntryDelayStartTimeUTC;
        private UniversalDeviceOptionalBoolValue _pagerButton1Pressed;
        private UniversalDeviceOptionalBoolValue _pagerButton2Pressed;
        private UniversalDeviceOptionalBoolValue _pagerButton3Pressed;
        private UniversalDeviceOptionalBoolValue _pagerButton4Pressed;
        private UniversalDeviceOptionalBoolValue _chargerConnected;
        private UniversalDeviceOptionalInt32Value _mainAcuVoltagePercent;
        /// <summary>
        /// The four sensor slots are separate fields with no shared array, so code that handles all
        /// of them has to touch each property by name.
        /// </summary>
        private UniversalDeviceExternalSensor _externalSensor1;
        private UniversalDeviceExternalSensor _externalSensor2;
        private UniversalDeviceExternalSensor _externalSensor3;
        private UniversalDeviceExternalSensor _externalSensor4;

        #endregion

        #region Constructors

        /// <summary>
        /// The parameterless base constructor runs first. No optional-value field is touched here,
        /// so each one stays null until its property is first read.
        /// </summary>
        public UniversalWatchedDeviceState()
            : base()
        {
            // This leaves the timeout to be created lazily on first access.
            this._movementSensorActivationTimeout = null;
        }

        /// <summary>
        /// This works like the default constructor, except that the device type is passed on to the
        /// base constructor. The optional values still start null.
        /// </summary>
        public UniversalWatchedDeviceState(WatchedDeviceType extDeviceType)
            : base(extDeviceType)
        {
            // This matches the default constructor: the timeout is created lazily on first access.
            this._movementSensorActivationTimeout = null;
        }

        #endregion

        #region Properties

        #region Override properties

        /// <summary>
        /// This property is virtual and has no setter. Callers can configure or use the returned
        /// timeout, but they cannot replace it, and a subclass can only supply another one by
        /// overriding this getter.
        /// </summary>
        public virtual ITimeout MovementSensorActivationTimeout
        {
            get
            {
                // The timeout is created lazily under the lock, so concurrent first reads all
                // share one instance. Both constructors leave the field null, so nothing is
                // allocated until the first read.
                lock (syncObj)
                {
                    if (this._movementSensorActivationTimeout == null)
                    {
                        // The parameterless Timeout constructor is used, and nothing is configured
                        // here. Any duration or start has to be applied by whoever reads this
                        // property.
                        this._movementSensorActivationTimeout = new Timeout();
                    }

                    return this._movementSensorActivationTimeout;
                }
            }
        }

        /// <summary>
        /// The result is rebuilt on every read and never cached, so it follows the current Position
        /// without any update step. The getter as a whole is not wrapped in syncObj. Only the
        /// individual property reads inside it take the lock.
        /// </summary>
        public override string SearchKeywords
        {
            get
            {
                // The value is built fresh on each read, starting from the base keywords. The
                // place name is added only when it is neither null nor empty, followed by a space
                // so that later keywords stay separated.
                StringBuilder tsb = new StringBuilder(100);

                // The base keywords always come first, and no separator is inserted after them.
                // For example, base keywords "truck " and PlaceName "Depot" give "truck Depot ".
                // An empty PlaceName returns the base keywords unchanged.
                tsb.Append(base.SearchKeywords);

                // Position is never null, because its getter creates an empty position on demand.
                // Only PlaceName needs a null check.
                if (this.Position.PlaceName != null && this.Position.PlaceName.Length > 0)
                {
                    tsb.Append(this.Position.PlaceName);
                    tsb.Append(" ");
                }

                // Because of the trailing space added above, a non-empty place name always leaves
                // the result ending in a space.
                return tsb.ToString();
            }
        }

        #endregion

        #region IUniversalDevice

        /// <summary>
        /// No lock is taken and nothing is cached here. Each read asks the utility again, so the
        /// answer can change between two reads as other properties are updated.
        /// </summary>
        public override bool IsIgnitionOn
        {
            get
            {
                // The ignition, shady, acknowledged and not-acknowledged flags are derived by the
                // shared utility from this state rather than stored here.
                return IUniversalWatchedDeviceStateUtils.IsIgnitionOn(this);
            }
        }

        public override bool IsAlarm
        {
            get
            {
                // Alarm takes syncObj again inside this lock. That is allowed because Monitor
                // locks are reentrant on the same thread.
                lock (syncObj)
                {
                    // This delegates to Alarm, so it includes the card reader and main accumulator
                    // alarms as well as the stored flag.
                    return this.Alarm;
                }
            }
        }

        /// <summary>
        /// Like IsIgnitionOn, this is recomputed by the utility on every read from the current
        /// state of this instance.
        /// </summary>
        public override bool IsShady
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsShady(this);
            }
        }

        /// <summary>
        /// The acknowledge flag is derived here and not stored, so this class has no setter through
        /// which it could be forced.
        /// </summary>
        public override bool IsAck
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsAck(this);
            }
        }

        /// <summary>
        /// IsAck and IsNoAck come from separate utility calls. Nothing in this class requires them
        /// to be opposites.
        /// </summary>
        public override bool IsNoAck
        {
            get
            {
                return IUniversalWatchedDeviceStateUtils.IsNoAck(this);
            }
        }

        /// <summary>
        /// DateTime in universal time (UTC)
        /// </summary>
        public virtual DateTime MessageTime
        {
            // The lock keeps reads and writes of the DateTime consistent when state is shared
            // across threads, because a 64-bit struct read is not guaranteed to be atomic.
            get
            {
                lock (syncObj)
                {
                    return this._messageTime;
                }
            }
            // The setter neither checks nor converts DateTime.Kind, so keeping the value in UTC is
            // the caller's job. A local time assigned here is stored unchanged.
            set
            {
                lock (syncObj)
                {
                    this._messageTime = value;
                }
            }
        }

        /// <summary>
        /// Null means no movement time is known. The value is stored as given, without a default.
        /// </summary>
        public virtual DateTime? LastMovementTime
        {
            // No ordering is enforced between this value and MessageTime, and its DateTime.Kind is
            // not checked.
            get
            {
                lock (syncObj)
                {
                    return this._lastMovementTime;
                }

            }
            set
            {
                lock (syncObj)
                {
                    this._lastMovementTime = value;
                }
            }
        }

        /// <summary>
        /// The address is stored by reference, and null is allowed, unlike the optional-value
        /// properties that are replaced by an empty instance.
        /// </summary>
        public virtual IPAddress IP
        {
            // Assigning a new address replaces the stored reference under the lock. The address
            // object that the getter returns is shared with the caller.
            get
            {
                lock (syncObj)
                {
                    return this._ip;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._ip = value;
                }
            }
        }

        /// <summary>
        /// Null means the communication medium is not known.
        /// </summary>
        public virtual CommunicationMedium? Medium
        {
            // Null and any enum value are stored as given. There is no check that the value is a
            // defined CommunicationMedium member.
            get
            {
                lock (syncObj)
                {
                    return this._medium;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._medium = value;
                }
            }
        }

        /// <summary>
        /// Null means no IP provider is assigned.
        /// </summary>
        public virtual Guid? IPProviderID
        {
            // The nullable Guid is stored as given, so Guid.Empty and null are two different
            // states here.
            get
            {
                lock (syncObj)
                {
                    return this._ipProviderID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._ipProviderID = value;
                }
            }
        }

        public virtual UniversalDevicePosition Position
        {
            // The lock covers only reading, creating and replacing the field. Changes that callers
            // make later to members of the returned position are not guarded by this class's lock.
            get
            {
                lock (syncObj)
                {
                    // Like every optional-value property below, the getter never returns null. It
                    // creates an empty instance on first read, so callers can dereference it
                    // without checking.
                    if (this._position == null)
                    {
                        this._position = new UniversalDevicePosition();
                    }

                    return this._position;
                }
            }
            // SearchKeywords reads PlaceName from whichever position is stored. Replacing the
            // position here therefore changes the keywords on their next read.
            set
            {
                lock (syncObj)
                {
                    // A null assignment is replaced by a fresh empty instance rather than stored.
                    // This keeps the never-null rule, and clearing a value means resetting it to
                    // empty. The same pattern is repeated in every reference-typed setter in this
                    // class.
                    if (value != null)
                    {
                        // The caller's instance is stored by reference, not copied. Later changes
                        // made through either reference are visible to both.
                        this._position = value;
                    }
                    else
                    {
                        this._position = new UniversalDevicePosition();
                    }
                }
            }
        }

        /// <summary>
        /// This speed and CAN_SpeedKmH are separate values. A consumer that wants a single speed
        /// has to choose between them, because this class never merges them.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value SpeedKmH
        {
            get
            {
                lock (syncObj)
                {
                    // An empty optional value here means no speed has been reported, which is
                    // different from a reported speed of 0.
                    if (this._speedKmH == null)
                    {
                        this._speedKmH = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._speedKmH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._speedKmH = value;
                    }
                    else
                    {
                        this._speedKmH = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// The IO object is returned by reference, so a caller that changes inputs on it changes
        /// this state directly without going through the setter.
        /// </summary>
        public virtual UniversalDeviceIO IO
        {
            get
            {
                lock (syncObj)
                {
                    if (this._io == null)
                    {
                        this._io = new UniversalDeviceIO();
                    }

                    return this._io;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._io = value;
                    }
                    else
                    {
                        this._io = new UniversalDeviceIO();
                    }
                }
            }
        }

        /// <summary>
        /// Assigning null discards the previous analog inputs object and stores a new empty one.
        /// Any caller still holding the old object keeps a detached copy that this state no longer
        /// uses.
        /// </summary>
        public virtual UniversalDeviceAnalogInputs AnalogInputs
        {
            get
            {
                lock (syncObj)
                {
                    if (this._analogInputs == null)
                    {
                        this._analogInputs = new UniversalDeviceAnalogInputs();
                    }

                    return this._analogInputs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._analogInputs = value;
                    }
                    else
                    {
                        this._analogInputs = new UniversalDeviceAnalogInputs();
                    }
                }
            }
        }

        /// <summary>
        /// The external and backup supply voltages are separate, and neither is clamped or compared
        /// with the other, so any Int32 value is kept as reported.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value ExternalPowerVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    if (this._externalPowerVoltageMV == null)
                    {
                        this._externalPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._externalPowerVoltageMV;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._externalPowerVoltageMV = value;
                    }
                    else
                    {
                        this._externalPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// This voltage is independent of ExternalPowerVoltageMV, and assigning null here resets
        /// only this value.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value BackupPowerVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    if (this._backupPowerVoltageMV == null)
                    {
                        this._backupPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._backupPowerVoltageMV;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._backupPowerVoltageMV = value;
                    }
                    else
                    {
                        this._backupPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// The operator and cell identifiers use the Int64 wrapper, so values above the Int32
        /// maximum of 2,147,483,647 fit without overflow.
        /// </summary>
        public virtual UniversalDeviceOptionalInt64Value GSMOperatorID
        {
            get
            {
                lock (syncObj)
                {
                    if (this._gsmOperatorID == null)
                    {
                        this._gsmOperatorID = new UniversalDeviceOptionalInt64Value();
                    }

                    return this._gsmOperatorID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._gsmOperatorID = value;
                    }
                    else
                    {
                        this._gsmOperatorID = new UniversalDeviceOptionalInt64Value();
                    }
                }
            }
        }

        /// <summary>
        /// The operator and cell values are not linked. Setting a new cell leaves the operator
        /// value as it was.
        /// </summary>
        public virtual UniversalDeviceOptionalInt64Value GSMCellID
        {
            get
            {
                lock (syncObj)
                {
                    if (this._gsmCellID == null)
                    {
                        this._gsmCellID = new UniversalDeviceOptionalInt64Value();
                    }

                    return this._gsmCellID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._gsmCellID = value;
                    }
                    else
                    {
                        this._gsmCellID = new UniversalDeviceOptionalInt64Value();
                    }
                }
            }
        }

        /// <summary>
        /// Assigning a new driver here does not copy the old one into LastDriverID. No code in this
        /// class moves the previous value across, so both have to be set separately.
        /// </summary>
        public virtual UniversalDeviceOptionalInt64Value DriverID
        {
            get
            {
                lock (syncObj)
                {
                    if (this._driverID == null)
                    {
                        this._driverID = new UniversalDeviceOptionalInt64Value();
                    }

                    return this._driverID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._driverID = value;
                    }
                    else
                    {
                        this._driverID = new UniversalDeviceOptionalInt64Value();
                    }
                }
            }
        }

        /// <summary>
        /// This is kept as its own field next to DriverID, so the current and previous driver can
        /// differ. It is updated only through its own setter.
        /// </summary>
        public virtual UniversalDeviceOptionalInt64Value LastDriverID
        {
            get
            {
                lock (syncObj)
                {
                    if (this._lastDriverID == null)
                    {
                        this._lastDriverID = new UniversalDeviceOptionalInt64Value();
                    }

                    return this._lastDriverID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._lastDriverID = value;
                    }
                    else
                    {
                        this._lastDriverID = new UniversalDeviceOptionalInt64Value();
                    }
                }
            }
        }

        /// <summary>
        /// An empty value means no temperature reading, which is different from 0.
        /// </summary>
        public virtual UniversalDeviceOptionalDoubleValue TemperatureStC
        {
            // This is the only Double wrapper in the class, so fractional readings are kept as
            // they are, without rounding.
            get
            {
                lock (syncObj)
                {
                    if (this._temperatureStC == null)
                    {
                        this._temperatureStC = new UniversalDeviceOptionalDoubleValue();
                    }

                    return this._temperatureStC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._temperatureStC = value;
                    }
                    else
                    {
                        this._temperatureStC = new UniversalDeviceOptionalDoubleValue();
                    }
                }
            }
        }

        /// <summary>
        /// This uses the Int64 wrapper, like the GSM and driver values, so running totals above
        /// 2,147,483,647 are held without overflow.
        /// </summary>
        public virtual UniversalDeviceOptionalInt64Value CAN_TachoM
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_TachoM == null)
                    {
                        this._can_TachoM = new UniversalDeviceOptionalInt64Value();
                    }

                    return this._can_TachoM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_TachoM = value;
                    }
                    else
                    {
                        this._can_TachoM = new UniversalDeviceOptionalInt64Value();
                    }
                }
            }
        }

        /// <summary>
        /// Like CAN_TachoM, this total uses Int64, while the tank level properties below use Int32.
        /// </summary>
        public virtual UniversalDeviceOptionalInt64Value CAN_FuelConsumptionTotalMl
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_FuelConsumptionTotalMl == null)
                    {
                        this._can_FuelConsumptionTotalMl = new UniversalDeviceOptionalInt64Value();
                    }

                    return this._can_FuelConsumptionTotalMl;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_FuelConsumptionTotalMl = value;
                    }
                    else
                    {
                        this._can_FuelConsumptionTotalMl = new UniversalDeviceOptionalInt64Value();
                    }
                }
            }
        }

        /// <summary>
        /// The tank level in this unit and the percentage below are independent fields. No check
        /// keeps them consistent with each other.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value CAN_FuelTankLevelL
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_FuelTankLevelL == null)
                    {
                        this._can_FuelTankLevelL = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._can_FuelTankLevelL;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_FuelTankLevelL = value;
                    }
                    else
                    {
                        this._can_FuelTankLevelL = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike MainAcuVoltagePercent, this percentage is not clamped, so a stored 120 is still
        /// returned as 120.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value CAN_FuelTankLevelPercent
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_FuelTankLevelPercent == null)
                    {
                        this._can_FuelTankLevelPercent = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._can_FuelTankLevelPercent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_FuelTankLevelPercent = value;
                    }
                    else
                    {
                        this._can_FuelTankLevelPercent = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// The engine speed is stored as reported, with no range check.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value CAN_EngineRPM
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_EngineRPM == null)
                    {
                        this._can_EngineRPM = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._can_EngineRPM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_EngineRPM = value;
                    }
                    else
                    {
                        this._can_EngineRPM = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        public virtual UniversalDeviceOptionalInt32Value CAN_SpeedKmH
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_SpeedKmH == null)
                    {
                        this._can_SpeedKmH = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._can_SpeedKmH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_SpeedKmH = value;
                    }
                    else
                    {
                        this._can_SpeedKmH = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// This percentage is not clamped either. Only MainAcuVoltagePercent limits its value on
        /// read.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value CAN_AcceleratorPedalPostionPercent
        {
            get
            {
                lock (syncObj)
                {
                    if (this._can_AcceleratorPedalPostionPercent == null)
                    {
                        this._can_AcceleratorPedalPostionPercent = new UniversalDeviceOptionalInt32Value();
                    }

                    return this._can_AcceleratorPedalPostionPercent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._can_AcceleratorPedalPostionPercent = value;
                    }
                    else
                    {
                        this._can_AcceleratorPedalPostionPercent = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// USE ONLY WITH CROUPIER IO NR. 1
        /// </summary>
        public virtual bool Alarm
        {
            get
            {
                // For example, with _alarm false, AlarmCardReader empty and MainAcuAlarm holding
                // true, the result is true. Reading this property also creates empty
                // AlarmCardReader and MainAcuAlarm instances if they did not yet exist.
                lock (syncObj)
                {
                    // The reported alarm is true if the stored flag is set, or the card reader
                    // reports an alarm, or the main accumulator reports an alarm. An empty
                    // optional value counts as false. Setting Alarm to false therefore does not
                    // clear an alarm that comes from either of those two sources.
                    return (this._alarm ||
                        (this.AlarmCardReader.Value.HasValue ? this.AlarmCardReader.Value.Value : false) ||
                        (this.MainAcuAlarm.Value.HasValue ? this.MainAcuAlarm.Value.Value : false)
                        );
                }
            }
            // After Alarm is set to true, it stays true on read until it is set to false, even
            // when both of the other alarm sources are empty or false.
            set
            {
                lock (syncObj)
                {
                    // Only the device's own flag is stored. The card reader and accumulator alarms
                    // are kept in their own fields and are combined only when the value is read.
                    this._alarm = value;
                }
            }
        }

        public virtual UniversalDeviceOptionalBoolValue AlarmCardReader
        {
            // The Alarm getter calls this getter, so reading Alarm or IsAlarm is enough to create
            // this instance.
            get
            {
                lock (syncObj)
                {
                    if (this._alarmCardReader == null)
                    {
                        this._alarmCardReader = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._alarmCardReader;
                }
            }
            // Assigning an instance whose Value is true makes Alarm and IsAlarm read true at once,
            // without touching the _alarm field.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._alarmCardReader = value;
                    }
                    else
                    {
                        this._alarmCardReader = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// This error flag is not part of the Alarm calculation. Only MainAcuAlarm feeds into it,
        /// so a true value here does not raise Alarm.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue MainAcuError
        {
            get
            {
                lock (syncObj)
                {
                    if (this._mainAcuError == null)
                    {
                        this._mainAcuError = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._mainAcuError;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._mainAcuError = value;
                    }
                    else
                    {
                        this._mainAcuError = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// This is the second optional source combined into Alarm. Resetting it to empty by
        /// assigning null removes its contribution.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue MainAcuAlarm
        {
            get
            {
                lock (syncObj)
                {
                    if (this._mainAcuAlarm == null)
                    {
                        this._mainAcuAlarm = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._mainAcuAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._mainAcuAlarm = value;
                    }
                    else
                    {
                        this._mainAcuAlarm = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// Like MainAcuError, this error flag does not feed into Alarm.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue BackUpAcuError
        {
            get
            {
                lock (syncObj)
                {
                    if (this._backUpAcuError == null)
                    {
                        this._backUpAcuError = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._backUpAcuError;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._backUpAcuError = value;
                    }
                    else
                    {
                        this._backUpAcuError = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// This value is nullable and has no lazy default. Null means no entry delay has started,
        /// and it is stored and returned exactly as given.
        /// </summary>
        public virtual DateTime? CardReaderEntryDelayStartTimeUTC
        {
            get
            {
                // No check ties this start time to the card reader alarm. Both are stored and
                // cleared separately.
                lock (syncObj)
                {
                    return this._cardReaderEntryDelayStartTimeUTC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    this._cardReaderEntryDelayStartTimeUTC = value;
                }
            }
        }

        /// <summary>
        /// The four pager button flags are independent. An empty value means the state was not
        /// reported, which is different from not pressed.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue PagerButton1Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (this._pagerButton1Pressed == null)
                    {
                        this._pagerButton1Pressed = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._pagerButton1Pressed;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._pagerButton1Pressed = value;
                    }
                    else
                    {
                        this._pagerButton1Pressed = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// This works like PagerButton1Pressed: it is created empty, and assigning null resets only
        /// this button.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue PagerButton2Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (this._pagerButton2Pressed == null)
                    {
                        this._pagerButton2Pressed = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._pagerButton2Pressed;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._pagerButton2Pressed = value;
                    }
                    else
                    {
                        this._pagerButton2Pressed = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// This button's state is independent of the other three, with no shared storage.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue PagerButton3Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (this._pagerButton3Pressed == null)
                    {
                        this._pagerButton3Pressed = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._pagerButton3Pressed;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._pagerButton3Pressed = value;
                    }
                    else
                    {
                        this._pagerButton3Pressed = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// This is the last of the four button flags. Code that handles all buttons has to read
        /// each property by name.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue PagerButton4Pressed
        {
            get
            {
                lock (syncObj)
                {
                    if (this._pagerButton4Pressed == null)
                    {
                        this._pagerButton4Pressed = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._pagerButton4Pressed;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._pagerButton4Pressed = value;
                    }
                    else
                    {
                        this._pagerButton4Pressed = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// BOOL value indicating whether the external accumulator charger is connected.<br />
        /// true - the portable is connected to the charger;<br />
        /// false - the portable is not connected to the charger;<br />
        /// NOTE: This data should be supplied by the relevant COMMUNICATOR module(Firmware).
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue ChargerConnected
        {
            get
            {
                lock (syncObj)
                {
                    // An empty instance means the charger state was not reported, which is
                    // different from a reported false.
                    if (this._chargerConnected == null)
                    {
                        this._chargerConnected = new UniversalDeviceOptionalBoolValue();
                    }

                    return this._chargerConnected;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._chargerConnected = value;
                    }
                    else
                    {
                        this._chargerConnected = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }
        }

        /// <summary>
        /// Values read through this property always lie between 0 and 100 whenever a value is
        /// present.
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value MainAcuVoltagePercent
        {
            get
            {
                // The clamp runs inside the lock, so the check and the write-back to the stored
                // value happen as one step against other accessors of this instance.
                lock (syncObj)
                {
                    if (this._mainAcuVoltagePercent == null)
                    {
                        this._mainAcuVoltagePercent = new UniversalDeviceOptionalInt32Value();
                    }

                    // The getter clamps the stored percentage to the range 0 to 100 in place, so a
                    // reading of 130 becomes 100 and -5 becomes 0. The change stays on the shared
                    // instance, and every caller holding that object sees the clamped value
                    // afterwards.
                    if (this._mainAcuVoltagePercent.Value.HasValue)
                    {
                        // The clamp runs only when a value is present. An empty reading stays
                        // empty and is never turned into 0.
                        if (this._mainAcuVoltagePercent.Value > 100) { this._mainAcuVoltagePercent.Value = 100; }
                        // The upper and lower checks cannot both apply. After the first one sets
                        // the value to 100, the second sees 100 and leaves it.
                        if (this._mainAcuVoltagePercent.Value < 0) { this._mainAcuVoltagePercent.Value = 0; }
                    }

                    // The returned object is the same instance that was just clamped, not a copy.
                    return this._mainAcuVoltagePercent;
                }
            }
            // This setter does not clamp, unlike the getter. Only a later read through the getter
            // brings an out-of-range value back into 0 to 100.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // A value stored here is not clamped until the getter is next read, so the
                        // field can briefly hold a value above 100 or below 0.
                        this._mainAcuVoltagePercent = value;
                    }
                    else
                    {
                        this._mainAcuVoltagePercent = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }
        }

        /// <summary>
        /// The four external sensor slots are independent. Each one is created empty on first read
        /// and reset to empty when assigned null.
        /// </summary>
        public virtual UniversalDeviceExternalSensor ExternalSensor1
        {
            get
            {
                lock (syncObj)
                {
                    // An empty sensor instance is created with its parameterless constructor. Its
                    // contents are whatever that class sets by default.
                    if (this._externalSensor1 == null)
                    {
                        this._externalSensor1 = new UniversalDeviceExternalSensor();
                    }

                    return this._externalSensor1;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._externalSensor1 = value;
                    }
                    else
                    {
                        this._externalSensor1 = new UniversalDeviceExternalSensor();
                    }
                }
            }
        }

        public virtual UniversalDeviceExternalSensor ExternalSensor2
        {
            get
            {
                // Sensor slot 2 follows the same rules as slot 1: it is created empty on first
                // read and reset to empty when assigned null.
                lock (syncObj)
                {
                    if (this._externalSensor2 == null)
                    {
                        this._externalSensor2 = new UniversalDeviceExternalSensor();
                    }

                    return this._externalSensor2;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._externalSensor2 = value;
                    }
                    else
                    {
                        this._externalSensor2 = new UniversalDeviceExternalSensor();
                    }
                }
            }
        }

        public virtual UniversalDeviceExternalSensor ExternalSensor3
        {
            get
            {
                // Replacing sensor slot 3 leaves the other slots unchanged.
                lock (syncObj)
                {
                    if (this._externalSensor3 == null)
                    {
                        this._externalSensor3 = new UniversalDeviceExternalSensor();
                    }

                    return this._externalSensor3;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._externalSensor3 = value;
                    }
                    else
                    {
                        this._externalSensor3 = new UniversalDeviceExternalSensor();
                    }
                }
            }
        }

        public virtual UniversalDeviceExternalSensor ExternalSensor4
        {
            get
            {
                // The getter returns the stored sensor by reference, so changes made to its
                // members happen outside this class's lock.
                lock (syncObj)
                {
                    if (this._externalSensor4 == null)
                    {
                        this._externalSensor4 = new UniversalDeviceExternalSensor();
                    }

                    return this._externalSensor4;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        this._externalSensor4 = value;
                    }
                    else
                    {
                        this._externalSensor4 = new UniversalDeviceExternalSensor();
                    }
                }
            }
        }

        #endregion

        #endregion
    }
    #endregion

}
