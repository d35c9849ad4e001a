/*
 * Describes one guarded route as a description of at most LengthLimit_Description characters, an
 * ordered list of GuardedRoutePoint and a user Guid. It locks on syncObj inherited from
 * VersionedBusinessObjectBase. Both reference properties normalise null, so their getters never
 * return null.
 */
using System;
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Properties of a defined route: one route defined by a list of points
    /// </summary>
    public class GuardedRouteData : VersionedBusinessObjectBase
    {
        public const int LengthLimit_Description = 70;

        private string _description;
        private IList<GuardedRoutePoint> _routeDefinitionPoints;
        private Guid _userID;

        public virtual string Description
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _description ?? (string.Empty);
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    if (value != null)
                    {
                        // Longer input is cut, not rejected: a 75-character string keeps its first
                        // 70 characters, and the limit counts UTF-16 code units.
                        if (value.Length > LengthLimit_Description)
                        {
                            _description = value.Substring(0, LengthLimit_Description);
                        }
                        else
                        {
                            _description = value;
                        }
                    }
                    else
                    {
                        // Null becomes an empty string, which matches the getter's fallback for a
                        // field that was never set.
                        _description = string.Empty;
                    }
                }
            }
        }

        public virtual IList<GuardedRoutePoint> RouteDefinitionPoints
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    if (_routeDefinitionPoints == null)
                    {
                        // Created lazily on first read, so even a fresh object yields an empty
                        // list rather than null.
                        _routeDefinitionPoints = new List<GuardedRoutePoint>();
                    }

                    // Returns the stored list itself, so any changes a caller makes to it
                    // afterwards happen outside the lock.
                    return _routeDefinitionPoints;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    if (value != null)
                    {
                        // Stores the caller's list reference, so later changes the caller makes to
                        // that list are seen here.
                        _routeDefinitionPoints = value;
                    }
                    else
                    {
                        _routeDefinitionPoints = new List<GuardedRoutePoint>();
                    }
                }
            }
        }

        public virtual Guid UserID
        {
            get
            {
                lock (syncObj)
                {
                    // get
                    return _userID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // set
                    _userID = value;
                }
            }
        }
    }
}
