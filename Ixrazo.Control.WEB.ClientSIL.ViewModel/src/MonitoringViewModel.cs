/*
 * Partial monitoring view model that keeps two views of the watched devices: map pushpins in
 * MapDevices and rows in DevicesInfo. It also holds the services, weak event wrappers, commands
 * and selection state used across the class. AddDevice turns one WatchedDevice into a map entry
 * and a list row, each gated by its own check. On the map it can instead hide the device while a
 * private ride is running. When traces are in base station mode, it also hands the device to the
 * traces manager and may switch its trace on, depending on the current user's GUI settings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.View.Intefrace;
using DanielVaughan.Logging;
using Ixrazo.Control.Interface.SILBL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class MonitoringViewModel : ViewModelBase, IViewModel<IMonitoringView>, IGeneralViewModel, IMapDeviceInfoItemChangeProcessor, IReinitializable
    {
        /// <summary>
        /// interval in ms
        /// </summary>
        public const int SAVE_CHANGED_GUI_SETTINGS_THREAD_TIMING_INTERVAL_MS = 500;
        /// <summary>
        /// Upper limit for points in one device track; nothing in AddDevice reads it.
        /// </summary>
        public const int MAX_DEVICE_TRACK_POINTS = 1000;
        /// <summary>
        /// Height in m of a centred point whose device reports no height.
        /// </summary>
        public const short DEFAULT_DEVICE_POSITION_HIGHT = 0;

        /// <summary>
        /// Decides whether a device's current ride is private, from its config and state; AddDevice
        /// uses it for map visibility, and it is also passed to each MapDeviceInfoItem.
        /// </summary>
        private IRideTypeDetector rideTypeDetector;
        private IGuardedRoutesDataProvider routesDataProvider;
        private IGuardedRouteDataFactory routeDataFactory;
        /// <summary>
        /// Lock object; no code here takes it.
        /// </summary>
        private object syncObj;
        private ILog log;
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        private IDeviceStateBrushFactory deviceBrushFactory;
        private IMapDeviceBL mapDeviceBL;
        private IPushpinImageFactory pushpinImageFactory;
        private IUIDispatcher uiDispatcher;
        private IMonitoringViewGUISettingsInfoServices guiSettingsInfoServices;
        private IMapDeviceTrackFactory mapDeviceTrackFactory;
        private IMapDeviceTrackItemFactory mapDeviceTrackItemFactory;
        private IBaseStationMapTracesManager baseStationMapTracesManager;
        
        /// <summary>
        /// Background workers plus the stopwatch that times saving of changed GUI settings;
        /// SAVE_CHANGED_GUI_SETTINGS_THREAD_TIMING_INTERVAL_MS gives 500 ms as the interval.
        /// </summary>
        private WorkerThread positionRequestTimeoutsCheckThread;
        private Ixrazo.Utils.SysSIL.Portable.Stopwatch saveChangedGUISettingsTimer;
        private WorkerThread saveChangedGUISettingsThread;

        /// <summary>
        /// Each event subscription here is a pair: a field holding the handler delegate and a weak
        /// wrapper with the same argument type.
        /// </summary>
        private EventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs> devicesListChangedReference;
        private WeakReferenceEventHandler<System.Collections.Specialized.NotifyCollectionChangedEventArgs> devicesListChangedWeakEventHandler;
        private Action<WatchedDevice> deviceChangedReference;
        private WeakReferenceEvent<WatchedDevice> deviceChangedWeakEvent;
        private EventHandler<SendDevicePositionRequestCompletedEventArgs> sendDevicePositionRequestCompletedReference;
        private WeakReferenceEventHandler<SendDevicePositionRequestCompletedEventArgs> sendDevicePositionRequestCompletedWeakEvent;
        private Action<WatchedDeviceExtendedConfig> deviceExtendedConfigChangedReference;
        private WeakReferenceEvent<WatchedDeviceExtendedConfig> deviceExtendedConfigChangedWeakEvent;

        private Action<WatchedDevice, WatchedDeviceRxEvent> newWatchedDeviceRxEventReceivedReference;
        private WeakReferenceEvent<WatchedDevice, WatchedDeviceRxEvent> newWatchedDeviceRxEventReceivedWeakEvent;

        private Action<WebUser> currenUserChangedReference;
        private WeakReferenceEvent<WebUser> currenUserChangedWeakEvent;
        private Action<IEditMonitoringMapDevicesListColumnsSettingsViewModel, MessageBoxResult> editMonitoringMapDevicesListColumnsSettingsFinishedReference;
        private WeakReferenceEvent<IEditMonitoringMapDevicesListColumnsSettingsViewModel, MessageBoxResult> editMonitoringMapDevicesListColumnsSettingsFinishedWeakEvent;

        private EventHandler<AsyncCompletedEventArgs> updateWEBUserGUISettingsCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> updateWEBUserGUISettingsCompletedWeakEventHandler;

        private EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs> getDeviceStatesOfInProgressRideCompletedReference;
        private WeakReferenceEventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs> getDeviceStatesOfInProgressRideCompletedWeakEventHandler;

        private EventHandler<GetSubordinateUsersCompletedEventArgs> getSubordinateUsersForDeviceCompletedReference;
        private WeakReferenceEventHandler<GetSubordinateUsersCompletedEventArgs> getSubordinateUsersForDeviceCompletedWeakEventHandler;

        private Action<IEditDeviceSettingsViewModel, MessageBoxResult> editDeviceSettingsFinishedReference;
        private WeakReferenceEvent<IEditDeviceSettingsViewModel, MessageBoxResult> editDeviceSettingsFinishedWeakEvent;

        private EventHandler<AsyncCompletedEventArgs> changeDeviceRoutesConfigurationCompletedReference;
        private WeakReferenceEventHandler<AsyncCompletedEventArgs> changeDeviceRoutesConfigurationCompletedWeakEventHandler;

        /// <summary>
        /// One detail view model for each kind of device detail view (level, SXM, Cytedor, KKM,
        /// universal); _deviceDetailViewModel holds one typed against the common
        /// IDeviceDetailInMapView.
        /// </summary>
        private IDeviceDetailInMapViewModel<IDeviceDetailInMapViewLevel> levelDeviceDetailViewModel;
        private IDeviceDetailInMapViewModel<IDeviceDetailInMapViewSXM> sxmDeviceDetailViewModel;
        private IDeviceDetailInMapViewModel<IDeviceDetailInMapViewCytedor> cytedorDeviceDetailViewModel;
        private IDeviceDetailInMapViewModel<IDeviceDetailInMapViewKKM> kkmDeviceDetailViewModel;
        private IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal> universalDeviceDetailViewModel;

        /// <summary>
        /// Kept beside the canSendDevicePositionRequest flag.
        /// </summary>
        private MonitoringViewModel.MapDeviceInfoItem
            canSendDevicePositionRequest_Last_SelectedDeviceInfo;

        private bool
            canSendDevicePositionRequest;

        /// <summary>
        /// Each observable collection below has a PagedCollectionView field next to it, used for
        /// the bound, searchable lists.
        /// </summary>
        private ObservableCollection<SearchableMapDevice> _mapDevices;
        private PagedCollectionView _mapDevicesView;
        private ObservableCollection<MonitoringViewModel.MapDeviceInfoItem> _devicesInfo;
        private PagedCollectionView _devicesInfoView;
        private string _devicesListSearchAndFilterText;
        private RelayCommand _clearDevicesListSearchAndFilterTextCommand;
        private MonitoringViewModel.MapDeviceInfoItem _selectedDeviceinfo;
        private SearchableMapDevice _selectedDevice;
        private HighlightedDeviceInfo _highlightedDevice;
        private Microsoft.Maps.MapControl.Location _highlightedDeviceInfoBoxPosition;
        private Microsoft.Maps.MapControl.PositionOrigin _highlightedDeviceInfoBoxPositionOrigin;
        private Point _highlightedDeviceInfoBoxPositionOffset;
        private MapLocation _centeredPoint;
        private IDeviceDetailInMapViewModel<IDeviceDetailInMapView> _deviceDetailViewModel;
        private SearchableMapDevice _centeredDevice;
        private RelayCommand _switchCenterDeviceCommand;
        private RelayCommand _sendPositionRequestCommand;
        private bool _devicesInfoBusy;
        private ObservableCollection<MonitoringViewModel.PositionRequestTimeoutedItem> _positionRequestTimeouts;
        private RelayCommand _showDevicePositionInGoogleMapCommand;
        private IMonitoringViewGUISettingsInfo _guiSettings;
        private RelayCommand _editMapDevicesListColumnsSettingsCommand;
        private ObservableCollection<MapDeviceTrack> _tracesInMap;
        private bool _showAllDevicesInMap;
        private HighlightedTrackItemInfo _highlightedTraceItem;
        private Microsoft.Maps.MapControl.Location _highlightedTraceItemInfoBoxPosition;
        private Microsoft.Maps.MapControl.PositionOrigin _highlightedTraceItemInfoBoxPositionOrigin;
        private Point _highlightedTraceItemInfoBoxPositionOffset;
        private ITrackItemContextMenuMonitoringMap _trackItemContextMenu;
        private RelayCommand _showTrackItemInGoogleMapCommand;
        private RelayCommand _openDeviceRidesBookCommand;
        private RelayCommand _showFirstLevelUsersForDeviceCommand;
        private bool _isBusy;
        private string _busyMessage;
        private RelayCommand _changeDeviceSettingsCommand;
        private ObservableCollection<MapGeneralPolygon> _actualVehicleRoutePolygon;
        private RelayCommand _showActiveRouteInMapCommand;
        private RelayCommand _hideActiveRouteInMapCommand;
        private MapLocationRectangle _mapViewRegion;
        /// <summary>
        /// Read through MapTracesMode in AddDevice; only BY_BASE_STATION causes registration with
        /// baseStationMapTracesManager.
        /// </summary>
        private MonitoringViewModel.MonitoringMapTraceModes _mapTracesMode;
        private bool alreadyDisposed;


        #region DevicesList

        /// <summary>
        /// Map and list eligibility are checked separately, so a device can end up on the map only,
        /// in the list only, in both or in neither. Trace registration needs both a created list
        /// row and map eligibility.
        /// </summary>
        private void AddDevice(WatchedDevice extDevice)
        {
            if (CanAddDeviceToMap(extDevice))
            {
                // Example: ShowPrivateRidesOnWeb false and DetectRideType returns Private, so no
                // pushpin is created. Any existing pushpin with this ID is removed instead. With
                // ShowPrivateRidesOnWeb true, the ride type is never checked.
                if (extDevice.Config.ShowPrivateRidesOnWeb || this.rideTypeDetector.DetectRideType(extDevice.Config, extDevice.State) != RideType.Private)
                {
                    // A new SearchableMapDevice is built for each call; nothing here checks
                    // whether MapDevices already holds one with the same ID.
                    SearchableMapDevice mapDevice = new SearchableMapDevice(base.UIDispatcher, extDevice.ID);
                    // The extended config comes from the provider's cache and is passed on to
                    // UpdateByDeviceState as returned, together with the current user.
                    WatchedDeviceExtendedConfig extendedConfig = this.clientServices.WatchedDeviceExtendedConfigProvider.GetDeviceExtendedConfigFromCache(extDevice.ID);
                    this.mapDeviceBL.UpdateByDeviceState(base.UIDispatcher, mapDevice, extDevice, extendedConfig, this.clientServices.Server.CurrentUser);
                    this.MapDevices.Add(mapDevice);
                }
                else
                {
                    // ToArray copies the matches first, because removing from MapDevices while
                    // still enumerating a Where query over it would change the collection during
                    // enumeration. Every entry with this DeviceID is removed, not just the first.
                    SearchableMapDevice[] hiddenDevices = this.MapDevices.Where(md => md.DeviceID == extDevice.ID).ToArray();
                    foreach (SearchableMapDevice hiddenDevice in hiddenDevices)
                    {
                        this.MapDevices.Remove(hiddenDevice);
                    }
                }
            }

            // Stays null when the device is not list-eligible, and that also skips the trace block
            // below.
            MonitoringViewModel.MapDeviceInfoItem deviceInfo = null;
            if (CanAddDeviceToList(extDevice))
            {
                WebUser currentUser = this.clientServices.Server.CurrentUser;
                // Both permission flags are false when there is no current user. Otherwise each is
                // true only if the user's Permisions contains the value named on its line.
                bool hasPositionRequestPermission = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowAlarmStateOnWeb) : false;
                bool hasEditDeviceSettingsPermission = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowRouteAlarmOnWeb) : false;
                // The row gets this view model as its change processor, along with the brush,
                // ride-type and pushpin factories and the user read above.
                deviceInfo = new MonitoringViewModel.MapDeviceInfoItem(base.UIDispatcher, this.deviceBrushFactory, extDevice, hasPositionRequestPermission, hasEditDeviceSettingsPermission, this, this.rideTypeDetector, this.pushpinImageFactory, currentUser);
                this.DevicesInfo.Add(deviceInfo);
            }

            // CanAddDeviceToMap is called a second time here, after MapDevices may already have
            // changed above.
            if (deviceInfo != null && CanAddDeviceToMap(extDevice))
            {
                // Skipped when the row reports FilteredPrivateRideInProgress, so the traces
                // manager gets no such device.
                if (this.MapTracesMode == MonitoringViewModel.MonitoringMapTraceModes.BY_BASE_STATION && !deviceInfo.FilteredPrivateRideInProgress)
                {
                    this.baseStationMapTracesManager.AddDevice(extDevice);
                    // As with the permission checks above, a missing CurrentUser leaves the trace
                    // switched off.
                    WebUser traceUser = this.clientServices.Server.CurrentUser;
                    // The user is read again here instead of reusing currentUser from the list
                    // block, because that variable exists only inside that block.
                    if (traceUser != null && traceUser.GUISettings.AutoSwitchOnTracesByBaseStation)
                    {
                        // Auto-enabling happens only once, at add time; with the setting off, the
                        // trace stays as the new row created it.
                        deviceInfo.ShowTraceInMap = true;
                    }
                }
            }
        }

        #endregion DevicesList

    }
}
