/*
 * Base for archived device state entries, holding the fields every device type shares: device
 * type, device ID, state time and four check-state objects. Each property locks syncObj for its
 * single field. The check-state properties never hand out null; they create an empty state object
 * on first read or when null is written. Derived classes supply the five abstract flags and may
 * override the search keywords. The KnownType list names the derived archive types that a data
 * contract serializer accepts in place of this base.
 */
namespace Ixrazo.Control.Interface.MILAVIK {
    using System;
    using Ixrazo.Control.InterfaceSIL;
    using Ixrazo.Control.Interface.MILAVIK.Interface;
    using System.Runtime.Serialization;

    /// <summary>
    /// A data contract serializer needs these attributes to read or write a derived entry through a
    /// reference typed as this abstract class; a derived archive type not listed here is not
    /// handled that way.
    /// </summary>
    [KnownType(typeof(CytedorWatchedDeviceStateArchive))]
    [KnownType(typeof(LevelWatchedDeviceStateArchive))]
    [KnownType(typeof(UniversalWatchedDeviceStateArchive))]
    [KnownType(typeof(KKMWatchedDeviceStateArchive))]
    [KnownType(typeof(SXMWatchedDeviceStateArchive))]
    /// <summary>
    /// Base class for watched device's periodic state entries (telemetry messages, etc.). To be used in monitoring.
    /// </summary>
    public abstract class WatchedDeviceStateArchive: VersionedBusinessObjectBase, IWatchedDeviceState, ISearchKeywordsSupport {
        #region Fields - Private

        /// <summary>
        /// Holds the zero value of the enum until a constructor or setter assigns it; the
        /// parameterless constructor never sets it.
        /// </summary>
        private WatchedDeviceType _deviceType;
        private GuardedRouteCheckState _guardedRouteCheckState;
        private UserNotificationSMSState _notificationSMS;
        private OutOfHomeCountryCheckState _outOfHomeCountryCheckState;
        /// <summary>
        /// Guid.Empty until assigned; nothing here checks that a real ID was given.
        /// </summary>
        private Guid _deviceID;
        /// <summary>
        /// DateTime.MinValue until set, which is also what the Cytedor archive's parameterless
        /// constructor passes explicitly.
        /// </summary>
        private DateTime _stateTime;
        private NotLoggedInDriverCheckState _notLoggedInDriverCheckState;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public WatchedDeviceStateArchive() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="extDeviceType"></param>
        /// <param name="extStateTime"></param>
        public WatchedDeviceStateArchive(WatchedDeviceType extDeviceType, DateTime extStateTime) {
            // Assigns through the virtual properties rather than the fields, so a derived override
            // of DeviceType or StateTime would run here before the derived constructor body.
            DeviceType = extDeviceType;
            StateTime = extStateTime;
        }

        #endregion

        #region Properties - Public virtual
        public virtual WatchedDeviceType DeviceType { get {
                lock(syncObj) {
                    return _deviceType;
                }
            }
            set {
                lock(syncObj) {
                    _deviceType = value;
                }
            }
        }
        /// <summary>
        /// The getter writes the field on first access, so even a read takes the lock and may
        /// change state; callers always get an object they can change in place.
        /// </summary>
        public virtual GuardedRouteCheckState GuardedRouteCheckState { get {
                lock(syncObj) {
                    if(_guardedRouteCheckState == null)
                        _guardedRouteCheckState = new GuardedRouteCheckState();

                    return _guardedRouteCheckState;
                }
            }
            // Writing null resets the field to a fresh empty state rather than clearing it, so the
            // getter's non-null rule holds after any set.
            set {
                lock(syncObj) {
                    if(value != null) {
                        _guardedRouteCheckState = value;
                    }
                    else {
                        _guardedRouteCheckState = new GuardedRouteCheckState();
                    }
                }
            }
        }
        
        /// <summary>
        /// Sms state
        /// </summary>
        public virtual UserNotificationSMSState NotificationSMS { get {
                // Same lazy, never-null pattern as the route check state: the first read creates
                // an empty SMS state, and a null write replaces it with a new one.
                lock(syncObj) {
                    if(_notificationSMS == null)
                        _notificationSMS = new UserNotificationSMSState();

                    return _notificationSMS;
                }
            }
            set {
                lock(syncObj) {
                    if(value != null) {
                        _notificationSMS = value;
                    }
                    else {
                        _notificationSMS = new UserNotificationSMSState();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same never-null rule; changes made to the returned object are kept, since
        /// the field holds that same instance.
        /// </summary>
        public virtual OutOfHomeCountryCheckState OutOfHomeCountryCheckState
        {
            get
            {
                lock (syncObj)
                {
                    if (_outOfHomeCountryCheckState == null)
                        _outOfHomeCountryCheckState = new OutOfHomeCountryCheckState();

                    return _outOfHomeCountryCheckState;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        _outOfHomeCountryCheckState = value;
                    }
                    else
                    {
                        _outOfHomeCountryCheckState = new OutOfHomeCountryCheckState();
                    }
                }
            }
        }

        public virtual Guid DeviceID { get {
                lock(syncObj) {
                    return _deviceID;
                }
            }
            set {
                lock(syncObj) {
                    _deviceID = value;
                }
            }
        }
        public virtual DateTime StateTime { get {
                lock(syncObj) {
                    return _stateTime;
                }
            }
            set {
                lock(syncObj) {
                    _stateTime = value;
                }
            }
        }
        /// <summary>
        /// Same never-null rule as the other check states.
        /// </summary>
        public virtual NotLoggedInDriverCheckState NotLoggedInDriverCheckState { get {
                lock(syncObj) {
                    if(_notLoggedInDriverCheckState == null)
                        _notLoggedInDriverCheckState = new NotLoggedInDriverCheckState();

                    return _notLoggedInDriverCheckState;
                }
            }
            set {
                lock(syncObj) {
                    if(value != null) {
                        _notLoggedInDriverCheckState = value;
                    }
                    else {
                        _notLoggedInDriverCheckState = new NotLoggedInDriverCheckState();
                    }
                }
            }
        }

        public virtual string SearchKeywords {
            get {
                // Returns a single space rather than an empty string; derived archives that do not
                // override this, such as the Cytedor archive, yield just this space.
                return " ";
            }
        }
        #endregion

        #region Methods - Public

        /// <summary>
        /// Used to check if the tracker is on.
        /// </summary>
        public abstract bool IsIgnitionOn { get; }

        /// <summary>
        /// Used to check if watched device is in alarm.
        /// </summary>
        public abstract bool IsAlarm { get; }

        /// <summary>
        /// Used to check if received message is with bad content (field 'Shady').
        /// </summary>
        public abstract bool IsShady { get; }

        /// <summary>
        /// Used to check if watched device has in his queue messages where ack is needed or it's already downloaded/acked.
        /// </summary>
        public abstract bool IsAck { get; }

        /// <summary>
        /// Used to check if watched device is out of queue or osrtk mode because of watched device's decissions.
        /// </summary>
        public abstract bool IsNoAck { get; }

        #endregion
    } //end of class WatchedDeviceStateArchive
} //end of namespace Ixrazo.Control.Interface.MILAVIK
