/*
 * Keeps the guarded-route details shown for a device on the map as bindable properties that raise
 * change notifications. UpdateByDevice is the only place that sets them: it checks the current
 * user's route permission first, then fills the properties from the device's guarded-route config
 * and check state, looking up the route's description through the routes provider. Each public
 * property has a private setter that raises its notification only when the value actually changes.
 * The header text has no field of its own; it is rebuilt from routeDescription, whose setter
 * raises the header's notification.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System;
using System.Linq;
using System.Windows;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class DeviceDetailInMapRoutesState : NotifyPropertyChangedBase
    {
        #region Роуты
        private string _routeDescription;
        /// <summary>
        /// Never yields null: the getter replaces a null field with an empty string and the setter
        /// stores null as empty, so String.Format always gets a string. The setter raises
        /// RouteGroupBoxHeader on every assignment, even when the text is unchanged, because the
        /// header is derived from this value.
        /// </summary>
        private string routeDescription
        {
            get
            {
                if (_routeDescription == null)
                    _routeDescription = String.Empty;
                return _routeDescription;
            }
            set
            {
                if (value != null)
                    _routeDescription = value;
                else
                    _routeDescription = String.Empty;
                CallPropertyChanged("RouteGroupBoxHeader");
            }
        }
        #endregion
        public DeviceDetailInMapRoutesState(IUIDispatcher extDispatcher) : base(extDispatcher) { }

        /// <summary>
        /// Changes nothing if the provider or the device is null. If the user lacks the route
        /// permission, or there is no user, only RoutesEnabled is set to false and the method
        /// returns, so the other properties keep their earlier values. After that there are three
        /// cases: a check is active; no check is active but the last check has an end time; or
        /// there is no check at all.
        /// </summary>
        public virtual void UpdateByDevice(WatchedDevice extDevice, IGuardedRoutesDataProvider extRoutesProvider, WebUser extCurrentUser)
        {
            #region Роуты
            if (extRoutesProvider == null)
                return;

            if (extDevice != null)
            {
                if (extCurrentUser != null)
                    RoutesEnabled = extCurrentUser.Permisions.Contains(UserPermision.PermissionRequestGuardedRoutes);
                else
                    RoutesEnabled = false;

                if (!RoutesEnabled)
                    return;

                RouteCheckActive = extDevice.Config.GuardedRoute.GuardedRouteCheckActive;
                if (RouteCheckActive)
                {
                    RouteID = extDevice.Config.GuardedRoute.GuardedRouteID;
                    // The read is requested and then the route is looked up at once without
                    // waiting. If the lookup fails, the description becomes "??" and stays that
                    // way until a later call finds the route.
                    extRoutesProvider.ReadOwnedAndSharedRoutesAsync();
                    GuardedRouteData route;
                    if (extRoutesProvider.GetRouteNoWait(RouteID, out route))
                        routeDescription = route.Description;
                    else
                        routeDescription = "??";

                    // Times, direction and the inside/outside flag are copied only while a check
                    // is running; otherwise they are cleared to null. OutsideRoute is the inverse
                    // of InsideRoute, so InsideRoute true gives OutsideRoute false.
                    RouteCheckInProgress = extDevice.State.GuardedRouteCheckState.RouteCheckInProgress;
                    if (RouteCheckInProgress)
                    {
                        RouteBeginTime = extDevice.State.GuardedRouteCheckState.RouteBeginTime;
                        RouteEndTime = extDevice.State.GuardedRouteCheckState.RouteEndTime;
                        RouteDirectionFromBeginToEnd = extDevice.State.GuardedRouteCheckState.RouteDirectionFromBeginToEnd;
                        OutsideRoute = !extDevice.State.GuardedRouteCheckState.InsideRoute;
                    }
                    else
                    {
                        RouteBeginTime = null;
                        RouteEndTime = null;
                        RouteDirectionFromBeginToEnd = null;
                        OutsideRoute = null;
                    }
                }
                else
                {
                    // An inactive check that still has an end time is shown as the last finished
                    // check. It shows the route, its times and its direction, but OutsideRoute
                    // stays null because there is no live position to judge.
                    if (extDevice.State.GuardedRouteCheckState.RouteEndTime != null)
                    {
                        RouteID = extDevice.Config.GuardedRoute.GuardedRouteID;
                        extRoutesProvider.ReadOwnedAndSharedRoutesAsync();
                        GuardedRouteData route;
                        if (extRoutesProvider.GetRouteNoWait(RouteID, out route))
                            routeDescription = route.Description;
                        else
                            routeDescription = "??";

                        RouteCheckInProgress = false;
                        RouteBeginTime = extDevice.State.GuardedRouteCheckState.RouteBeginTime;
                        RouteEndTime = extDevice.State.GuardedRouteCheckState.RouteEndTime;
                        RouteDirectionFromBeginToEnd = extDevice.State.GuardedRouteCheckState.RouteDirectionFromBeginToEnd;
                        OutsideRoute = null;
                    }
                    else
                    {
                        // With no active or finished check, every field is reset: the ID becomes
                        // Guid.Empty and the description becomes empty, so the header shows the
                        // template with an empty description.
                        RouteID = Guid.Empty;
                        routeDescription = String.Empty;
                        RouteCheckInProgress = false;
                        RouteBeginTime = null;
                        RouteEndTime = null;
                        RouteDirectionFromBeginToEnd = null;
                        OutsideRoute = null;
                    }
                }
            }
            #endregion
        }
            #region Роуты

        /// <summary>
        /// False until UpdateByDevice confirms that the user has PermissionRequestGuardedRoutes.
        /// Like the other setters here, it compares values first, so repeating an update with the
        /// same values raises no notifications.
        /// </summary>
        public virtual bool RoutesEnabled
        {
            get
            {
                return _routesEnabled;
            } 
            private set 
            { 
                if(value != _routesEnabled)
                {
                    _routesEnabled = value;
                    CallPropertyChanged("RoutesEnabled");
                }
            }
        }
        private bool _routesEnabled;

        public virtual bool RouteCheckActive 
        { 
            get
            {
                return _routeCheckActive;
            } 
            private set 
            { 
                if(value != _routeCheckActive)
                {
                    _routeCheckActive = value;
                    CallPropertyChanged("RouteCheckActive");
                }
            }
        }
        private bool _routeCheckActive;
        public virtual Guid RouteID
        {
            get
            {
                return _routeID;
            } 
            private set 
            { 
                if(value != _routeID)
                {
                    _routeID = value;
                    CallPropertyChanged("RouteID");
                }
            }
        }
        private Guid _routeID;
        /// <summary>
        /// Worked out on each read from the resource template and the current description. Bindings
        /// refresh it only through the notification raised by routeDescription's setter.
        /// </summary>
        public virtual string RouteGroupBoxHeader
        {
            get
            {
                return String.Format(Resources.Catalog.GroupBox_DeviceInMapDetail_RouteTemplate, routeDescription);
            }
        }

        public virtual bool RouteCheckInProgress
        {
            get
            {
                return _routeCheckInProgress;
            }
            private set
            {
                if (value != _routeCheckInProgress)
                {
                    _routeCheckInProgress = value;
                    CallPropertyChanged("RouteCheckInProgress");
                }
            }
        }
        private bool _routeCheckInProgress;
        public virtual DateTime? RouteBeginTime
        {
            get
            {
                return _routeBeginTime;
            }
            private set
            {
                // Comparing nullable values treats null and null as equal, so resetting an
                // already-null time raises nothing, while a change from null to a time raises the
                // notification.
                if (value != _routeBeginTime)
                {
                    _routeBeginTime = value;
                    CallPropertyChanged("RouteBeginTime");
                }
            }
        }
        private DateTime? _routeBeginTime;
        public virtual DateTime? RouteEndTime
        {
            get
            {
                return _routeEndTime;
            }
            private set
            {
                if (value != _routeEndTime)
                {
                    _routeEndTime = value;
                    CallPropertyChanged("RouteEndTime");
                }
            }
        }
        private DateTime? _routeEndTime;

        /// <summary>
        /// Направление движения от начала маршрута к концу маршрута
        /// </summary>
        public virtual Boolean? RouteDirectionFromBeginToEnd
        {
            get
            {
                return _routeDirectionFromBeginToEnd;
            }
            private set
            {
                if (value != _routeDirectionFromBeginToEnd)
                {
                    _routeDirectionFromBeginToEnd = value;
                    CallPropertyChanged("RouteDirectionFromBeginToEnd");
                }
            }
        }
        /// <summary>
        /// Null means the direction is unknown, either because no check has run or because the
        /// values were cleared.
        /// </summary>
        private bool? _routeDirectionFromBeginToEnd;

        /// <summary>
        /// Движение за пределами маршрута
        /// </summary>
        public virtual Boolean? OutsideRoute
        {
            get
            {
                return _outsideRoute;
            }
            private set
            {
                // Null when no check is in progress, as opposed to false, which means the device
                // is inside the route.
                if (value != _outsideRoute)
                {
                    _outsideRoute = value;
                    CallPropertyChanged("OutsideRoute");
                }
            }
        }
        private bool? _outsideRoute;
        #endregion
    }
}
