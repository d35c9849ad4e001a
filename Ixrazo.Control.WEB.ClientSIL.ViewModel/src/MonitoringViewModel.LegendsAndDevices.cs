using System;
using System.Linq;
using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.SILBL.Search;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ixrazo.Control.InterfaceSIL;
using System.Windows.Data;
using Microsoft.Maps.MapControl;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// The IMonitoringView  Interface VM class.
    /// </summary>
    public partial class MonitoringViewModel : 
        ViewModelBase, 
        IViewModel<IMonitoringView>,
        IGeneralViewModel,
        IMapDeviceInfoItemChangeProcessor, 
        Ixrazo.Control.WEB.ClientSIL.Interface.IReinitializable
    {
        #region Methods, Functions and Events ... (Public)

        #region Legends

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive
        {
            get
            {
                return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(
                    SpeedLevelState.FromLimit2ToLimit3, 
                    true
                    );
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive_FlagBackground
        {
            get
            {
                return pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive_FlagForeground
        {
            get
            {
                return pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// 
        /// Requirement 11.10
        /// If current user has the right to view stored computer data (AcuTrackComputerEvents right) - then 
        /// result = TrackFlag_EngineCounterActive.
        /// </summary>
        public string Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive_FlagText
        {
            get
            {
                // The flag text is shown only to users with the AcuTrackComputerEvents permission.
                // For anyone else, including when no user is logged in, the legend gets null.
                WebUser loggedInUserWU = clientServices.Server.CurrentUser;

                if (
                    loggedInUserWU != null &&
                    loggedInUserWU.Permisions.Contains(UserPermision.AcuTrackComputerEvents)
                    )
                {
                    return 
                        Control.WEB.ClientSIL.ViewModel.Resources.Catalog.
                            Legend_TrackFlag_ECActive;
                }
                return null;
            }

           
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedMoreThanLimit3
        {
            get
            {
                return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(
                    SpeedLevelState.MoreThanLimit3,
                    false
                    );            
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedMoreThanLimit3ECActive
        {
            get
            {
                return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(
                    SpeedLevelState.MoreThanLimit3,
                    true
                    );
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedMoreThanLimit3ECActive_FlagBackground
        {
            get
            {
                return pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive();
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// </summary>
        public object Legend_TrackPointImageSpeedMoreThanLimit3ECActive_FlagForeground
        {
            get
            {
                return pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive();
            }
        }

        /// <summary>
        /// In case of SIL there is not a problem to switch between image and used VM property
        /// because there is no differences between client's and server's data.
        /// 
        /// Requirement 11.10
        /// If current user has the right to view stored computer data (AcuTrackComputerEvents right) - then 
        /// result = TrackFlag_EngineCounterActive.
        /// </summary>
        public string Legend_TrackPointImageSpeedMoreThanLimit3ECActive_FlagText
        {
            get
            {
                WebUser loggedInUserWU = clientServices.Server.CurrentUser;

                if (
                    loggedInUserWU != null &&
                    loggedInUserWU.Permisions.Contains(UserPermision.AcuTrackComputerEvents)
                    )
                {
                    return
                        Control.WEB.ClientSIL.ViewModel.Resources.Catalog.
                            Legend_TrackFlag_ECActive;
                }
                return null;
            }
        }

        /// <summary>
        /// Pushpin image for Ride begin or end event in device detail.
        /// </summary>
        public object Legend_TrackPointRideBeginOrEnd_Image
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemPushpinImageRecorderIgnitionOnOrOff(false);
            }
        }

        /// <summary>
        /// Pushpin image for Ride begin or end event in device detail. Ride engine counter active.
        /// </summary>
        public object Legend_TrackPointRideBeginOrEndECActive_Image
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemPushpinImageRecorderIgnitionOnOrOff(true);
            }
        }

        /// <summary>
        /// Pushpin image for Ride begin or end event in device detail. Background of the pushpin flag.
        /// Ride engine counter active.
        /// </summary>
        public object Legend_TrackPointRideBeginOrEndECActive_FlagBackground
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemFlagBackColor_RideBeginOrEnd();
            }
        }

        /// <summary>
        /// Gets the foreground for TrackPointRideBeginOrEnd ECActive state.
        /// </summary>
        public object Legend_TrackPointRideBeginOrEndECActive_FlagForeground
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemFlagForeColor_RideBeginOrEnd();
            }
        }

        /// <summary>
        /// Gets the text for TrackPointRideBeginOrEnd ECActive state.
        /// </summary>
        public string Legend_TrackPointRideBeginOrEndECActive_FlagText
        {
            get
            {
                WebUser loggedInUserWU = clientServices.Server.CurrentUser;

                if (
                    loggedInUserWU != null &&
                    loggedInUserWU.Permisions.Contains(UserPermision.AcuTrackComputerEvents)
                    )
                {
                    // The "M-" prefix is joined in code rather than taken from the resource, so
                    // the resource holds the text without it.
                    return "M-" +
                        Control.WEB.ClientSIL.ViewModel.Resources.Catalog.
                            TrackFlag_RideBeginOrEnd;
                }
                return null;
            }
        }


        /// <summary>
        /// Pushpin track point image legend for LongStandingWithIgnitionOnVehicleStart event type.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_Image
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStart();
            }
        }

        /// <summary>
        /// Pushpin track point legend flag background color for event type LongStandingWithIgnitionOnVehicleStart.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_FlagBackground
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart();
            }
        }

        /// <summary>
        /// Pushpin track point legend flag foreground color for
        /// event type LongStandingWithIgnitionOnVehicleStart.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_FlagForeground
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart();
            }
        }

        /// <summary>
        /// Pushpin track point legend flag text for
        /// event type LongStandingWithIgnitionOnVehicleStart.
        /// Requirement 11.17
        /// If current user has the right to view stored computer data (
        /// AcuTrackComputerEvents right) - then result = TrackFlag_LongStandingWithIgnitionOn_VehicleStart.
        /// If current user has no such right - then result = null.
        /// </summary>
        public string Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_FlagText
        {
            get
            {
                WebUser loggedInUserWU = clientServices.Server.CurrentUser;

                if (
                    loggedInUserWU != null &&
                    loggedInUserWU.Permisions.Contains(UserPermision.AcuTrackComputerEvents)
                    )
                {
                    return
                        Control.WEB.ClientSIL.ViewModel.Resources.Catalog.
                            TrackFlag_LongStandingWithIgnitionOn_VehicleStart;
                }
                return null;
            }
        }


        /// <summary>
        /// Pushpin track point image legend for LongStandingWithIgnitionOnVehicleStop event type.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_Image
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStop();
            }
        }

        /// <summary>
        /// Pushpin track point legend flag background color for
        /// event type LongStandingWithIgnitionOnVehicleStop.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_FlagBackground
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop();
            }
        }

        /// <summary>
        /// Pushpin track point legend flag foreground color for
        /// event type LongStandingWithIgnitionOnVehicleStop.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_FlagForeground
        {
            get
            {
                return this.pushpinImageFactory.
                    GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop();
            }
        }

        /// <summary>
        /// Pushpin track point legend flag text for
        /// event type LongStandingWithIgnitionOnVehicleStop.
        /// Requirement 11.22
        /// If current user has the right to view stored computer data (
        /// AcuTrackComputerEvents right) - then result = TrackFlag_LongStandingWithIgnitionOn_VehicleStop.
        /// If current user has no such right - then result = null.
        /// </summary>
        public string Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_FlagText
        {
            get
            {
                WebUser loggedInUserWU = clientServices.Server.CurrentUser;

                if (
                    loggedInUserWU != null &&
                    loggedInUserWU.Permisions.Contains(UserPermision.AcuTrackComputerEvents)
                    )
                {
                    return
                        Control.WEB.ClientSIL.ViewModel.Resources.Catalog.
                            TrackFlag_LongStandingWithIgnitionOn_VehicleStop;
                }
                return null;
            }
        }


        /// <summary>
        /// Pushpin state image legends for backup A-ACU error
        /// </summary>
        public virtual object [] LegendDeviceState_StateImageSources_BackupAcuError
        {
            get
            {
                // The single icon is wrapped into an array because the state legend binds to an
                // array of image sources.
                return this.pushpinImageFactory.MakeImageSourceArray
                    (
                        new[] { this.pushpinImageFactory.GetDeviceExtendedStateIcon_BackUpAcuError() }
                    );
            }
        }

        /// <summary>
        /// Pushpin state image legends for main A-ACU error
        /// </summary>
        public virtual object[] LegendDeviceState_StateImageSources_MainAcuError
        {
            get
            {
                return this.pushpinImageFactory.MakeImageSourceArray
                    (
                        new[] { this.pushpinImageFactory.GetDeviceExtendedStateIcon_MainAcuError() }
                    );
            }
        }

        #endregion






        /// <summary>
        /// Gets the collection of visually items simple data  displaying into map.
        /// </summary>
        public ObservableCollection<SearchableMapDevice> MapDevices
        {
            get
            {
                return this._mapDevices;
            }
            private set
            {
                // A null value is replaced with an empty collection, so MapDevices is never null
                // after being set.
                if (value != null)
                {
                    this._mapDevices = value;                   
                }
                else
                {
                    this._mapDevices = new ObservableCollection<SearchableMapDevice>();                    
                }
                this.CallPropertyChanged("MapDevices");
            }
        }

        /// <summary>
        /// Gets the collection view of all devices displayed in the map.
        /// </summary>
        public PagedCollectionView MapDevicesView
        {
            get
            {
                // The view is created lazily over the collection present at first access.
                // Replacing MapDevices afterwards does not rebind it.
                if (this._mapDevicesView == null)
                {
                    this._mapDevicesView = new PagedCollectionView(this.MapDevices);
                }

                return this._mapDevicesView;
            }
        }

        /// <summary>
        /// The match is a case-insensitive substring test against SearchKeywords. An empty or null
        /// search text keeps every item, and non-device items are always dropped.
        /// </summary>
        private bool MapDevicesViewSearchFilter(object extItem)
        {
            SearchableMapDevice item = extItem as SearchableMapDevice;
            if (item != null)
            {
                // An empty search text means no filtering, so every device passes.
                if (this.DevicesListSearchAndFilterText != null &&
                    this.DevicesListSearchAndFilterText.Length > 0)
                {
                    if (item.SearchKeywords.ToLower().
                        Contains(this.DevicesListSearchAndFilterText.ToLower()))
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the collection of textual data (only vehicle list rows) related to the actual state
        /// of devices in the watchet places.
        /// </summary>
        public ObservableCollection<MapDeviceInfoItem> DevicesInfo
        {
            get
            {
                return this._devicesInfo;
            }
            private set
            {
                // A null value is replaced with an empty collection, so consumers may enumerate
                // DevicesInfo without a null check.
                if (value != null)
                {
                    this._devicesInfo = value;                   
                }
                else
                {
                    this._devicesInfo = new ObservableCollection<MapDeviceInfoItem>();            
                }
                this.CallPropertyChanged("DevicesInfo");
            }
        }

        /// <summary>
        /// Gets the actual sorted collection view of DevicesInfo.
        /// </summary>
        public PagedCollectionView DevicesInfoView
        {
            get
            {
                if (this._devicesInfoView == null)
                {
                    // The view wraps the DevicesInfo instance present at first access, so a later
                    // DevicesInfo replacement is not reflected here.
                    this._devicesInfoView = new PagedCollectionView(this.DevicesInfo);
                    // Rows are kept sorted ascending by RegNo. The property name must match
                    // MapDeviceInfoItem.RegNo, because it is resolved by reflection.
                    this._devicesInfoView.SortDescriptions.Add(
                        new SortDescription(
                            "RegNo",
                            ListSortDirection.Ascending
                            )
                    );
                    this._devicesInfoView.Filter = this.DevicesListSearchFilter;
                }

                return this._devicesInfoView;
            }
        }

        /// <summary>
        /// This uses the same matching rule as MapDevicesViewSearchFilter, applied to list rows.
        /// </summary>
        private bool DevicesListSearchFilter(object extItem)
        {
            MapDeviceInfoItem item = extItem as MapDeviceInfoItem;
            if (item != null)
            {
                if (this.DevicesListSearchAndFilterText != null&&
                    this.DevicesListSearchAndFilterText.Length>0 )
                {
                    if (item.SearchKeywords.ToLower().
                        Contains(this.DevicesListSearchAndFilterText.ToLower()))
                    {
                        return true;
                    }
                    return false;
                }
                return true;                
            }
            return false;
        }

        /// <summary>
        /// Gets or sets the search string in the filter engine.
        /// </summary>
        public virtual string DevicesListSearchAndFilterText
        {
            get
            {
                // Reads and writes of the search text share syncObj with the lazily created
                // commands.
                lock (this.syncObj)
                {
                    return this._devicesListSearchAndFilterText;
                }
            }

            set
            {
                lock (this.syncObj)
                {
                    if (value != this._devicesListSearchAndFilterText)
                    {
                        this._devicesListSearchAndFilterText = value;

                        // CurrentUser is dereferenced here without a null check, unlike in the
                        // legend getters, so this setter assumes a user is logged in.
                        if (
                            this.clientServices.Server.CurrentUser.
                                GUISettings.
                                    SearchAndFilterDevicesInMap
                            )
                        {
                            // Attaching the filter the first time already applies it, so Refresh
                            // is only needed once the filter is in place.
                            if (this.MapDevicesView.Filter == null)
                            {
                                this.MapDevicesView.Filter =
                                    this.MapDevicesViewSearchFilter;
                            }
                            else
                            {
                                this.MapDevicesView.Refresh();
                            }
                        }
                        else
                        {
                            // When map filtering is turned off in the GUI settings, the filter is
                            // removed so that every device shows on the map again.
                            if (this.MapDevicesView.Filter != null)                            
                            {
                                this.MapDevicesView.Filter = null;
                            }
                        }

                        // The list view always filters by the text, whatever the map setting is.
                        this.DevicesInfoView.Refresh();

                        this.CallPropertyChanged("DevicesListSearchAndFilterText");
                        // The clear button's visibility depends on the text through the command's
                        // CanExecute, so it is notified together with the text.
                        this.CallPropertyChanged("ClearDevicesListSearchAndFilterTextVisible");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the visibility of the ClearDevicesListSearchAndFilterText command caller.
        /// This control is the small X in the middle in the search and filter panel.
        /// If the ClearDevicesListSearchAndFilterTextCommand is enabled it will be visible, otherwise hidden.
        /// </summary>
        public virtual Visibility ClearDevicesListSearchAndFilterTextVisible
        {
            get
            {
                // The small clear button is shown only when the clear command can run.
                if (!this.ClearDevicesListSearchAndFilterTextCommand.CanExecute(null))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Gets the ClearDevicesListSearchAndFilterText command object.
        /// </summary>
        public RelayCommand ClearDevicesListSearchAndFilterTextCommand
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._clearDevicesListSearchAndFilterTextCommand == null)
                    {
                        this._clearDevicesListSearchAndFilterTextCommand = new RelayCommand
                            (this.ClearDevicesListSearchAndFilterText, this.CanClearDevicesListSearchAndFilterText);
                    }

                    return this._clearDevicesListSearchAndFilterTextCommand;
                }
            }
        }


        /// <summary>
        /// Gets or sets the actual selected device info
        /// </summary>
        public MapDeviceInfoItem SelectedDeviceInfo
        {
            get
            {
                return this._selectedDeviceinfo;
            }
            set
            {                
                // The backing field is assigned before any branch runs, so the code below reads
                // _selectedDeviceinfo and value interchangeably and a null value still clears the
                // selection.
                this._selectedDeviceinfo = value;
                if (value != null)
                {
                    WatchedDevice device = this.clientServices.
                        GetDevice(value.DeviceID);

                    // The map is only moved to the selected list row while no device is pinned as
                    // CenteredDevice; when one is pinned, CenteredPoint is cleared instead and the
                    // pinned device keeps the centre.
                    if (this.CenteredDevice == null)
                    {
                        // device position can be changed in private ride
                        if (!this._selectedDeviceinfo.FilteredPrivateRideInProgress)
                        {
                            // Each device type keeps its position in a different state object, so
                            // the switch below casts by DeviceType and reads latitude and
                            // longitude from that type's own state.
                            MapLocation newLocation = null;
                            if (device != null)
                            {
                                switch (device.DeviceType)
                                {
                                    // The cast assumes a device reporting LevelGC_072 is always
                                    // a LevelWatchedDevice; any other runtime type throws
                                    // InvalidCastException here.
                                    case WatchedDeviceType.LevelGC_072:
                                       
                                        LevelWatchedDevice acuLevel =
                                            (LevelWatchedDevice)device;
                                        // FilteredPrivateRideInProgress is checked again here
                                        // although the outer branch has already excluded it, so
                                        // this part of the condition is always true at this point.
                                        if (
                                            acuLevel.LevelState.
                                                GPSPosition.LatitudeMs != null &&
                                            acuLevel.LevelState.
                                                GPSPosition.LongitudeMs != null &&                                         
                                            !this._selectedDeviceinfo.FilteredPrivateRideInProgress
                                            )
                                        {
                                            // A missing height becomes 0, while the Cytedor, KKM and
                                            // Universal cases below fall back to
                                            // DEFAULT_DEVICE_POSITION_HIGHT.
                                            newLocation = new MapLocation(this.UIDispatcher)
                                            {
                                                LatitudeMS =
                                                    acuLevel.LevelState.
                                                        GPSPosition.LatitudeMs.Value,
                                                LongitudeMS =
                                                    acuLevel.LevelState.
                                                        GPSPosition.LongitudeMs.Value,
                                                HeightM = (short)
                                                    (
                                                        (acuLevel.LevelState.GPSPosition.HeightM != null)
                                                            ? acuLevel.LevelState.
                                                                GPSPosition.HeightM.Value
                                                            : 0
                                                    )
                                            };
                                            this.CenteredPoint = newLocation;
                                        }
                                        else
                                        {
                                            this.CenteredPoint = null;
                                        }
                                        break;

                                    // The cast assumes SXMxx devices are always
                                    // SXMWatchedDevice instances.
                                    case WatchedDeviceType.SXMxx:
                                        
                                        SXMWatchedDevice acuSXM =
                                            (SXMWatchedDevice)device;
                                        if (
                                            acuSXM.SXMState.LatitudeMs != null &&
                                            acuSXM.SXMState.LongitudeMs != null &&                                            
                                            !this._selectedDeviceinfo.FilteredPrivateRideInProgress
                                            )
                                        {
                                            newLocation = new MapLocation(this.UIDispatcher)
                                            {
                                                LatitudeMS = acuSXM.SXMState.LatitudeMs.Value,
                                                LongitudeMS = acuSXM.SXMState.LongitudeMs.Value,
                                                HeightM = (short)
                                                    (
                                                        (acuSXM.SXMState.HeightM != null)
                                                            ? acuSXM.SXMState.HeightM.Value
                                                            : 0
                                                    )
                                            };
                                            this.CenteredPoint = newLocation;
                                        }
                                        else
                                        {
                                            this.CenteredPoint = null;
                                        }
                                        break;

                                    // This device type supplies no height, so every centred point
                                    // gets DEFAULT_DEVICE_POSITION_HIGHT.
                                    case WatchedDeviceType.Cytedor:
                                      
                                        CytedorWatchedDevice acuCytedor =
                                            (CytedorWatchedDevice)device;
                                        if (
                                            acuCytedor.CytedorState.LatitudeMs != null &&
                                            acuCytedor.CytedorState.LongitudeMs != null &&                                            
                                            !this._selectedDeviceinfo.FilteredPrivateRideInProgress
                                            )
                                        {
                                            newLocation = new MapLocation(this.UIDispatcher)
                                            {
                                                LatitudeMS = acuCytedor.CytedorState.LatitudeMs.Value,
                                                LongitudeMS = acuCytedor.CytedorState.LongitudeMs.Value,
                                                HeightM = DEFAULT_DEVICE_POSITION_HIGHT
                                            };
                                            this.CenteredPoint = newLocation;
                                        }
                                        else
                                        {
                                            this.CenteredPoint = null;
                                        }
                                        break;

                                    // Unlike the Level and SXM cases, the KKM height is assigned without
                                    // a cast; only the fallback applies when it is null.
                                    case WatchedDeviceType.KKMicro:
                                       
                                        KKMWatchedDevice acuKkm =
                                            (KKMWatchedDevice)device;
                                        if (
                                            acuKkm.KKMState.Position.LatitudeMs != null &&
                                            acuKkm.KKMState.Position.LongitudeMs != null &&                                            
                                            !this._selectedDeviceinfo.FilteredPrivateRideInProgress
                                            )
                                        {
                                            newLocation = new MapLocation(this.UIDispatcher)
                                            {
                                                LatitudeMS = acuKkm.KKMState.Position.LatitudeMs.Value,
                                                LongitudeMS = acuKkm.KKMState.Position.LongitudeMs.Value,
                                                HeightM = (acuKkm.KKMState.Position.HeightM != null)
                                                    ? acuKkm.KKMState.Position.HeightM.Value
                                                    : DEFAULT_DEVICE_POSITION_HIGHT
                                            };
                                            this.CenteredPoint = newLocation;
                                        }
                                        else
                                        {
                                            this.CenteredPoint = null;
                                        }
                                        break;

                                    // Both the EGTS and NDTP universal types share the
                                    // UniversalWatchedDevice state layout.
                                    case WatchedDeviceType.Universal:
                                    case WatchedDeviceType.ACU40_Universal_NDTP:
                                        
                                        UniversalWatchedDevice acuUniversal =
                                            (UniversalWatchedDevice)device;
                                        if (
                                            acuUniversal.UniversalState.Position.LatitudeMs != null &&
                                            acuUniversal.UniversalState.Position.LongitudeMs != null &&                                            
                                            !this._selectedDeviceinfo.FilteredPrivateRideInProgress
                                            )
                                        {
                                            // The reported height is cast to short, so a value
                                            // outside the range of short wraps around instead of
                                            // being clamped.
                                            newLocation = new MapLocation(this.UIDispatcher)
                                            {
                                                LatitudeMS =
                                                    acuUniversal.UniversalState.
                                                        Position.LatitudeMs.Value,
                                                LongitudeMS =
                                                    acuUniversal.UniversalState.
                                                        Position.LongitudeMs.Value,
                                                HeightM = (acuUniversal.UniversalState.Position.HeightM != null)
                                                    ? (short)acuUniversal.UniversalState.Position.HeightM.Value
                                                    : DEFAULT_DEVICE_POSITION_HIGHT
                                            };
                                            this.CenteredPoint = newLocation;
                                        }
                                        else
                                        {
                                            this.CenteredPoint = null;
                                        }
                                        break;

                                    // A device type with no position mapping here leaves the map
                                    // without a centred point rather than keeping the previous
                                    // one.
                                    default:
                                        this.CenteredPoint = null;
                                        break;                                    
 
                                }

                            }                           
                            else
                            {
                                this.CenteredPoint = null;
                            }                            

                            // suspend refreshing a new active route in detail mode

                            WebUser loggedInUserWU =
                                this.clientServices.Server.CurrentUser;

                            // The route band is rebuilt on every selection only when the user has
                            // enabled AutoShowActiveRouteInMap; otherwise the previous polygon
                            // stays on the map.
                            if (
                                loggedInUserWU != null &&
                                loggedInUserWU.GUISettings.AutoShowActiveRouteInMap
                                )
                            {
                                // must remove polygon
                                this.ActualVehicleRoutePolygon.Clear();

                                // If device is null, CenteredPoint was already cleared above, but
                                // device.Config is still read below, so this path assumes
                                // GetDevice returned a device.
                                if (this.ShowActiveRouteInMapCommandEnabled)
                                {
                                    GuardedRouteData routeData;
                                    // GetRouteNoWait does not block; when the route has not been
                                    // loaded yet, the user gets a notice instead of a polygon, and
                                    // no retry is made here.
                                    if (this.routesDataProvider.GetRouteNoWait
                                        (
                                            device.Config.GuardedRoute.GuardedRouteID,
                                            out routeData
                                        )
                                    )
                                    {
                                        MapGeneralPolygon polygon =
                                            this.routeDataFactory.CreateRouteGuarBand
                                        (
                                            this.UIDispatcher,
                                            device.Config.GuardedRoute.GuardedRouteID,
                                            routeData.RouteDefinitionPoints,
                                            device.Config.GuardedRoute.RouteWidthM
                                        );
                                        this.ActualVehicleRoutePolygon.Add(polygon);
                                    }

                                    // no route data yet
                                    else
                                    {
                                        IWorkspacePageViewModel vm =
                                            this.clientGuiServices.WorkspacePageViewModel;

                                        vm.MakeAfterLoginNotice(
                                            (Resources.Catalog.
                                                Msg_AutoShowActiveRouteInMapRouteDataNotAvailableYet)
                                            );
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.CenteredPoint = null;
                        }
                    }
                    else
                    {
                        this.CenteredPoint = null;
                    }

                    // 3. Selected in list only (not centered in map), but is visible in map?
                    if (
                        this._selectedDeviceinfo.FilteredPrivateRideInProgress
                        )
                    {
                        this.SelectedDevice = null;
                    }
                    else
                    {                        
                        // The map pushpin is matched to the list row by DeviceID. If no pushpin
                        // has that ID, SelectedDevice becomes null.
                        this.SelectedDevice =
                            this.MapDevices.Where((md) =>
                                            md.DeviceID ==
                                            this._selectedDeviceinfo.DeviceID).
                                FirstOrDefault();
                    }
                }
                else
                {
                    this.CenteredPoint = null;
                    this.SelectedDevice = null;
                }
                // The route and settings command states depend on the new selection, so their
                // notifications are raised on every set, even when the value has not changed.
                this.CallPropertyChanged("SelectedDeviceInfo");
                this.CallPropertyChanged("ChangeDeviceSettingsEnabled");

                this.CallPropertyChanged("ShowActiveRouteInMapCommandEnabled");
                this.CallPropertyChanged("HideActiveRouteInMapCommandEnabled");

                this.CallPropertyChanged("ShowActiveRouteInMapCommand");
                this.CallPropertyChanged("HideActiveRouteInMapCommand");
            }
        }


        /// <summary>
        /// Gets the actual selected device.
        /// Null means this is a filtered private ride only.
        /// Only internal device selections can be changed on a set call!
        /// </summary>
        public SearchableMapDevice SelectedDevice
        {
            get
            {
                return this._selectedDevice;
            }
            private set
            {
                // PropertyChanged is raised only on a real change of the reference.
                if (value != this._selectedDevice)
                {
                    this._selectedDevice = value;
                    this.CallPropertyChanged("SelectedDevice");
                }
            }
        }

        /// <summary>
        /// Gets or sets the HighlightedDevice for this VM.
        /// </summary>
        public HighlightedDeviceInfo HighlightedDevice
        {
            get
            {
                return this._highlightedDevice;
            }
            set
            {                
                if (value != this._highlightedDevice)
                {
                    this._highlightedDevice = value;

                    ProcessHighlightedDeviceChanged(this._highlightedDevice);

                    this.CallPropertyChanged("HighlightedDevice");
                }
            }
        }


        /// <summary>
        /// Gets the position of the monitaring info box connected to the highlighted device.
        /// The highlighted device is the device which the mouse points into in the map.
        /// </summary>
        public Location HighlightedDeviceInfoBoxPosition
        {
            get
            {
                return this._highlightedDeviceInfoBoxPosition;
            }
            private set
            {
                this._highlightedDeviceInfoBoxPosition = value;
                this.CallPropertyChanged("HighlightedDeviceInfoBoxPosition");
            }
        }

        /// <summary>
        /// Gets the position origin of the info box regarding HighlightedDeviceInfoBoxPosition.
        /// </summary>
        public PositionOrigin HighlightedDeviceInfoBoxPositionOrigin
        {
            get
            {
                return this._highlightedDeviceInfoBoxPositionOrigin;
            }
            private set
            {
                this._highlightedDeviceInfoBoxPositionOrigin = value;
                this.CallPropertyChanged("HighlightedDeviceInfoBoxPositionOrigin");
            }
        }

        /// <summary>
        /// Gets the position offset of the info box in pixels regarding HighlightedDeviceInfoBoxPosition.
        /// </summary>
        public Point HighlightedDeviceInfoBoxPositionOffset
        {
            get
            {
                return this._highlightedDeviceInfoBoxPositionOffset;
            }
            private set
            {
                this._highlightedDeviceInfoBoxPositionOffset = value;
                this.CallPropertyChanged("HighlightedDeviceInfoBoxPositionOffset");
            }
        }

        /// <summary>
        /// Gets or sets the position of the center of the map in the MapPanel (overrides the selected info)
        /// </summary>
        public MapLocation CenteredPoint
        {
            get
            {
                return this._centeredPoint;
            }
            set
            {
                // This is a reference comparison, so a new MapLocation with the same coordinates
                // still raises PropertyChanged and moves the map.
                if (value != this._centeredPoint)
                {
                    this._centeredPoint = value;                    
                    this.CallPropertyChanged("CenteredPoint");
                }
            }
        }

        /// <summary>
        /// Gets the next governed level VM that the monitoring level VM instantiates.
        /// </summary>
        public IDeviceDetailInMapViewModel<IDeviceDetailInMapView> DeviceDetailViewModel
        {
            get
            {
                return this._deviceDetailViewModel;
            }
            private set
            {
                if (value != this._deviceDetailViewModel)
                {
                    // The close handler is detached from the old detail VM before switching, so a
                    // replaced VM can no longer close this view.
                    if (this._deviceDetailViewModel != null)
                    {
                        this._deviceDetailViewModel.OnViewCloseRequested -=
                            this.OnDeviceDetailViewCloseRequested;
                    }
                    this._deviceDetailViewModel = value;
                    if (this._deviceDetailViewModel != null)
                    {
                        this._deviceDetailViewModel.OnViewCloseRequested +=
                            this.OnDeviceDetailViewCloseRequested;
                    }

                    this.CallPropertyChanged("DeviceDetailViewModel");
                    // DeviceDetailView is derived from DeviceDetailViewModel, so its binding is
                    // notified together with it.
                    this.CallPropertyChanged("DeviceDetailView");
                }
            }
        }

        /// <summary>
        /// Gets the next governed level V converted from VM next governed level set in this VM.
        /// </summary>
        public IDeviceDetailInMapView DeviceDetailView
        {
            get
            {

                // With no detail VM there is no detail view.
                return DeviceDetailViewModel == null ?
                    null : DeviceDetailViewModel.View;
            }
        }

        /// <summary>
        /// Gets or sets the actual parameters of the device which its center should lay on center of map.
        /// Sets back to null on POSITION RESTORE.
        /// </summary>
        public SearchableMapDevice CenteredDevice
        {
            get
            {
                return this._centeredDevice;
            }
            set
            {
                if (value != this._centeredDevice)
                {
                    this._centeredDevice = value;
                    this.CallPropertyChanged("CenteredDevice");
                }
            }
        }

        /// <summary>
        /// Gets the object of the SwitchCenteredDevice RelayCommand of this VM.
        /// </summary>
        public RelayCommand SwitchCenterDeviceCommand
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._switchCenterDeviceCommand == null)
                    {
                        this._switchCenterDeviceCommand = new RelayCommand(this.SwitchCenterDevice, this.CanSwitchCenterDevice);
                    }

                    return this._switchCenterDeviceCommand;
                }
            }
        }        
        


        /// <summary>
        /// Gets the object of the SendDevicePositionRequest RelayCommand of this VM.
        /// </summary>
        public RelayCommand SendDevicePositionRequestCommand
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._sendPositionRequestCommand == null)
                    {
                        this._sendPositionRequestCommand = new RelayCommand(this.SendDevicePositionRequest, CanSendDevicePositionRequest);
                    }

                    return this._sendPositionRequestCommand;
                }
            }
        }

        /// <summary>
        /// Gets the actual devices position refreshing thread state.
        /// </summary>
        public bool DevicesInfoBusy
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._devicesInfoBusy;
                }
            }
            private set
            {
                lock (this.syncObj)
                {
                    // PropertyChanged is raised inside the lock, so handlers run while syncObj is
                    // held.
                    if (value != this._devicesInfoBusy)
                    {
                        this._devicesInfoBusy = value;
                        this.CallPropertyChanged("DevicesInfoBusy");                        
                    }
                }
            }
        }

        
        #endregion
    }
}
