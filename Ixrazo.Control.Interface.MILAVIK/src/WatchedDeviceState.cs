/*
 * Abstract base for the runtime state of a watched device. It keeps the device type, several
 * check-state objects, an SMS notification state and a timeout. The check-state and notification
 * properties create their object on first read and replace a null assignment with a fresh
 * instance, so callers can use them without null checks. The subclasses for each device kind are
 * listed as KnownType for data-contract serialization, and they supply the ignition, alarm, shady
 * and acknowledgement flags. Access goes through the inherited syncObj lock.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL.Portable;
using System.Runtime.Serialization;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    [KnownType(typeof(CytedorWatchedDeviceState))]
    [KnownType(typeof(KKMWatchedDeviceState))]
    [KnownType(typeof(UniversalWatchedDeviceState))]
    [KnownType(typeof(LevelWatchedDeviceState))]
    [KnownType(typeof(SXMWatchedDeviceState))]
    public abstract class WatchedDeviceState : MarkDeletedBusinessObjectBase, IWatchedDeviceState, ISearchKeywordsSupport
    {
        private WatchedDeviceType _deviceType;
        private GuardedRouteCheckState _guardedRouteCheckState;
        private UserNotificationSMSState _notificationSMS;
        private OutOfHomeCountryCheckState _outOfHomeCountryCheckState;
        private NotLoggedInDriverCheckState _notLoggedInDriverCheckState;
        private ITimeout _boschHiLocateMsgIntervalTimeout;

        public WatchedDeviceState() { }

        /// <summary>
        /// Parametric constructor, initializes the device type.
        /// </summary>
        public WatchedDeviceState(WatchedDeviceType extDeviceType)
            : this()
        {
            // The type is set through the property, so the write takes the lock.
            DeviceType = extDeviceType;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public WatchedDeviceState(WatchedDeviceState extInstanceForDeepCopy)
            : base(extInstanceForDeepCopy) // Don't forget to call base class copy constructor.
        {
            // After the base copy, only DeviceType is copied at this level. The check-state, SMS
            // state and timeout fields start null and are built fresh on first access, so they
            // don't carry over from the source.
            this.DeviceType = extInstanceForDeepCopy.DeviceType;
        }



        public virtual string SearchKeywords
        {
            get
            {
                // Appending the enum writes its name, so the result is the type name padded with
                // one space on each side, for example " Cytedor " for WatchedDeviceType.Cytedor.
                // The property is virtual, so subclasses can override it to add their own terms.
                System.Text.StringBuilder result = new System.Text.StringBuilder(100);
                result.Append(' ');
                result.Append(this.DeviceType);
                result.Append(' ');
                return result.ToString();
            }
        }

        public virtual WatchedDeviceType DeviceType
        {
            get { lock (syncObj) { return _deviceType; } }
            set { lock (syncObj) { _deviceType = value; } }
        }

        public virtual GuardedRouteCheckState GuardedRouteCheckState
        {
            get
            {
                lock (syncObj)
                {
                    // Lazy creation happens under the lock, so two threads reading at once get the
                    // same instance.
                    if (_guardedRouteCheckState == null)
                    {
                        _guardedRouteCheckState = new GuardedRouteCheckState();
                    }
                    return _guardedRouteCheckState;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A null assignment resets the field to a fresh default object instead of
                    // storing null, which keeps the getter's non-null rule.
                    if (value != null)
                    {
                        _guardedRouteCheckState = value;
                    }
                    else
                    {
                        _guardedRouteCheckState = new GuardedRouteCheckState();
                    }
                }
            }
        }

        public virtual UserNotificationSMSState NotificationSMS
        {
            get { lock (syncObj) {
                    // This follows the same create-on-read and null-reset rule as
                    // GuardedRouteCheckState.
                    if (_notificationSMS == null) { _notificationSMS = new UserNotificationSMSState(); }
                    return _notificationSMS;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        _notificationSMS = value;
                    }
                    else
                    {
                        _notificationSMS = new UserNotificationSMSState();
                    }
                }
            }
        }

        public virtual OutOfHomeCountryCheckState OutOfHomeCountryCheckState
        {
            get
            {
                lock (syncObj)
                {
                    if (_outOfHomeCountryCheckState == null)
                    {
                        _outOfHomeCountryCheckState = new OutOfHomeCountryCheckState();
                    }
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

        public virtual NotLoggedInDriverCheckState NotLoggedInDriverCheckState
        {
            get
            {
                // The out-of-home-country and not-logged-in-driver states follow the same
                // lazy-create and null-reset pattern.
                lock (syncObj)
                {
                    if (_notLoggedInDriverCheckState == null)
                    {
                        _notLoggedInDriverCheckState = new NotLoggedInDriverCheckState();
                    }
                    return _notLoggedInDriverCheckState;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        _notLoggedInDriverCheckState = value;
                    }
                    else
                    {
                        _notLoggedInDriverCheckState = new NotLoggedInDriverCheckState();
                    }
                }
            }
        }

        /// <summary>
        /// This property is read-only. The timeout is created once on first read, and the same
        /// object is returned afterwards. There is no setter to replace it, so callers keep working
        /// with that one instance.
        /// </summary>
        public virtual ITimeout BoschHiLocateMsgIntervalTimeout
        {
            get
            {
                lock (syncObj)
                {
                    if (_boschHiLocateMsgIntervalTimeout == null)
                    {
                        _boschHiLocateMsgIntervalTimeout = new Timeout();
                    }
                    return _boschHiLocateMsgIntervalTimeout;
                }
            }
        }

        /// <summary>
        /// Each concrete subclass must supply these five flags, because the base class stores no
        /// value for them.
        /// </summary>
        public abstract bool IsIgnitionOn
        {
            get;
        }

        public abstract bool IsAlarm
        {
            get;
        }

        public abstract bool IsShady
        {
            get;
        }

        public abstract bool IsAck
        {
            get;
        }

        public abstract bool IsNoAck
        {
            get;
        }
    }
}
