/*
 * Keeps an archived copy of a level-type watched device's state. It is built either empty or from
 * a live LevelWatchedDeviceState, copied one member at a time. Both constructors pass
 * WatchedDeviceType.LevelGC_072 to the base, so every archive of this class has the same device
 * type tag. The copying constructor writes through the property setters, so a copy that comes back
 * null still leaves a usable default object. Object-typed members are deep-copied, while DateTime,
 * long, bool and nullable DateTime values are plain copies. The five status flags at the end store
 * nothing: ILevelWatchedDeviceStateUtils computes them from this archive's own properties, so they
 * follow any edit made to the archive after it is built.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// This is an archived, lockable copy of a level-type device state. Each property guards its
    /// backing field with syncObj, inherited from the base class. Reference-typed properties never
    /// return null: the getter creates a default instance on first read, and the setter replaces a
    /// null value with a new default. Code reading a property can therefore dereference the result
    /// without a null check.
    /// </summary>
    public class LevelWatchedDeviceStateArchive : WatchedDeviceStateArchive, ILevelWatchedDeviceState
    {
        #region Constructor
        /// <summary>
        /// This constructor leaves the state time at DateTime.MinValue and sets no member values.
        /// Every reference-typed property then creates its default object the first time it is
        /// read.
        /// </summary>
        public LevelWatchedDeviceStateArchive() : base(WatchedDeviceType.LevelGC_072, DateTime.MinValue)
        {
        }

        /// <summary>
        /// Builds the snapshot from a live state. extInstanceForDeepCopy must not be null, because
        /// its members are read straight away and a null would throw before any field is set. The
        /// archive's ID always starts as Guid.Empty here, and extDeviceID and extStateTime come
        /// from the caller, not from the source instance.
        /// </summary>
        public LevelWatchedDeviceStateArchive(Guid extDeviceID, DateTime extStateTime, LevelWatchedDeviceState extInstanceForDeepCopy)
            : base(WatchedDeviceType.LevelGC_072, extStateTime)
        {
            // The archive gets no identity of its own here. Two archives built by this constructor
            // share the same ID until a caller assigns one.
            ID = Guid.Empty;
            // DeviceID comes from the parameter, not from the source state. Nothing here checks
            // that it matches the device the live state belongs to, so the caller decides which
            // device the archive is filed under.
            DeviceID = extDeviceID;
            StateTime = extStateTime;
            // Reference-typed members are deep-copied so that later changes to the live state do
            // not reach this archive, and edits to the archive do not reach the live state. Each
            // property assignment takes syncObj on this instance only. Nothing here locks the
            // source, so the copy is not one atomic read of it.
            GPSPosition = extInstanceForDeepCopy.GPSPosition.DeepCopy();
            // Members are copied in the order listed. If any getter or DeepCopy call throws
            // partway through, the exception leaves the constructor and the half-filled archive
            // never reaches the caller.
            Inputs = extInstanceForDeepCopy.Inputs.DeepCopy();
            // If a DeepCopy call returns null, the receiving property setter stores a new default
            // object instead. The archive therefore holds an object for each of these members
            // whatever the copy returns.
            LevelProtocolRxMsg = extInstanceForDeepCopy.LevelProtocolRxMsg.DeepCopy();
            AwbLevelProtocolRxMsg = extInstanceForDeepCopy.AwbLevelProtocolRxMsg.DeepCopy();
            // DriverID is copied like the protocol members above it, so a later driver change on
            // the live state leaves this archive's driver data as it was when the archive was
            // built.
            DriverID = extInstanceForDeepCopy.DriverID.DeepCopy();
            CAN = extInstanceForDeepCopy.CAN.DeepCopy();
            AwbProtocolExtendeFunctions = extInstanceForDeepCopy.AwbProtocolExtendeFunctions.DeepCopy();
            OutConfirmed = extInstanceForDeepCopy.OutConfirmed.DeepCopy();
            PrimaryBordersCheckConfirmed = extInstanceForDeepCopy.PrimaryBordersCheckConfirmed.DeepCopy();
            SendRidesBookDataConfirmed =  extInstanceForDeepCopy.SendRidesBookDataConfirmed.DeepCopy();
            ServiceModeConfirmed = extInstanceForDeepCopy.ServiceModeConfirmed.DeepCopy();
            EURoamingConfirmed = extInstanceForDeepCopy.EURoamingConfirmed.DeepCopy();
            StandPlaceCheckConfirmed = extInstanceForDeepCopy.StandPlaceCheckConfirmed.DeepCopy();
            // CANTelemetricData is copied apart from CAN two lines up. The two live in different
            // fields with different types, and one copy does not affect the other.
            CANTelemetricData = extInstanceForDeepCopy.CANTelemetricData.DeepCopy();
            FMS3DRecordData = extInstanceForDeepCopy.FMS3DRecordData.DeepCopy();
            // GuardedRouteCheckState and NotificationSMS are not declared in this class, so they
            // are inherited members. The lazy-default and null-replacement setters listed below do
            // not cover them.
            GuardedRouteCheckState = extInstanceForDeepCopy.GuardedRouteCheckState.DeepCopy();
            NotificationSMS = extInstanceForDeepCopy.NotificationSMS.DeepCopy();
            // DateTime, long, bool and DateTime? values are copied by value, so plain assignment
            // already gives an independent copy.
            ReportAwbProtocolRedistributionLastMsgTimeUTC = extInstanceForDeepCopy.ReportAwbProtocolRedistributionLastMsgTimeUTC;
            // The address is a long and is copied by value. A fresh archive reads 0 for it, and a
            // copied archive reads exactly the source's number.
            ReportAwbProtocolRedistributionLastMsgBeginAddress = extInstanceForDeepCopy.ReportAwbProtocolRedistributionLastMsgBeginAddress;
            GarvovanStandingAlreadyReported = extInstanceForDeepCopy.GarvovanStandingAlreadyReported;
            // OutOfHomeCountryCheckState sits among the plain value copies but is still
            // deep-copied. It is an object, so direct assignment would share it with the live
            // state.
            OutOfHomeCountryCheckState = extInstanceForDeepCopy.OutOfHomeCountryCheckState.DeepCopy();
            // The copy takes the flag's current value at this moment. If the live state changes
            // the flag during the copy, the archive may pair it with start and exceed times read
            // at slightly different moments.
            LongStandingWithRouteCheckToOldPCOalreadyReported = extInstanceForDeepCopy.LongStandingWithRouteCheckToOldPCOalreadyReported;
            // A null start time in the source stays null here. It is not turned into
            // DateTime.MinValue, so HasValue on the archive still tells whether a start time was
            // recorded.
            LongStandingWithRouteCheckToOldPCOstartTimeUTC = extInstanceForDeepCopy.LongStandingWithRouteCheckToOldPCOstartTimeUTC;
            LongStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC = extInstanceForDeepCopy.LongStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC;
            NotLoggedInDriverCheckState = extInstanceForDeepCopy.NotLoggedInDriverCheckState.DeepCopy();
            LongGPSfailure = extInstanceForDeepCopy.LongGPSfailure.DeepCopy();
            // The voltage wrappers are objects, so they are deep-copied. Assigning the source
            // wrapper directly would let a later voltage update on the live state change the
            // reading stored in this archive.
            ExternalPowerVoltageMV = extInstanceForDeepCopy.ExternalPowerVoltageMV.DeepCopy();
            BackupPowerVoltageMV = extInstanceForDeepCopy.BackupPowerVoltageMV.DeepCopy();
            // Each input's blocked flag gets its own copy. IN2 and IN3 never share one wrapper
            // object here, even when both hold the same value.
            IN2isBlocked = extInstanceForDeepCopy.IN2isBlocked.DeepCopy();
            IN3isBlocked = extInstanceForDeepCopy.IN3isBlocked.DeepCopy();
            IN4isBlocked = extInstanceForDeepCopy.IN4isBlocked.DeepCopy();
            IN5isBlocked = extInstanceForDeepCopy.IN5isBlocked.DeepCopy();
            IN6isBlocked = extInstanceForDeepCopy.IN6isBlocked.DeepCopy();
            IN7isBlocked = extInstanceForDeepCopy.IN7isBlocked.DeepCopy();
            IN8isBlocked = extInstanceForDeepCopy.IN8isBlocked.DeepCopy();
            // CardReaderIsBlocked is stored in the field _cardReaderBlockState. The copy goes
            // through the property, so the field name does not matter to this line.
            CardReaderIsBlocked = extInstanceForDeepCopy.CardReaderIsBlocked.DeepCopy();
            // ConnectionFaultTime is a nullable DateTime, so assignment already copies the value.
            // A null in the source stays null in the archive.
            ConnectionFaultTime = extInstanceForDeepCopy.ConnectionFaultTime;
            // The bool is copied as is, so a fault the operator has already handled stays marked
            // as handled in the archive.
            ConnectionFaultAlreadyProcessedByoperator = extInstanceForDeepCopy.ConnectionFaultAlreadyProcessedByoperator;            
        }
        #endregion Constructor

        #region ILevelWatchedDeviceState implementation

        /// <summary>
        /// The lock covers only reading and swapping this reference. The returned object is shared,
        /// and changes made through it happen outside syncObj.
        /// </summary>
        private LevelGPSposition _gpsPosition;
        /// <summary>
        /// The property is virtual. An override that does not call base.GPSPosition drops both the
        /// syncObj lock and the null-to-default rule kept in this body.
        /// </summary>
        public virtual LevelGPSposition GPSPosition
        {
            get
            {
                // syncObj is one lock object shared by this instance's locked accessors. A reader
                // waiting here is blocked by any other locked property access on the same archive,
                // not only by access to GPSPosition.
                lock (syncObj)
                {
                    // Creation happens inside the lock, so two threads reading at the same moment
                    // get the same instance rather than two separate defaults.
                    if (_gpsPosition == null)
                        _gpsPosition = new LevelGPSposition();
                    // The stored reference is returned, not a copy. Two callers reading
                    // GPSPosition get the same object, and each sees in-place changes the other
                    // makes.
                    return _gpsPosition;
                }
            }
            // Reads and writes of _gpsPosition both go through syncObj, so the getter's lazy
            // creation cannot overwrite a value a concurrent setter has just stored.
            set
            {
                // The caller's object is stored as given, so the caller and the archive share it
                // afterwards. Pass a DeepCopy to keep them apart, as the constructor does.
                lock (syncObj)
                {
                    // A null assignment is stored as a fresh default object. After setting null,
                    // the getter returns an empty LevelGPSposition, not null.
                    if (value != null)
                        _gpsPosition = value;
                    else
                        _gpsPosition = new LevelGPSposition();
                }
            }
        }

        /// <summary>
        /// Uses the same lazy-default and null-replacement rule as GPSPosition.
        /// </summary>
        private LevelInputs _inputs;
        /// <summary>
        /// Example of the lazy-default rule. On a new archive, two reads of Inputs return the same
        /// LevelInputs object, created on the first read. After Inputs = null, the next read
        /// returns a different, freshly created LevelInputs.
        /// </summary>
        public virtual LevelInputs Inputs
        {
            get
            {
                lock (syncObj)
                {
                    if (_inputs == null)
                        _inputs = new LevelInputs();
                    return _inputs;
                }
            }
            // The setter never stores null, so after any assignment the getter's creation branch
            // is not taken again for this field.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _inputs = value;
                    else
                        _inputs = new LevelInputs();
                }
            }
        }

        /// <summary>
        /// Confirmed output settings follow the same rule: never null, and null on set becomes a
        /// new default.
        /// </summary>
        private LevelOutputsConfirmedSettings _outConfirmed;
        public virtual LevelOutputsConfirmedSettings OutConfirmed
        {
            get
            {
                lock (syncObj)
                {
                    // Reading OutConfirmed on a fresh archive has a side effect: it stores the
                    // created default. The field is no longer null afterwards, and later reads
                    // return that same object.
                    if (_outConfirmed == null)
                        _outConfirmed = new LevelOutputsConfirmedSettings();
                    return _outConfirmed;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _outConfirmed = value;
                    else
                        _outConfirmed = new LevelOutputsConfirmedSettings();
                }
            }
        }

        private LevelProtocolRxMsgInfo _levelProtocolRxMsg;
        /// <summary>
        /// LevelProtocolRxMsg and AwbLevelProtocolRxMsg below use separate fields and types.
        /// Replacing or resetting one with null leaves the other unchanged.
        /// </summary>
        public virtual LevelProtocolRxMsgInfo LevelProtocolRxMsg
        {
            get
            {
                lock (syncObj)
                {
                    if (_levelProtocolRxMsg == null)
                        _levelProtocolRxMsg = new LevelProtocolRxMsgInfo();
                    return _levelProtocolRxMsg;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _levelProtocolRxMsg = value;
                    else
                        _levelProtocolRxMsg = new LevelProtocolRxMsgInfo();
                }
            }
        }

        private AwbLevelProtocolRxMsgInfo _awbLevelProtocolRxMsg;
        public virtual AwbLevelProtocolRxMsgInfo AwbLevelProtocolRxMsg
        {
            get
            {
                lock (syncObj)
                {
                    // The same lazy creation applies. An archive that never had
                    // AwbLevelProtocolRxMsg set reports a default AwbLevelProtocolRxMsgInfo rather
                    // than null.
                    if (_awbLevelProtocolRxMsg == null)
                        _awbLevelProtocolRxMsg = new AwbLevelProtocolRxMsgInfo();
                    return _awbLevelProtocolRxMsg;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _awbLevelProtocolRxMsg = value;
                    else
                        _awbLevelProtocolRxMsg = new AwbLevelProtocolRxMsgInfo();
                }
            }
        }

        private DriverIDInfo _driverID;
        /// <summary>
        /// A null assigned here reads back as a new DriverIDInfo, so DriverID == null is false
        /// after any read. That test cannot tell an unset driver from a set one.
        /// </summary>
        public virtual DriverIDInfo DriverID
        {
            get
            {
                lock (syncObj)
                {
                    if (_driverID == null)
                        _driverID = new DriverIDInfo();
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
                        _driverID = new DriverIDInfo();
                }
            }
        }

        private CANInfo _can;
        /// <summary>
        /// A fresh CANInfo is created on the first read of an unset archive. Two archives created
        /// without copying each get their own CANInfo, not a shared one.
        /// </summary>
        public virtual CANInfo CAN
        {
            get
            {
                lock (syncObj)
                {
                    if (_can == null)
                        _can = new CANInfo();
                    return _can;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _can = value;
                    else
                        _can = new CANInfo();
                }
            }
        }
        private AwbProtocolExtendedFunctionsInfo _awbProtocolExtendeFunctions;
        /// <summary>
        /// The constructor copies this member under the same spelling, AwbProtocolExtendeFunctions.
        /// Renaming the property also means changing that constructor line.
        /// </summary>
        public virtual AwbProtocolExtendedFunctionsInfo AwbProtocolExtendeFunctions
        {
            get
            {
                lock (syncObj)
                {
                    if (_awbProtocolExtendeFunctions == null)
                        _awbProtocolExtendeFunctions = new AwbProtocolExtendedFunctionsInfo();
                    return _awbProtocolExtendeFunctions;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _awbProtocolExtendeFunctions = value;
                    else
                        _awbProtocolExtendeFunctions = new AwbProtocolExtendedFunctionsInfo();
                }
            }
        }
        /// <summary>
        /// Each confirmed-setting property below holds its own BoolConfirmedSettings instance.
        /// Assigning null gives a new default for that property alone.
        /// </summary>
        private BoolConfirmedSettings _primaryBordersCheckConfirmed;

        public virtual BoolConfirmedSettings PrimaryBordersCheckConfirmed {
            get {
                // Creation and return happen under one lock. Two threads that first read
                // PrimaryBordersCheckConfirmed at once receive the same BoolConfirmedSettings
                // object.
                lock (syncObj) {
                    if (_primaryBordersCheckConfirmed == null)
                        _primaryBordersCheckConfirmed = new BoolConfirmedSettings();
                    return _primaryBordersCheckConfirmed;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _primaryBordersCheckConfirmed = value;
                    else
                        _primaryBordersCheckConfirmed = new BoolConfirmedSettings();
                }
            }
        }
        private BoolConfirmedSettings _sendRidesBookDataConfirmed;

        public virtual BoolConfirmedSettings SendRidesBookDataConfirmed {
            get {
                // The pattern is the same as PrimaryBordersCheckConfirmed, with its own field.
                // Setting SendRidesBookDataConfirmed to null does not reset any other confirmed
                // setting.
                lock (syncObj) {
                    if (_sendRidesBookDataConfirmed == null)
                        _sendRidesBookDataConfirmed = new BoolConfirmedSettings();
                    return _sendRidesBookDataConfirmed;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _sendRidesBookDataConfirmed = value;
                    else
                        _sendRidesBookDataConfirmed = new BoolConfirmedSettings();
                }
            }
        }
        private BoolConfirmedSettings _serviceModeConfirmed;

        public virtual BoolConfirmedSettings ServiceModeConfirmed {
            get {
                // ServiceModeConfirmed is created lazily under syncObj like the others. The
                // default it reports is whatever a new BoolConfirmedSettings holds.
                lock (syncObj) {
                    if (_serviceModeConfirmed == null)
                        _serviceModeConfirmed = new BoolConfirmedSettings();
                    return _serviceModeConfirmed;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _serviceModeConfirmed = value;
                    else
                        _serviceModeConfirmed = new BoolConfirmedSettings();
                }
            }
        }
        private BoolConfirmedSettings _euRoamingConfirmed;

        /// <summary>
        /// Reads go through syncObj, and a null assignment still becomes a new default instance.
        /// </summary>
        public virtual BoolConfirmedSettings EURoamingConfirmed {
            get {
                lock (syncObj) {
                    if (_euRoamingConfirmed == null)
                        _euRoamingConfirmed = new BoolConfirmedSettings();
                    return _euRoamingConfirmed;
                }
            }
            set {
                if (value != null)
                    _euRoamingConfirmed = value;
                else
                    _euRoamingConfirmed = new BoolConfirmedSettings();
            }
        }
        private BoolConfirmedSettings _standPlaceCheckConfirmed;

        public virtual BoolConfirmedSettings StandPlaceCheckConfirmed {
            get {
                // StandPlaceCheckConfirmed is copied by DeepCopy in the constructor. On an archive
                // built from a live state, its first read returns that copy, not a new default.
                lock (syncObj) {
                    if (_standPlaceCheckConfirmed == null)
                        _standPlaceCheckConfirmed = new BoolConfirmedSettings();
                    return _standPlaceCheckConfirmed;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _standPlaceCheckConfirmed = value;
                    else
                        _standPlaceCheckConfirmed = new BoolConfirmedSettings();
                }
            }
        }

        private CANTelemetricInfo _canTelemetricData;
        /// <summary>
        /// CANTelemetricData follows the lazy-default rule, so an archive built by the
        /// parameterless constructor still reports a usable CANTelemetricInfo.
        /// </summary>
        public virtual CANTelemetricInfo CANTelemetricData
        {
            get
            {
                lock (syncObj)
                {
                    if (_canTelemetricData == null)
                        _canTelemetricData = new CANTelemetricInfo();
                    return _canTelemetricData;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _canTelemetricData = value;
                    else
                        _canTelemetricData = new CANTelemetricInfo();
                }
            }
        }

        private FMS3DRecordInfo _fms3DRecordData;
        /// <summary>
        /// Reading FMS3DRecordData on an archive that never had it set is not a pure read. It
        /// leaves a default FMS3DRecordInfo in the field for later reads.
        /// </summary>
        public virtual FMS3DRecordInfo FMS3DRecordData
        {
            get
            {
                lock (syncObj)
                {
                    if (_fms3DRecordData == null)
                        _fms3DRecordData = new FMS3DRecordInfo();
                    return _fms3DRecordData;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _fms3DRecordData = value;
                    else
                        _fms3DRecordData = new FMS3DRecordInfo();
                }
            }
        }

        /// <summary>
        /// This value type has no null case. Before it is assigned, it reads as default(DateTime),
        /// which is DateTime.MinValue.
        /// </summary>
        private DateTime _reportAwbProtocolRedistributionLastMsgTimeUTC;
        /// <summary>
        /// A DateTime read is not guaranteed to be atomic on every runtime. Taking syncObj for both
        /// read and write keeps a reader from seeing a value split between two writes.
        /// </summary>
        public virtual DateTime ReportAwbProtocolRedistributionLastMsgTimeUTC
        {
            get
            {
                // On a fresh archive this returns DateTime.MinValue. After the copying constructor
                // it returns the source's time unchanged.
                lock (syncObj)
                {
                    return _reportAwbProtocolRedistributionLastMsgTimeUTC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _reportAwbProtocolRedistributionLastMsgTimeUTC = value;
                }
            }
        }

        /// <summary>
        /// Before assignment this reads as 0.
        /// </summary>
        private long _reportAwbProtocolRedistributionLastMsgBeginAddress;
        /// <summary>
        /// A 64-bit long write is not guaranteed to be atomic on 32-bit runtimes. The lock keeps
        /// readers from seeing half of an update.
        /// </summary>
        public virtual long ReportAwbProtocolRedistributionLastMsgBeginAddress
        {
            get
            {
                lock (syncObj)
                {
                    return _reportAwbProtocolRedistributionLastMsgBeginAddress;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _reportAwbProtocolRedistributionLastMsgBeginAddress = value;
                }
            }
        }

        private bool _garvovanStandingAlreadyReported;
        /// <summary>
        /// For a bool, the lock gives ordering rather than atomicity: a value written under syncObj
        /// is visible to the next reader that takes syncObj.
        /// </summary>
        public virtual bool GarvovanStandingAlreadyReported
        {
            get
            {
                lock (syncObj)
                {
                    return _garvovanStandingAlreadyReported;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _garvovanStandingAlreadyReported = value;
                }
            }
        }

        /// <summary>
        /// The false initializer matches the bool default, so a fresh archive reports the same as
        /// it would without it.
        /// </summary>
        private bool _longStandingWithRouteCheckToOldPCOalreadyReported = false;
        public virtual bool LongStandingWithRouteCheckToOldPCOalreadyReported
        {
            get
            {
                lock (syncObj)
                {
                    return _longStandingWithRouteCheckToOldPCOalreadyReported;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _longStandingWithRouteCheckToOldPCOalreadyReported = value;
                }
            }
        }
        /// <summary>
        /// Null is a valid stored value here and is returned as-is. No default is substituted.
        /// </summary>
        private DateTime? _longStandingWithRouteCheckToOldPCOstartTimeUTC = null;
        /// <summary>
        /// DateTime.MinValue is an ordinary stored value here and is not treated as empty. Only
        /// HasValue on the result tells whether a start time is recorded.
        /// </summary>
        public virtual DateTime? LongStandingWithRouteCheckToOldPCOstartTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _longStandingWithRouteCheckToOldPCOstartTimeUTC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _longStandingWithRouteCheckToOldPCOstartTimeUTC = value;
                }
            }
        }
        /// <summary>
        /// Null is passed through unchanged, the same as the start time above.
        /// </summary>
        private DateTime? _longStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC;
        /// <summary>
        /// This time is read and written apart from the start time. Setting one does not clear or
        /// update the other, and each read takes the lock on its own.
        /// </summary>
        public virtual DateTime? LongStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _longStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _longStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC = value;
                }
            }
        }

        /// <summary>
        /// An optional bool wrapper. As with the other wrappers, the getter never returns null.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _longGPSfailure;

        /// <summary>
        /// A wrapper created on first read carries whatever a new UniversalDeviceOptionalBoolValue
        /// holds. That default is what an archive that never had the value set reports.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue LongGPSfailure
        {
            get
            {
                lock (syncObj)
                {
                    if (_longGPSfailure == null)
                        _longGPSfailure = new UniversalDeviceOptionalBoolValue();
                    return _longGPSfailure;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _longGPSfailure = value;
                    else
                        _longGPSfailure = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// Holds the voltage in an optional Int32 wrapper whose name marks the unit as millivolts,
        /// for example 12000 for 12 V. A null assignment becomes an empty wrapper.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _externalPowerVoltageMV;
        public virtual UniversalDeviceOptionalInt32Value ExternalPowerVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    // The empty wrapper created here is what a never-set archive reports for the
                    // external voltage. The field stores that wrapper, so later reads return it
                    // again.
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
        /// Follows the same millivolt wrapper rule as ExternalPowerVoltageMV.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _backupPowerVoltageMV;
        /// <summary>
        /// BackupPowerVoltageMV has its own field and wrapper. Setting ExternalPowerVoltageMV
        /// leaves this value as it was.
        /// </summary>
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
        /// The backing field name differs from the property name CardReaderIsBlocked. Searches for
        /// the field need to use _cardReaderBlockState.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _cardReaderBlockState;

        public virtual UniversalDeviceOptionalBoolValue CardReaderIsBlocked {
            get {
                lock (syncObj) {
                    // The null check and creation use _cardReaderBlockState, so the property name
                    // and the field name differ on every line of this accessor.
                    if (_cardReaderBlockState == null)
                        _cardReaderBlockState = new UniversalDeviceOptionalBoolValue();
                    return _cardReaderBlockState;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _cardReaderBlockState = value;
                    else
                        _cardReaderBlockState = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// IN2 through IN8 each hold a separate optional bool wrapper with the lazy-default rule.
        /// There is no IN1 entry among them.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in2isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN2isBlocked {
            get {
                lock (syncObj) {
                    // IN2isBlocked gets its own wrapper on first read. Reading it does not create
                    // the wrappers for IN3 to IN8, which stay null until read or set.
                    if (_in2isBlocked == null)
                        _in2isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in2isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in2isBlocked = value;
                    else
                        _in2isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }
        private UniversalDeviceOptionalBoolValue _in3isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN3isBlocked {
            get {
                lock (syncObj) {
                    // IN3isBlocked follows the same rule. A null assignment resets only this
                    // input's wrapper.
                    if (_in3isBlocked == null)
                        _in3isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in3isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in3isBlocked = value;
                    else
                        _in3isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }
        private UniversalDeviceOptionalBoolValue _in4isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN4isBlocked {
            get {
                lock (syncObj) {
                    // IN4isBlocked is created lazily under syncObj like the wrappers for the other
                    // inputs.
                    if (_in4isBlocked == null)
                        _in4isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in4isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in4isBlocked = value;
                    else
                        _in4isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        private UniversalDeviceOptionalBoolValue _in5isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN5isBlocked {
            get {
                lock (syncObj) {
                    // IN5isBlocked: the first read stores a default wrapper, and later reads
                    // return that same object.
                    if (_in5isBlocked == null)
                        _in5isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in5isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in5isBlocked = value;
                    else
                        _in5isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }
        private UniversalDeviceOptionalBoolValue _in6isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN6isBlocked {
            get {
                lock (syncObj) {
                    // IN6isBlocked: creation happens inside the lock, so two threads reading it at
                    // once share one wrapper.
                    if (_in6isBlocked == null)
                        _in6isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in6isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in6isBlocked = value;
                    else
                        _in6isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        private UniversalDeviceOptionalBoolValue _in7isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN7isBlocked {
            get {
                // IN7isBlocked: a null set becomes a new default, so this getter never returns
                // null.
                lock (syncObj) {
                    if (_in7isBlocked == null)
                        _in7isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in7isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in7isBlocked = value;
                    else
                        _in7isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }
        private UniversalDeviceOptionalBoolValue _in8isBlocked;

        public virtual UniversalDeviceOptionalBoolValue IN8isBlocked {
            get {
                // IN8isBlocked is the last input flag. The constructor copies IN2 through IN8 in
                // order, each as a separate DeepCopy.
                lock (syncObj) {
                    if (_in8isBlocked == null)
                        _in8isBlocked = new UniversalDeviceOptionalBoolValue();
                    return _in8isBlocked;
                }
            }
            set {
                lock (syncObj) {
                    if (value != null)
                        _in8isBlocked = value;
                    else
                        _in8isBlocked = new UniversalDeviceOptionalBoolValue();
                }
            }
        }

        /// <summary>
        /// Null is stored and returned unchanged.
        /// </summary>
        private DateTime? _connectionFaultTime;
        public virtual DateTime? ConnectionFaultTime
        {
            get
            {
                lock (syncObj)
                {
                    // A null returned here means no fault time is stored. Callers must check
                    // HasValue before reading Value, or the read throws InvalidOperationException.
                    return _connectionFaultTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _connectionFaultTime = value;
                }
            }
        }

        /// <summary>
        /// Before assignment this reads as false.
        /// </summary>
        private bool _connectionFaultAlreadyProcessedByoperator;
        public virtual bool ConnectionFaultAlreadyProcessedByoperator
        {
            get
            {
                lock (syncObj)
                {
                    // This flag and ConnectionFaultTime are locked one at a time. Reading both
                    // gives two separate snapshots that another thread can write between.
                    return _connectionFaultAlreadyProcessedByoperator;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _connectionFaultAlreadyProcessedByoperator = value;
                }
            }
        }
        #endregion ILevelWatchedDeviceState implementation

        #region IWatchedDeviceState
        
        /// <summary>
        /// Each status flag is computed on every read from the current property values by
        /// ILevelWatchedDeviceStateUtils. The result is not cached. Each property read inside takes
        /// syncObj separately, so flags read one after another may reflect different moments if
        /// another thread writes in between.
        /// </summary>
        public override bool IsIgnitionOn
        {
            // The utility gets this archive, so the result comes from the archived values, not
            // from the live state the archive was copied from. Editing the archive after
            // construction changes what this returns.
            get { return ILevelWatchedDeviceStateUtils.IsIgnitionOn(this); }
        }
        public override bool IsAlarm
        {
            // IsAlarm is recomputed on each read, so two reads with a write in between can return
            // different results for the same archive.
            get { return ILevelWatchedDeviceStateUtils.IsAlarm(this); }
        }
        public override bool IsShady
        {
            // IsShady, like the other flags, has no backing field in this class. It cannot be set
            // directly, only changed through the properties it is computed from.
            get { return ILevelWatchedDeviceStateUtils.IsShady(this); }
        }
        /// <summary>
        /// IsAck and IsNoAck are evaluated separately. Nothing in this class forces one to be the
        /// opposite of the other.
        /// </summary>
        public override bool IsAck
        {
            // The result depends only on what ILevelWatchedDeviceStateUtils.IsAck reads from this
            // archive, and it is recomputed on each access.
            get { return ILevelWatchedDeviceStateUtils.IsAck(this); }
        }
        public override bool IsNoAck
        {
            // IsNoAck is evaluated with its own call. Reading IsAck and then IsNoAck takes the
            // locks twice, so a write in between can affect only the second result.
            get { return ILevelWatchedDeviceStateUtils.IsNoAck(this); }
        }
        #endregion
    }
}
