/*
 * Holds the per-device settings of the guarded route module: whether route checking is active,
 * whether a route starts and stops automatically, which route is used, its width in metres and
 * several reporting flags. The constructor turns on auto start and auto stop and sets the width to
 * DEFAULT_ROUTE_WIDTH_M; every other field starts at false or Guid.Empty. All properties read and
 * write under one private lock. DeepCopy builds an independent instance with its own lock by
 * reading each property in turn.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Configuration of guarded route module for one device at DS
    /// </summary>
    public class GuardedRouteConfig
    {
        /// <summary>
        /// A public const, so its value is copied into any assembly that uses it at compile time;
        /// changing it reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const int DEFAULT_ROUTE_WIDTH_M = 1000;

        // ReSharper disable once InconsistentNaming
        private bool _guardedRouteCheckActive;

        // ReSharper disable once InconsistentNaming
        private bool _garvovan;

        // ReSharper disable once InconsistentNaming
        private bool _reportLongStandingWithRouteCheckToOldPCO;

        // ReSharper disable once InconsistentNaming
        private bool _reportLongGPSfailureToOldPCO;

        // ReSharper disable once InconsistentNaming
        private bool _guardedRouteAutoStart;

        // ReSharper disable once InconsistentNaming
        private bool _guardedRouteAutoStop;
        /// <summary>
        /// Guid.Empty until assigned; nothing here checks that a route with this ID exists.
        /// </summary>
        private Guid _guardedRouteID;
        /// <summary>
        /// Not range-checked: a width of 0 or a negative width is stored as given.
        /// </summary>
        private int _routeWidthM;

        // lock object for synchronization of all members
        private readonly object syncObj = new object();

        public GuardedRouteConfig ()
        {
            // These assignments go through the virtual setters, so a derived override runs before
            // the derived constructor body.
            GuardedRouteAutoStart = true;
            GuardedRouteAutoStop = true;
            RouteWidthM = DEFAULT_ROUTE_WIDTH_M;
        }

        /// <summary>
        /// Because syncObj is private, no caller can hold it across the reads below, so a
        /// concurrent change can leave the copy with a mix of old and new values.
        /// </summary>
        public virtual GuardedRouteConfig DeepCopy()
        {
            // The constructor first applies its defaults (auto start true, auto stop true, width
            // 1000), and the initializer then overwrites all eight properties, so no default
            // survives; for example, a source with GuardedRouteAutoStart false yields a copy with
            // false.
            var newConfig = new GuardedRouteConfig
            {
                GuardedRouteAutoStart = GuardedRouteAutoStart,
                GuardedRouteAutoStop = GuardedRouteAutoStop,
                GuardedRouteCheckActive = GuardedRouteCheckActive,
                GuardedRouteID = GuardedRouteID,
                RouteWidthM = RouteWidthM,
                Garvovan = Garvovan,
                ReportLongStandingWithRouteCheckToOldPCO = ReportLongStandingWithRouteCheckToOldPCO,
                ReportLongGPSfailureToOldPCO = ReportLongGPSfailureToOldPCO
            };

            return newConfig;
        }

        /// <summary>
        /// Defaults to false, so a new configuration has route checking off even though auto start
        /// and auto stop are on.
        /// </summary>
        public virtual bool GuardedRouteCheckActive
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _guardedRouteCheckActive;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _guardedRouteCheckActive = value;
                }
            }
        }

        public virtual bool Garvovan
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _garvovan;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _garvovan = value;
                }
            }
        }

        public virtual bool ReportLongStandingWithRouteCheckToOldPCO
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _reportLongStandingWithRouteCheckToOldPCO;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _reportLongStandingWithRouteCheckToOldPCO = value;
                }
            }
        }

        public virtual bool ReportLongGPSfailureToOldPCO
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _reportLongGPSfailureToOldPCO;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _reportLongGPSfailureToOldPCO = value;
                }
            }
        }

        public virtual bool GuardedRouteAutoStart
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _guardedRouteAutoStart;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _guardedRouteAutoStart = value;
                }
            }
        }

        public virtual bool GuardedRouteAutoStop
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _guardedRouteAutoStop;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _guardedRouteAutoStop = value;
                }
            }
        }

        public virtual Guid GuardedRouteID
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _guardedRouteID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _guardedRouteID = value;
                }
            }
        }

        public virtual int RouteWidthM
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _routeWidthM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _routeWidthM = value;
                }
            }
        }
    }
}
