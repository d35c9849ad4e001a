/*
 * Exposes the bindable state and commands of a map-based device monitoring screen: per-user
 * permission flags, lazily created relay commands, the device traces and guarded-route polygons
 * shown in the map, and the info box placed at a highlighted trace point. Most permission-derived
 * getters re-read clientServices.Server.CurrentUser on every call and raise no notifications of
 * their own. Reinitialize therefore rebuilds GUISettings and MapTracesMode for the current user
 * and then raises change notifications for every property. Per-device toggles arrive through
 * ShowTraceInMapChanged and ShowDeviceInMapChanged. These either start an asynchronous trace
 * fetch, edit TracesInMap in place, or update the user's DeviceInMapIDs and then start the
 * settings-save timer. Several getters and setters lock syncObj, and OnDispose unsubscribes the
 * service events and disposes both background workers once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Microsoft.Maps.MapControl;
using System.Collections.ObjectModel;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

using System.Windows.Threading;

using System.Runtime.CompilerServices;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using System.Windows;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.View.Intefrace;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;

using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class MonitoringViewModel : ViewModelBase, IViewModel<IMonitoringView>, IGeneralViewModel, IMapDeviceInfoItemChangeProcessor,IReinitializable
    {
        /// <summary>
        /// Computed on every read with no caching, so a bound view only picks up a permission
        /// change when this property's change notification is raised, for example by Reinitialize.
        /// </summary>
        public bool UserCanSendDevicePositionRequest
        {
            get
            {
                // CurrentUser is read once into a local, so the null check and the permission
                // check both apply to the same user instance.
                var user = clientServices.Server.CurrentUser;
                // Without a user no position request is allowed.
                if (user != null && user.Permisions.Contains(UserPermision.DevicePositionRequest))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Attached once, when the collection is first created. Any add or remove therefore
        /// re-evaluates PositionRequestsVisible, which flips when the first entry arrives or the
        /// last one leaves.
        /// </summary>
        private void positionReqestTimeoutsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CallPropertyChanged("PositionRequestsVisible");
        }

        /// <summary>
        /// Created lazily inside the syncObj lock, so the CollectionChanged handler is attached
        /// exactly once, only on the path where the field was still null.
        /// </summary>
        public ObservableCollection<PositionRequestTimeoutedItem> PositionRequestTimeouts
        {
            get
            {
                lock (syncObj)
                {
                    if (_positionRequestTimeouts == null)
                    {
                        _positionRequestTimeouts = new ObservableCollection<PositionRequestTimeoutedItem>();
                        _positionRequestTimeouts.CollectionChanged += positionReqestTimeoutsCollectionChanged;
                    }
                    return _positionRequestTimeouts;
                }
            }            
        }

        /// <summary>
        /// Visible for one or more pending entries, Collapsed for none. The nested
        /// PositionRequestTimeouts getter takes syncObj again on the same thread, which C# lock
        /// allows because it is reentrant.
        /// </summary>
        public Visibility PositionRequestsVisible
        {
            get
            {
                lock (syncObj)
                {
                    return (PositionRequestTimeouts.Count > 0) ? Visibility.Visible : Visibility.Collapsed;
                }
            }            
        }

        #region class PositionRequestTimeoutedItem : NotifyPropertyChangedBase

        public partial class PositionRequestTimeoutedItem : NotifyPropertyChangedBase
        {
            WatchedDeviceEvent txEvent;
            TimeSpan timeout;
            TimeSpan waitBeforeRemove;
            DateTime removeTime;

            double _progressPosition;
            string _progressDescription;
            bool _finished;


            /// <summary>
            /// Builds a two-digit "minutes:seconds" string and ignores hours. Milliseconds are
            /// folded into the seconds before rounding, so 1 min 29.6 s gives 29 + 0.6 = 29.6,
            /// rounded to 30, and the result is "01:30". Math.Round uses round-half-to-even by
            /// default, so 28.5 s becomes 28.
            /// </summary>
            private static string TimespanToString(TimeSpan extTS)
            {
                return string.Format("{0:d2}:{1:d2}",
                                        extTS.Minutes,
                                        (int)Math.Round(extTS.Seconds + extTS.Milliseconds / 1000.0));
            }
        }

        #endregion class PositionRequestTimeoutedItem : NotifyPropertyChangedBase

        #region ShowDevicePositionInGoogleMapCommand

        /// <summary>
        /// Created on first access under syncObj, so concurrent first reads share one RelayCommand.
        /// Execution goes to ShowDevicePositionInGoogleMap and enabling to
        /// CanShowDevicePositionInGoogleMap.
        /// </summary>
        public RelayCommand ShowDevicePositionInGoogleMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_showDevicePositionInGoogleMapCommand == null)
                    {
                        _showDevicePositionInGoogleMapCommand = new RelayCommand(
                            new Action<Object>(ShowDevicePositionInGoogleMap), 
                            new Predicate<Object>(CanShowDevicePositionInGoogleMap));
                    }
                    return _showDevicePositionInGoogleMapCommand;
                }
            }
        }
        #endregion ShowDevicePositionInGoogleMapCommand

        #region GUISettings

        /// <summary>
        /// The private setter raises a notification only when the reference actually changes.
        /// Reinitialize is the place in this code that assigns it.
        /// </summary>
        public virtual IMonitoringViewGUISettingsInfo GUISettings
        {
            get { return _guiSettings; }
            private set
            {
                if (value != _guiSettings)
                {
                    _guiSettings = value;
                    CallPropertyChanged("GUISettings");
                }
            }
        }
        #endregion GUISettings

        #region EditMapDevicesListColumnsSettingsCommand

        /// <summary>
        /// Lazily created under syncObj, like the other locked commands, and wired to
        /// EditMapDevicesListColumnsSettings and its Can predicate.
        /// </summary>
        public RelayCommand EditMapDevicesListColumnsSettingsCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editMapDevicesListColumnsSettingsCommand == null)
                    {
                        _editMapDevicesListColumnsSettingsCommand = new RelayCommand(
                            new Action<Object>(EditMapDevicesListColumnsSettings),
                            new Predicate<Object>(CanEditMapDevicesListColumnsSettings));
                    }
                    return _editMapDevicesListColumnsSettingsCommand;
                }
            }
        }
        #endregion EditMapDevicesListColumnsSettingsCommand

        #region - TracesInMap -

        /// <summary>
        /// Read and written under syncObj. The setter notifies even when the same collection is
        /// assigned again. ShowTraceInMapChanged edits this collection in place, so those edits
        /// reach the view through the collection's own change events, not through this property.
        /// </summary>
        public ObservableCollection<MapDeviceTrack> TracesInMap
        {
            get
            {
                lock (syncObj)
                {
                    return _tracesInMap;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    _tracesInMap = value;
                    CallPropertyChanged("TracesInMap");
                }
            }
        }

        #endregion - TracesInMap -

        #region - Monitoring_... -

        /// <summary>
        /// True when the user may see traces in either mode, ride-based or base-station-based.
        /// These are the two permissions that make Reinitialize choose a mode other than NONE.
        /// </summary>
        public virtual bool Monitoring_DevicesList_ShowTraceInMapColumnVisible
        {
            get
            {
                var user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    if (user.Permisions.Contains(UserPermision.MonitoringMapByRideTraceShow))
                    {
                        return true;
                    }
                    if (user.Permisions.Contains(UserPermision.MonitoringMapByBaseStationTraceShow))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// Uses the same MonitoringMapDeviceShow permission that ShowDeviceInMapChanged requires
        /// before it records any toggle.
        /// </summary>
        public virtual bool Monitoring_DevicesList_ShowDeviceInMapColumnVisible
        {
            get
            {
                var user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    if (user.Permisions.Contains(UserPermision.MonitoringMapDeviceShow))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
        #endregion - Monitoring_... -

        /// <summary>
        /// When the value changes, it is pushed to every item in DevicesInfo before the
        /// notification is raised. Items can later be toggled one by one, and this flag is not
        /// recomputed from them.
        /// </summary>
        public virtual bool ShowAllDevicesInMap
        {
            get
            {
                return _showAllDevicesInMap;
            }
            set
            {
                if (value != _showAllDevicesInMap)
                {
                    _showAllDevicesInMap = value;
                    foreach (var deviceInfo in DevicesInfo)
                    {
                        deviceInfo.ShowDeviceInMap = _showAllDevicesInMap;
                    }
                    CallPropertyChanged("ShowAllDevicesInMap");
                }
            }
        }

        #region HighlightedTraceItem (ViewModel)

        /// <summary>
        /// Always assigns and notifies. For a non-null item it first recomputes the info box
        /// location, converting LatitudeMS and LongitudeMS with Conversion.MsToStDecimal, then the
        /// origin and pixel offset from the item's position within the map size. A null item leaves
        /// the three info box values unchanged. Because they are set before the
        /// HighlightedTraceItem notification, bindings see a consistent box when the item change
        /// fires.
        /// </summary>
        public HighlightedTrackItemInfo HighlightedTraceItem
        {
            get
            {
                return _highlightedTraceItem;
            }
            set
            {
                _highlightedTraceItem = value;
                if (_highlightedTraceItem != null)
                {
                    HighlightedTraceItemInfoBoxPosition = new Location(
                                                                Conversion.MsToStDecimal(_highlightedTraceItem.TrackItem.LatitudeMS),
                                                                Conversion.MsToStDecimal(_highlightedTraceItem.TrackItem.LongitudeMS),
                                                                _highlightedTraceItem.TrackItem.HeightM);
                    HighlightedTraceItemInfoBoxPositionOrigin = MapUtils.GetInfoboxPositionOrigin(
                                                                                            _highlightedTraceItem.PositionInMapView,
                                                                                            _highlightedTraceItem.MapWidthPx,
                                                                                            _highlightedTraceItem.MapHeightPx,
                                                                                            3d,
                                                                                            2d);
                    HighlightedTraceItemInfoBoxPositionOffset = MapUtils.GetInfoboxOffset(
                                                                                            _highlightedTraceItem.PositionInMapView,
                                                                                            _highlightedTraceItem.MapWidthPx,
                                                                                            _highlightedTraceItem.MapHeightPx,
                                                                                            2,
                                                                                            2,
                                                                                            3d,
                                                                                            2d);
                }
                CallPropertyChanged("HighlightedTraceItem");
            }
        }
        /// <summary>
        /// Set only from the HighlightedTraceItem setter. It raises a notification unconditionally,
        /// even when the location is unchanged.
        /// </summary>
        public Location HighlightedTraceItemInfoBoxPosition
        {
            get
            {
                return _highlightedTraceItemInfoBoxPosition;
            }
            private set
            {
                _highlightedTraceItemInfoBoxPosition = value;
                CallPropertyChanged("HighlightedTraceItemInfoBoxPosition");
            }
        }
        /// <summary>
        /// Computed by MapUtils.GetInfoboxPositionOrigin from where the highlighted point lies in
        /// the map view. It notifies on every assignment.
        /// </summary>
        public PositionOrigin HighlightedTraceItemInfoBoxPositionOrigin
        {
            get
            {
                return _highlightedTraceItemInfoBoxPositionOrigin;
            }
            private set
            {
                _highlightedTraceItemInfoBoxPositionOrigin = value;
                CallPropertyChanged("HighlightedTraceItemInfoBoxPositionOrigin");
            }
        }
        /// <summary>
        /// Pixel offset paired with the origin above, from MapUtils.GetInfoboxOffset. It notifies
        /// on every assignment.
        /// </summary>
        public Point HighlightedTraceItemInfoBoxPositionOffset
        {
            get
            {
                return _highlightedTraceItemInfoBoxPositionOffset;
            }
            private set
            {
                _highlightedTraceItemInfoBoxPositionOffset = value;
                CallPropertyChanged("HighlightedTraceItemInfoBoxPositionOffset");
            }
        }

        #endregion
        #region TrackItemContextMenu

        /// <summary>
        /// When a new non-null menu is assigned, its DataContext is set to this view model so the
        /// menu's bindings resolve against these commands. Assigning null only clears the
        /// reference.
        /// </summary>
        public ITrackItemContextMenuMonitoringMap TrackItemContextMenu
        {
            get
            {
                return _trackItemContextMenu;
            }
            set
            {
                if (_trackItemContextMenu != value)
                {
                    _trackItemContextMenu = value;
                    if (_trackItemContextMenu != null)
                    {
                        _trackItemContextMenu.DataContext = this;
                    }
                    CallPropertyChanged("TrackItemContextMenu");
                }
            }
        }
        #endregion
        #region ShowTrackItemInGoogleMapCommand

        /// <summary>
        /// Created lazily on first read without taking syncObj, unlike the commands above.
        /// </summary>
        public RelayCommand ShowTrackItemInGoogleMapCommand
        {
            get
            {
                if (_showTrackItemInGoogleMapCommand == null)
                {
                    _showTrackItemInGoogleMapCommand = new RelayCommand(new Action<Object>(ShowTrackItemInGoogleMap), new Predicate<Object>(CanShowTrackItemInGoogleMap));
                }
                return _showTrackItemInGoogleMapCommand;
            }
        }
        #endregion

        #region OpenDeviceRidesBookCommand

        /// <summary>
        /// Created lazily without taking syncObj and wired to OpenDeviceRidesBook and
        /// CanOpenDeviceRidesBook.
        /// </summary>
        public RelayCommand OpenDeviceRidesBookCommand
        {
            get
            {
                if (_openDeviceRidesBookCommand == null)
                {
                    _openDeviceRidesBookCommand = new RelayCommand(new Action<Object>(OpenDeviceRidesBook), new Predicate<Object>(CanOpenDeviceRidesBook));
                }
                return _openDeviceRidesBookCommand;
            }
        }
        #endregion OpenDeviceRidesBookCommand
        #region ShowFirstLevelUsersForDeviceCommand

        /// <summary>
        /// Created lazily without taking syncObj and wired to ShowFirstLevelUsersForDevice and its
        /// Can predicate.
        /// </summary>
        public RelayCommand ShowFirstLevelUsersForDeviceCommand
        {
            get
            {
                if (_showFirstLevelUsersForDeviceCommand == null)
                {
                    _showFirstLevelUsersForDeviceCommand = new RelayCommand(
                        new Action<Object>(ShowFirstLevelUsersForDevice),
                        new Predicate<Object>(CanShowFirstLevelUsersForDevice));
                }
                return _showFirstLevelUsersForDeviceCommand;
            }
        }

        /// <summary>
        /// False when there is no user or the user lacks FirstLevelUsersForDeviceShow, true
        /// otherwise. CurrentUser is read separately for each part of the condition.
        /// </summary>
        public bool ShowFirstLevelUsersForDeviceCommandEnabled
        {
            get
            {
                if ((clientServices.Server.CurrentUser == null) ||
                    (!clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.FirstLevelUsersForDeviceShow)))
                {
                    return false;
                }
                return true;
            }
        }        
        #endregion ShowFirstLevelUsersForDeviceCommand

        #region - IsBusy, BusyMessage -
        /// <summary>
        /// The private setter raises IsBusy only when the value changes, so repeated sets of the
        /// same state cause no extra UI updates.
        /// </summary>
        public virtual Boolean IsBusy
        {
            get { return _isBusy; }
            private set
            {
                if (value != _isBusy)
                {
                    _isBusy = value;
                    CallPropertyChanged("IsBusy");
                }
            }
        }

        /// <summary>
        /// String inequality compares content here, so assigning an equal message raises nothing.
        /// </summary>
        public virtual String BusyMessage
        {
            get { return _busyMessage; }
            private set
            {
                if (value != _busyMessage)
                {
                    _busyMessage = value;
                    CallPropertyChanged("BusyMessage");
                }
            }
        }
        #endregion - IsBusy, BusyMessage -

        #region ShowActiveRouteInMapCommand

        /// <summary>
        /// Created lazily under syncObj and wired to ShowActiveRouteInMap and
        /// CanShowActiveRouteInMap.
        /// </summary>
        public RelayCommand ShowActiveRouteInMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_showActiveRouteInMapCommand == null)
                    {
                        _showActiveRouteInMapCommand = new RelayCommand(
                            new Action<Object>(ShowActiveRouteInMap), 
                            new Predicate<Object>(CanShowActiveRouteInMap));
                    }
                    return _showActiveRouteInMapCommand;
                }
            }
        }

        /// <summary>
        /// Walks a chain of checks in order: a user with MonitoringMapGuardedRouteShow, a selected
        /// device, that device known to clientServices, and guarded-route checking active on its
        /// config. It ends true only when no polygon with the guarded route's ID is already in
        /// ActualVehicleRoutePolygon. For example, route ID 7 with no polygon 7 present gives true.
        /// </summary>
        public bool ShowActiveRouteInMapCommandEnabled
        {
            get
            {
                var currentUser = clientServices.Server.CurrentUser;
                if ((currentUser == null) ||
                    (!currentUser.Permisions.Contains(UserPermision.MonitoringMapGuardedRouteShow)))
                {
                    return false;
                }
                
                var deviceInfo = SelectedDeviceInfo; 
                if (deviceInfo == null)
                {
                    return false;
                }
                // GetDevice may yield null for an ID it does not know, which disables the command
                // instead of failing on wd.Config below.
                var wd = clientServices.GetDevice(deviceInfo.DeviceID);
                if (wd == null)
                {
                    return false;
                }
                if (!wd.Config.GuardedRoute.GuardedRouteCheckActive)
                {
                    return false;
                }
                // FirstOrDefault gives null when no loaded polygon carries the device's
                // GuardedRouteID. Showing is allowed only in that case.
                var routePolygon = ActualVehicleRoutePolygon.Where(rp => rp.ID == wd.Config.GuardedRoute.GuardedRouteID).FirstOrDefault();
                if (routePolygon != null)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion ShowActiveRouteInMapCommand
        #region HideActiveRouteInMapCommand

        /// <summary>
        /// Created lazily under syncObj and wired to HideActiveRouteInMap and
        /// CanHideActiveRouteInMap.
        /// </summary>
        public RelayCommand HideActiveRouteInMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_hideActiveRouteInMapCommand == null)
                    {
                        _hideActiveRouteInMapCommand = new RelayCommand(
                            new Action<Object>(HideActiveRouteInMap),
                            new Predicate<Object>(CanHideActiveRouteInMap));
                    }
                    return _hideActiveRouteInMapCommand;
                }
            }
        }
        /// <summary>
        /// Runs the same checks as ShowActiveRouteInMapCommandEnabled but requires the route
        /// polygon to be present. For a given state at most one of the two is true, and both are
        /// false when any earlier check fails.
        /// </summary>
        public bool HideActiveRouteInMapCommandEnabled
        {
            get
            {
                var currentUser = clientServices.Server.CurrentUser;
                if ((currentUser == null) ||
                    (!currentUser.Permisions.Contains(UserPermision.MonitoringMapGuardedRouteShow)))
                {
                    return false;
                }

                var deviceInfo = SelectedDeviceInfo;
                if (deviceInfo == null)
                {
                    return false;
                }
                var wd = clientServices.GetDevice(deviceInfo.DeviceID);
                if (wd == null)
                {
                    return false;
                }
                if (!wd.Config.GuardedRoute.GuardedRouteCheckActive)
                {
                    return false;
                }
                // With route ID 7 and polygon 7 already in the collection, routePolygon is
                // non-null and hiding is enabled.
                var routePolygon = ActualVehicleRoutePolygon.Where(rp => rp.ID == wd.Config.GuardedRoute.GuardedRouteID).FirstOrDefault();
                if (routePolygon == null)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion HideActiveRouteInMapCommand
        #region ActiveVehicleRouteMapPolygon

        /// <summary>
        /// Created lazily without locking. The polygons' IDs are matched against a device's
        /// GuardedRouteID to decide whether Show or Hide is enabled.
        /// </summary>
        public ObservableCollection<MapGeneralPolygon> ActualVehicleRoutePolygon
        {
            get
            {
                if (_actualVehicleRoutePolygon == null)
                {
                    _actualVehicleRoutePolygon = new ObservableCollection<MapGeneralPolygon>();
                }
                return _actualVehicleRoutePolygon;
            }
        }

        #endregion ActiveVehicleRouteMapPolygon

        #region - MapViewRegion -
        /// <summary>
        /// The private setter notifies only when the new region differs from the stored one under
        /// the != operator.
        /// </summary>
        public MapLocationRectangle MapViewRegion
        {
            get { return _mapViewRegion; }
            private set
            {
                if(value != _mapViewRegion)
                {
                    _mapViewRegion = value;
                    CallPropertyChanged("MapViewRegion");
                }
            }
        }
        #endregion - MapViewRegion -

        #region -	View	-

        /// <summary>
        /// Hides the base View with a typed cast. A null base View stays null, and a non-null view
        /// of another type throws InvalidCastException.
        /// </summary>
        public new IMonitoringView View { get { return (IMonitoringView)base.View; } }
        #endregion - View -

        #region - MapTracesMode -

        /// <summary>
        /// Guarded by syncObj, and the setter raises no notification. Reinitialize sets it and then
        /// calls CallAllPropertiesChanged. ShowTraceInMapChanged switches on it to choose how
        /// traces are handled.
        /// </summary>
        public virtual MonitoringMapTraceModes MapTracesMode
        {
            get
            {
                lock (syncObj)
                {
                    return _mapTracesMode;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    _mapTracesMode = value;
                }
            }
        }
        #endregion - MapTracesMode -

        #region ChangeDeviceSettingsEnabled

        /// <summary>
        /// True only for a user holding MonitoringMapDeviceSettingsChange. A missing user gives
        /// false.
        /// </summary>
        public virtual bool ChangeDeviceSettingsEnabled
        {
            get
            {
                var user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    if (user.Permisions.Contains(UserPermision.MonitoringMapDeviceSettingsChange))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }

        #endregion ChangeDeviceSettingsEnabled
        #region ChangeDeviceSettingsCommand

        /// <summary>
        /// Created lazily under syncObj and wired to ChangeDeviceSettings and
        /// CanChangeDeviceSettings.
        /// </summary>
        public RelayCommand ChangeDeviceSettingsCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_changeDeviceSettingsCommand == null)
                    {
                        _changeDeviceSettingsCommand = new RelayCommand(
                            new Action<Object>(ChangeDeviceSettings), 
                            new Predicate<Object>(CanChangeDeviceSettings));
                    }
                    return _changeDeviceSettingsCommand;
                }
            }
        }
        #endregion ChangeDeviceSettingsCommand

        #region DevicesListOpacity

        /// <summary>
        /// A user with TransparentMapDevicesList set gets 0.4 and any other user gets 1. With no
        /// user at all the result is also 0.4.
        /// </summary>
        public virtual Double DevicesListOpacity
        {
            get
            {
                var user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    if (user.GUISettings.TransparentMapDevicesList)
                    {
                        return 0.4;
                    }
                    return 1d;
                }
                return 0.4;
            }
        }
        #endregion DevicesListOpacity

        #region Reinitialize

        /// <summary>
        /// Chooses settings and trace mode from the current user. BY_RIDE takes priority when the
        /// user holds both trace permissions, BY_BASE_STATION comes next, and NONE applies
        /// otherwise.
        /// </summary>
        public void Reinitialize()
        {
            var webUser = clientServices.Server.CurrentUser;
            if (webUser != null)
            {
                // The settings object is created with UIDispatcher, from the user's own
                // GUISettings.
                GUISettings = guiSettingsInfoServices.Create(UIDispatcher, webUser.GUISettings);

                if (webUser.Permisions.Contains(UserPermision.MonitoringMapByRideTraceShow))
                {
                    MapTracesMode = MonitoringMapTraceModes.BY_RIDE;
                }
                else if (webUser.Permisions.Contains(UserPermision.MonitoringMapByBaseStationTraceShow))
                {
                    MapTracesMode = MonitoringMapTraceModes.BY_BASE_STATION;
                }
                else
                {
                    MapTracesMode = MonitoringMapTraceModes.NONE;
                }
            }
            else
            {
                // Without a user, empty settings and NONE mode are used, so the trace handling in
                // ShowTraceInMapChanged does nothing.
                log.Error("clientServices.Server.CurrentUser is null => can`t get WebGUISettings of current user. New instance of WebGUISettings used");
                GUISettings = guiSettingsInfoServices.CreateEmpty(UIDispatcher);
                MapTracesMode = MonitoringMapTraceModes.NONE;
            }

            // Needed because the permission-derived getters and MapTracesMode raise no
            // notifications of their own, so bindings re-read them only here.
            CallAllPropertiesChanged();
        } 
        #endregion Reinitialize

        #region Dispose

        /// <summary>
        /// The base class is disposed first. alreadyDisposed then makes later calls skip the
        /// unsubscribe and dispose steps, so they run at most once.
        /// </summary>
        protected override void OnDispose(Boolean extDisposing)
        {
            base.OnDispose(extDisposing);

            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                // Each unsubscription uses the same weak-event wrapper member that was subscribed.
                // A different delegate instance would leave the original handler attached.
                clientServices.OnWatchedDeviceChanged -= deviceChangedWeakEvent.Event;
                clientServices.OnWatchedDevicesListChange -= devicesListChangedWeakEventHandler.EventHandler;
                clientServices.WatchedDeviceExtendedConfigProvider.OnWatchedDeviceExtendedConfigChanged -= deviceExtendedConfigChangedWeakEvent.Event;
                clientServices.OnNewWatchedDeviceRxEventReceived -= newWatchedDeviceRxEventReceivedWeakEvent.Event;

                // Disposes both background workers after the event handlers are removed.
                positionRequestTimeoutsCheckThread.Dispose();

                saveChangedGUISettingsThread.Dispose();
            }
        } 

        #endregion Dispose

        /// <summary>
        /// A null device is ignored, and modes other than BY_RIDE and BY_BASE_STATION do nothing.
        /// In BY_RIDE mode, turning a trace on starts a fetch only if TracesInMap has no trace for
        /// the device yet, and turning it off removes every trace for that device.
        /// </summary>
        public void ShowTraceInMapChanged(MapDeviceInfoItem extDevice)
        {
            if (extDevice != null)
            {
                switch (MapTracesMode)
                {
                    case MonitoringMapTraceModes.BY_RIDE:
                        {
                            if (extDevice.ShowTraceInMap)
                            {
                                lock (syncObj)
                                {
                                    // The check runs inside syncObj, so two toggles for the same
                                    // device cannot both see an empty result while the lock is
                                    // held.
                                    if (TracesInMap.Where(t => t.DeviceID == extDevice.DeviceID).Count() == 0)
                                    {
                                        //get Traces From WebService
                                        clientServices.Server.GetDeviceStatesOfInProgressRideCompleted += getDeviceStatesOfInProgressRideCompletedWeakEventHandler.EventHandler;
                                        // The completion handler is attached before the
                                        // asynchronous call starts, so the result cannot arrive
                                        // before a handler is attached.
                                        clientServices.Server.GetDeviceStatesOfInProgressRideAsync(extDevice.DeviceID);
                                        // Marks the device list busy while the trace request is
                                        // outstanding.
                                        DevicesInfoBusy = true;
                                    }
                                    else
                                    {
                                        // A second request for a visible trace is refused. The
                                        // error is logged and the user sees a message naming the
                                        // device's RegNo.
                                        log.ErrorFormat("Track of device: {0} already visible in map", extDevice.DeviceID);
                                        clientGuiServices.MessageBoxPopUpInfo(String.Format(Catalog.Msg_DeviceTrackAlreadyInMap, extDevice.RegNo));
                                    }
                                }
                            }
                            else
                            {
                                lock (syncObj)
                                {
                                    // ToArray takes a snapshot first. Removing items while lazily
                                    // enumerating the Where query over the same collection would
                                    // throw InvalidOperationException.
                                    var tracesToRemove = TracesInMap.Where(t => t.DeviceID == extDevice.DeviceID).ToArray();
                                    foreach (var trace in tracesToRemove)
                                    {
                                        TracesInMap.Remove(trace);
                                    }
                                }
                            }
                            break;
                        }
                    case MonitoringMapTraceModes.BY_BASE_STATION:
                        {
                            // Show and hide are both handed to baseStationMapTracesManager, which
                            // receives the device item as is.
                            baseStationMapTracesManager.ShowTraceInMapChanged(extDevice);
                           break;
                        }
                }
            }
        }

        /// <summary>
        /// A toggle is recorded only for a user with MonitoringMapDeviceShow and a device known to
        /// clientServices. Otherwise the call does nothing.
        /// </summary>
        public void ShowDeviceInMapChanged(MapDeviceInfoItem extDevice)
        {
            if (extDevice != null)
            {
                var user = clientServices.Server.CurrentUser;
                if (user != null && user.Permisions.Contains(UserPermision.MonitoringMapDeviceShow))
                {
                    var device = clientServices.GetDevice(extDevice.DeviceID);
                    if (device != null)
                    {
                        if (extDevice.ShowDeviceInMap)
                        {
                            // The Contains check keeps a device ID from being added twice to
                            // DeviceInMapIDs.
                            if (!user.GUISettings.DeviceInMapIDs.Contains(device.ID))
                            {
                                user.GUISettings.DeviceInMapIDs.Add(device.ID);
                            }
                        }
                        else
                        {
                            while (user.GUISettings.DeviceInMapIDs.Remove(device.ID)) ;
                        }

                        // Runs in both branches, after DeviceInMapIDs has been updated.
                        deviceChanged(device);

                        // The timer is locked on itself while it is reset and started, so that the
                        // changed GUI settings are saved by it later.
                        lock (saveChangedGUISettingsTimer)
                        {
                            saveChangedGUISettingsTimer.Reset();
                            saveChangedGUISettingsTimer.Start();
                        }
                    }
                }
            }
        }

        #region - Private -

        /// <summary>
        /// 4000 ms, that is 4 seconds.
        /// </summary>
        public static readonly int SAVE_CHANGED_GUI_SETTINGS_INTERVAL_MS = 4000;
        /// <summary>
        /// 300 seconds is 5 minutes, which TimespanToString renders as "05:00".
        /// </summary>
        public static readonly int POSITION_REQUEST_TIMEOUT_S = 300;
        /// <summary>
        /// 15 seconds, rendered by TimespanToString as "00:15".
        /// </summary>
        public static readonly int POSITION_REQUEST_WAIT_BEFORE_REMOVE_S = 15;
        /// <summary>
        /// The position requests' countdowns are updated, and timed-out ones removed, every second.
        /// </summary>
        public static readonly int POSITION_REQUEST_TIMEOUTS_CHECK_INTERVAL_MS = 1000;
        #endregion
    }

}
