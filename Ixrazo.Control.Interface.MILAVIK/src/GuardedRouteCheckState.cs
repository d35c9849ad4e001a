/*
 * Holds the run-time status of checking a device against a guarded route: whether a check runs,
 * which route is active, where and when the route began and ended, the travel direction and
 * whether the position is inside the route. Each property reads or writes under one shared lock.
 * That lock is also exposed through SyncObj and as a protected field, so callers and derived
 * classes can hold it across several property calls; because lock is reentrant, the property locks
 * inside still succeed. DeepCopy produces a detached copy with its own lock, and
 * IsOutsideRouteWithChecking derives one flag from two of the properties.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Status of the guarded route check
    /// </summary>
    public class GuardedRouteCheckState
    {
        /// <summary>
        /// False by default; together with InsideRoute it drives IsOutsideRouteWithChecking.
        /// </summary>
        private bool _routeCheckInProgress;
        private Guid _activeRouteID;
        private DateTime _routeBeginTime;
        private int _routeBeginLatitudeMs;
        private int _routeBeginLongitudeMs;
        /// <summary>
        /// Nullable, unlike RouteBeginTime; it stays null until a value is assigned.
        /// </summary>
        private DateTime? _routeEndTime;
        /// <summary>
        /// Plain ints that default to 0, so a 0 here cannot be told apart from a coordinate that
        /// was set to 0.
        /// </summary>
        private int _routeEndLatitudeMs;
        private int _routeEndLongitudeMs;
        /// <summary>
        /// Nullable, but the constructor sets it to true, so it is null only when a caller assigns
        /// null explicitly.
        /// </summary>
        private bool? _routeDirectionFromBeginToEnd;
        private bool _insideRoute;

        /// <summary>
        /// Returns the same object the properties lock on; holding lock(state.SyncObj) around
        /// several reads gives a consistent view, because no setter can run in between.
        /// </summary>
        public object SyncObj
        {
            get
            {
                return syncObj;
            }
        }

        // lock object for synchronization of all members - for all derived classes // protected
        protected object syncObj = new object();

        public GuardedRouteCheckState ()
        {
            // Runs through the virtual setter, so a derived override of
            // RouteDirectionFromBeginToEnd is called here before the derived constructor body has
            // run.
            RouteDirectionFromBeginToEnd = true;
        }

        public virtual bool RouteCheckInProgress
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeCheckInProgress;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeCheckInProgress = value;
                }
            }
        }

        public virtual Guid ActiveRouteID
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _activeRouteID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _activeRouteID = value;
                }
            }
        }

        public virtual DateTime RouteBeginTime
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeBeginTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeBeginTime = value;
                }
            }
        }

        public virtual int RouteBeginLatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeBeginLatitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeBeginLatitudeMs = value;
                }
            }
        }

        public virtual int RouteBeginLongitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeBeginLongitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeBeginLongitudeMs = value;
                }
            }
        }

        public virtual DateTime? RouteEndTime
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeEndTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeEndTime = value;
                }
            }
        }

        public virtual int RouteEndLatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeEndLatitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeEndLatitudeMs = value;
                }
            }
        }

        public virtual int RouteEndLongitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeEndLongitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeEndLongitudeMs = value;
                }
            }
        }

        public virtual bool? RouteDirectionFromBeginToEnd
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeDirectionFromBeginToEnd;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeDirectionFromBeginToEnd = value;
                }
            }
        }

        public virtual bool InsideRoute
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _insideRoute;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _insideRoute = value;
                }
            }
        }

        /// <summary>
        /// Each property is read with its own lock acquisition, so a writer on another thread can
        /// change values between reads; a caller that needs a consistent copy can hold SyncObj
        /// around the call. The copy always has the base type GuardedRouteCheckState and a new lock
        /// object, even when this is called on a derived instance.
        /// </summary>
        public virtual GuardedRouteCheckState DeepCopy()
        {
            // The object initializer runs after the constructor, so the constructor's true for
            // RouteDirectionFromBeginToEnd is overwritten with the source value, including null.
            var newState = new GuardedRouteCheckState
            {
                ActiveRouteID = ActiveRouteID,
                InsideRoute = InsideRoute,
                RouteBeginLatitudeMs = RouteBeginLatitudeMs,
                RouteBeginLongitudeMs = RouteBeginLongitudeMs,
                RouteBeginTime = RouteBeginTime,
                RouteDirectionFromBeginToEnd = RouteDirectionFromBeginToEnd,
                RouteEndLatitudeMs = RouteEndLatitudeMs,
                RouteEndLongitudeMs = RouteEndLongitudeMs,
                RouteEndTime = RouteEndTime,
                RouteCheckInProgress = RouteCheckInProgress
            };

            return newState;
        }

        /// <summary>
        /// Out of route, and route check was started once
        /// </summary>
        public virtual bool IsOutsideRouteWithChecking
        {
            get
            {
                // True only when a check has started and the position is outside:
                // RouteCheckInProgress true with InsideRoute false gives true, while a stopped
                // check gives false whatever InsideRoute is. This getter takes no lock itself;
                // each of the two property reads locks separately.
                return RouteCheckInProgress && !InsideRoute;
            }
        }
    }
}
