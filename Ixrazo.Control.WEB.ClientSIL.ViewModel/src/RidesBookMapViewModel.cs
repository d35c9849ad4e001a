/*
 * Drives a map screen that shows one device's archived positions as a track, in four modes: a
 * single ride, a whole day, an EC time span, and a day resolved through base stations. Each public
 * Show method stores the request's parameters in fields, turns on the busy state, sets
 * PendingCommand and starts an asynchronous load, either from the server or from the day-data
 * cache. The matching completion handler first checks that the reply still belongs to the current
 * request. It then rebuilds RidesInMap and DataInMapEvents by feeding each archived record to the
 * track-item factory, fits MapViewRegion around the track and ends the busy state. CancelBusyState
 * uses PendingCommand to choose which load to abandon, and the remaining properties back
 * selection, centering, the hover info box and the map legend.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Search;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View.Intefrace;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Utils.SilverlightMap.Interface;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.SysSIL.Portable;

using DanielVaughan.Logging;

using Microsoft.Maps.MapControl;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// The four modes share RidesInMap, DataInMapEvents, the busy flags and PendingCommand, so
    /// starting one mode wipes what the previous mode drew. Only the per-mode request fields at the
    /// end of the class keep their own values between modes.
    /// </summary>
    public class RidesBookMapViewModel : ViewModelBase, IRidesBookMapViewModel
    {
        /// <summary>
        /// Names the asynchronous load that is running, and CancelBusyState switches on it to
        /// decide how to abandon that load. Each Show method sets it as it enters the busy state,
        /// and nothing resets it when the load finishes, so it is meaningful only while IsBusy is
        /// true.
        /// </summary>
        public enum PendingCommandKind
        {
            SHOW_RIDE_IN_MAP = 0,
            SHOW_DAY_IN_MAP,
            SHOW_EC_DATA_IN_MAP,
            SHOW_RIDE_BY_BASE_STATION_FOR_SELECTED_DAY_IN_MAP
        };

        /// <summary>
        /// The first five arguments go to the base class. The remaining services are required and
        /// checked here, each throwing ArgumentNullException with the parameter's name. The
        /// constructor also attaches to the cache's OnDayDataLoaded event, which OnDispose
        /// detaches, and it wraps each server completion handler exactly once, so the same wrapper
        /// instance can later be both added to and removed from the server events.
        /// </summary>
        public RidesBookMapViewModel(
            IRidesBookMapView extView,
            IUIDispatcher extUIDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,            
            IClientViewModelServices extClientServices,
            ISilViewModelGuiServices extClientGuiServices,
            ILog extLog,
            IPushpinImageFactory extPushpinImageFactory,
            IMapDayDataCache extMapDayDataCache,
            IRidesBookDayDataInfoProvider extRidesBookDayInfo,
            IMapDeviceTrackFactory extMapTrackFactory,
            IMapDeviceTrackItemFactory extMapTrackItemFactory            
            )
            : base (extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }
            if (extClientGuiServices == null)
            {
                throw new ArgumentNullException("extClientGuiServices");
            }
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }
            if (extPushpinImageFactory == null)
            {
                throw new ArgumentNullException("extPushpinImageFactory");
            }
            if (extMapDayDataCache == null)
            {
                throw new ArgumentNullException("extMapDayDataCache");
            }
            if (extRidesBookDayInfo == null)
            {
                throw new ArgumentNullException("extRidesBookDayInfo");
            }
            if (extMapTrackFactory == null)
            {
                throw new ArgumentNullException("extMapTrackFactory");
            }
            if (extMapTrackItemFactory == null)
            {
                throw new ArgumentNullException("extMapTrackItemFactory");
            }

            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;
            log = extLog;
            pushpinImageFactory = extPushpinImageFactory;
            mapDayDataCache = extMapDayDataCache;
            ridesBookDayInfo = extRidesBookDayInfo;
            mapTrackFactory = extMapTrackFactory;
            mapTrackItemFactory = extMapTrackItemFactory;

            // Stays attached for the life of the view model. Results for every device and day
            // arrive here, and the handler does the filtering.
            mapDayDataCache.OnDayDataLoaded += OnDayDataCacheDataLoaded;

            // Created once. Handlers later call Clear and Add on this same instance instead of
            // assigning a new collection, so bindings to it stay attached.
            RidesInMap = new ObservableCollection<MapDeviceTrack>();
            // Stays hidden until a Show method starts a load.
            CancelBusyStateButtonVisible = System.Windows.Visibility.Collapsed;

            // The plain delegate is kept in a field next to its wrapper, so it lives as long as
            // this view model. Only the wrapper's EventHandler is attached to and detached from
            // the server event, and detaching works only with that same instance.
            getDeviceStatesArchiveCompletedReference = new EventHandler<GetDeviceStatesArchiveCompletedEventArgs>(GetRidesBookRideDetailDataCompleted);
            getDeviceStatesArchiveCompletedWeakEvent = new WeakReferenceEventHandler<GetDeviceStatesArchiveCompletedEventArgs>(getDeviceStatesArchiveCompletedReference);

            // Wrapper for the EC load. It listens to the same server event as the ride handler,
            // and the two handlers tell replies apart by the request Guid carried in UserState.
            getRidesBookECDetailDataFinishedReference = new EventHandler<GetDeviceStatesArchiveCompletedEventArgs>(GetRidesBookECDetailDataFinished);
            getRidesBookECDetailDataFinishedWeakEvent = new WeakReferenceEventHandler<GetDeviceStatesArchiveCompletedEventArgs>(getRidesBookECDetailDataFinishedReference);

            // Wrapper for the base-station load, whose completion event carries a Tuple of request
            // ID and device ID as its user state.
            getDeviceStatesArchiveByBaseStationForDateFinishedReference = new EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs>(GetDeviceStatesArchiveByBaseStationForDateFinished);
            getDeviceStatesArchiveByBaseStationForDateFinishedWeakEvent = new WeakReferenceEventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs>(getDeviceStatesArchiveByBaseStationForDateFinishedReference);
        }

        static private BitmapImage _trackDirectionArrow;
        /// <summary>
        /// Shared by all instances. The PNG is read from the map library's resource stream the
        /// first time any instance asks for it, under staticSyncObj, so concurrent first reads
        /// still create only one bitmap.
        /// </summary>
        static private BitmapImage trackDirectionArrow
        {
            get
            {
                lock (staticSyncObj)
                {
                    if (_trackDirectionArrow == null)
                    {
                        _trackDirectionArrow = new BitmapImage();
                        _trackDirectionArrow.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Utils.SilverlightMap;Component/Images/TrackArrow.png", UriKind.Relative)).Stream);
                    }
                    return _trackDirectionArrow;
                }
            }
        }

        public IRidesBookMapView View
        {
            // Casts the base view, which the constructor received as an IRidesBookMapView.
            get { return (IRidesBookMapView)base.View; }
        }

        /// <summary>
        /// Calls the base first, then detaches from the cache event. The alreadyDisposed flag lets
        /// the detach run only on the first call.
        /// </summary>
        protected override void OnDispose(bool extDisposing)
        {
            base.OnDispose(extDisposing);
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                mapDayDataCache.OnDayDataLoaded -= OnDayDataCacheDataLoaded;
            }
        }

        private ObservableCollection<MapDeviceTrack> _ridesInMap;
        /// <summary>
        /// The private setter is used only by the constructor. After that, the collection's own
        /// change events tell the map what was added or cleared.
        /// </summary>
        public ObservableCollection<MapDeviceTrack> RidesInMap
        {
            get
            {
                return _ridesInMap;
            }
            private set
            {
                _ridesInMap = value;
                CallPropertyChanged("RidesInMap");
            }
        }

        private ObservableCollection<Tuple<TrackItemEvent, MapDeviceTrackItem>> _dataInMapEvents;
        /// <summary>
        /// Created lazily under syncObj. Each entry pairs an event kind reported by the track-item
        /// factory with the track item where it occurred. Handlers add one entry for each created
        /// item whose event is not TrackItemEvent.None, so the list follows the order of the track.
        /// </summary>
        public ObservableCollection<Tuple<TrackItemEvent, MapDeviceTrackItem>> DataInMapEvents
        {
            get
            {
                lock (syncObj)
                {
                    if (_dataInMapEvents == null)
                    {
                        _dataInMapEvents = new ObservableCollection<Tuple<TrackItemEvent, MapDeviceTrackItem>>();
                    }
                    return _dataInMapEvents;
                }
            }
        }
        /// <summary>
        /// Recomputed on every read from the current user. It is false when nobody is logged in or
        /// when the user lacks ViewCARecords, and it raises no change notification of its own.
        /// </summary>
        public virtual bool DataInMapEventsEnabled
        {
            get
            { 
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                return loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.ViewCARecords);
            }
        }

        private Tuple<TrackItemEvent, MapDeviceTrackItem> _selectedDataInMapEvent;
        /// <summary>
        /// Choosing an event centers the map on its track item and also selects that item. The
        /// center is a new MapLocation copied from the item's coordinates, with the height narrowed
        /// to short. Setting null clears CenteredPoint but leaves SelectedTrackItem as it was.
        /// Assigning the value already held does nothing, and the whole setter runs under syncObj.
        /// </summary>
        public virtual Tuple<TrackItemEvent, MapDeviceTrackItem> SelectedDataInMapEvent
        {
            get
            { 
                lock (syncObj)
                {
                    return _selectedDataInMapEvent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (_selectedDataInMapEvent != value)
                    {
                        _selectedDataInMapEvent = value;
                        if (_selectedDataInMapEvent != null)
                        {
                            MapLocation newCenteredPoint = new MapLocation(UIDispatcher);
                            newCenteredPoint.LatitudeMS = _selectedDataInMapEvent.Item2.LatitudeMS;
                            newCenteredPoint.LongitudeMS = _selectedDataInMapEvent.Item2.LongitudeMS;
                            newCenteredPoint.HeightM = (short)_selectedDataInMapEvent.Item2.HeightM;

                            CenteredPoint = newCenteredPoint;
                            SelectedTrackItem = _selectedDataInMapEvent.Item2;
                        }
                        else
                        {
                            CenteredPoint = null;
                        }
                        CallPropertyChanged("SelectedDataInMapEvent");
                    }
                }
            }
        }

        private MapLocation _centeredPoint;
        /// <summary>
        /// Set by SelectedDataInMapEvent. A null value means no point is forced to the center.
        /// </summary>
        public MapLocation CenteredPoint
        {
            get
            {
                return (_centeredPoint);
            }
            set
            {
                if (_centeredPoint != value)
                {
                    _centeredPoint = value;
                    CallPropertyChanged("CenteredPoint");
                }
            }
        }

        private MapDeviceTrackItem _selectedTrackItem;
        /// <summary>
        /// Set by SelectedDataInMapEvent and through bindings. Notification is raised only when the
        /// new value differs by the != comparison.
        /// </summary>
        public virtual MapDeviceTrackItem SelectedTrackItem
        {
            get { return (_selectedTrackItem); }
            set
            {
                if (_selectedTrackItem != value)
                {
                    _selectedTrackItem = value;
                    CallPropertyChanged("SelectedTrackItem");
                }
            }
        }

        private bool _isBusy; 
        /// <summary>
        /// True from the moment a Show method starts a load until the finally block of that load's
        /// completion handler runs. CanCancelBusyState reads it directly.
        /// </summary>
        public bool IsBusy
        {
            get { return (_isBusy); }
            private set
            {
                if (value != _isBusy)
                {
                    _isBusy = value;
                    CallPropertyChanged("IsBusy");
                }
            }
        }

        private Visibility _cancelBusyStateButtonVisible;
        /// <summary>
        /// Moves in step with IsBusy: it becomes Visible when a load starts and Collapsed in every
        /// handler's finally block.
        /// </summary>
        public virtual Visibility CancelBusyStateButtonVisible
        {
            get { return (_cancelBusyStateButtonVisible); }
            private set
            {
                if (value != _cancelBusyStateButtonVisible)
                {
                    _cancelBusyStateButtonVisible = value;
                    CallPropertyChanged("CancelBusyStateButtonVisible");
                }
            }
        }

        private RelayCommand _cancelBusyStateCommand;
        /// <summary>
        /// Created lazily under syncObj. The command can execute only while IsBusy is true.
        /// </summary>
        public RelayCommand CancelBusyStateCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_cancelBusyStateCommand == null)
                    {
                        _cancelBusyStateCommand = new RelayCommand(CancelBusyState, CanCancelBusyState);
                    }
                    return _cancelBusyStateCommand;
                }
            }
        }

        private PendingCommandKind _pendingCommand;
        public virtual PendingCommandKind PendingCommand
        {
            get { return (_pendingCommand); }
            set
            {
                if (value != _pendingCommand)
                {
                    _pendingCommand = value;
                    CallPropertyChanged("PendingCommand");
                }
            }
        }

        private DateTime? _dayReportDate;        
        /// <summary>
        /// Holds only the date part of the day being shown, and is null in the other three modes.
        /// DayReportPrevDate and DayReportNextDate are derived from it, so its setter raises their
        /// notifications as well. OnDayDataCacheDataLoaded compares incoming day dates against this
        /// value to drop results for a day that is no longer shown.
        /// </summary>
        public virtual DateTime? DayReportDate
        {
            get { return (_dayReportDate); }
            private set
            {
                if (value != _dayReportDate)
                {
                    _dayReportDate = value;
                    CallPropertyChanged("DayReportDate");
                    CallPropertyChanged("DayReportPrevDate");
                    CallPropertyChanged("DayReportNextDate");
                }
            }
        }

        /// <summary>
        /// Asks the day-info provider for the day before the shown one, and the provider may answer
        /// null. The value is also null when no day is shown. It is evaluated on every read, so it
        /// always reflects the provider's current answer.
        /// </summary>
        public virtual DateTime? DayReportPrevDate
        {
            get
            {
                if (DayReportDate.HasValue)
                {
                    return (ridesBookDayInfo.GetPrevDayDate(DayReportDate.Value.Date));
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// Mirrors DayReportPrevDate, but for the following day, and is null under the same
        /// conditions.
        /// </summary>
        public virtual DateTime? DayReportNextDate
        {
            get
            {
                if (DayReportDate.HasValue)
                {
                    return (ridesBookDayInfo.GetNextDayDate(DayReportDate.Value.Date));
                }
                else
                {
                    return (null);
                }
            }
        }

        private RelayCommand _showNextDayInMapCommand;
        /// <summary>
        /// Created lazily under syncObj. It is enabled only for a logged-in user, and only when a
        /// next day exists.
        /// </summary>
        public RelayCommand ShowNextDayInMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_showNextDayInMapCommand == null)
                    {
                        _showNextDayInMapCommand = new RelayCommand(ShowNextDayInMap, CanShowNextDayInMap);
                    }
                    return _showNextDayInMapCommand;
                }
            }
        }

        private RelayCommand _showPrevDayInMapCommand;
        public RelayCommand ShowPrevDayInMapCommand
        {
            get 
            {
                lock (syncObj)
                {
                    if (_showPrevDayInMapCommand == null)
                    {
                        _showPrevDayInMapCommand = new RelayCommand(ShowPrevDayInMap, CanShowPrevDayInMap);
                    }
                    return _showPrevDayInMapCommand;
                }
            }
        }

        private MapLocationRectangle _mapViewRegion;
        /// <summary>
        /// After a track is built, this is set to the box that GetRideViewRegion computes, which is
        /// null when the track has no items.
        /// </summary>
        public MapLocationRectangle MapViewRegion
        {
            get
            {
                return (_mapViewRegion);
            }
            private set
            {
                if (value != _mapViewRegion)
                {
                    _mapViewRegion = value;
                    CallPropertyChanged("MapViewRegion");
                }
            }
        }

        private HighlightedTrackItemInfo _highlightedTrackItem;
        /// <summary>
        /// Setting a non-null item recomputes three values: the info box's map location, converted
        /// from the item's coordinates with MsToStDecimal, and the origin corner and pixel offset,
        /// which MapUtils derives from the item's position in the view and the map's size. Setting
        /// null leaves those three info box properties at their previous values. Every assignment
        /// raises the notification, even when the same value is assigned again.
        /// </summary>
        public HighlightedTrackItemInfo HighlightedTrackItem
        {
            get
            {
                return (_highlightedTrackItem);
            }
            set
            {
                _highlightedTrackItem = value;
                if (_highlightedTrackItem != null)
                {
                    HighlightedTrackItemInfoBoxPosition = new Location(_highlightedTrackItem.TrackItem.LatitudeMS.MsToStDecimal(), _highlightedTrackItem.TrackItem.LongitudeMS.MsToStDecimal(), _highlightedTrackItem.TrackItem.HeightM);
                    // The literal 2, 2 arguments and the two TRACK_ITEM_INFOBOX constants are
                    // passed to MapUtils unchanged.
                    HighlightedTrackItemInfoBoxPositionOrigin = MapUtils.GetInfoboxPositionOrigin(_highlightedTrackItem.PositionInMapView, _highlightedTrackItem.MapWidthPx, _highlightedTrackItem.MapHeightPx, TRACK_ITEM_INFOBOX_POSITION_OFFSET_POINT_X, TRACK_ITEM_INFOBOX_POSITION_OFFSET_POINT_Y);
                    HighlightedTrackItemInfoBoxPositionOffset = MapUtils.GetInfoboxOffset(_highlightedTrackItem.PositionInMapView, _highlightedTrackItem.MapWidthPx, _highlightedTrackItem.MapHeightPx, 2, 2, TRACK_ITEM_INFOBOX_POSITION_OFFSET_POINT_X, TRACK_ITEM_INFOBOX_POSITION_OFFSET_POINT_Y);
                }
                CallPropertyChanged("HighlightedTrackItem");
            }
        }

        private Location _highlightedTrackItemInfoBoxPosition;
        public Location HighlightedTrackItemInfoBoxPosition
        {
            get
            {
                return (_highlightedTrackItemInfoBoxPosition);
            }
            private set
            {
                _highlightedTrackItemInfoBoxPosition = value;
                CallPropertyChanged("HighlightedTrackItemInfoBoxPosition");
            }
        }

        private PositionOrigin _highlightedTrackItemInfoBoxPositionOrigin;
        public PositionOrigin HighlightedTrackItemInfoBoxPositionOrigin
        {
            get
            {
                return (_highlightedTrackItemInfoBoxPositionOrigin);
            }
            private set
            {
                _highlightedTrackItemInfoBoxPositionOrigin = value;
                CallPropertyChanged("HighlightedTrackItemInfoBoxPositionOrigin");
            }
        }

        private Point _highlightedTrackItemInfoBoxPositionOffset;
        public Point HighlightedTrackItemInfoBoxPositionOffset
        {
            get
            {
                return (_highlightedTrackItemInfoBoxPositionOffset);
            }
            private set
            {
                _highlightedTrackItemInfoBoxPositionOffset = value;
                CallPropertyChanged("HighlightedTrackItemInfoBoxPositionOffset");
            }
        }

        private ITrackItemContextMenuRidesBookMap _trackItemContextMenu;
        /// <summary>
        /// Assigning a menu makes this view model its DataContext, so the menu's bindings resolve
        /// against it. A menu that is replaced keeps its old DataContext.
        /// </summary>
        public ITrackItemContextMenuRidesBookMap TrackItemContextMenu
        {
            get
            {
                return (_trackItemContextMenu);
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

        private RelayCommand _showTrackItemInGoogleMapCommand;
        /// <summary>
        /// Created on first read. It can always execute, and its parameter must be the
        /// MapDeviceTrackItem whose position should be opened.
        /// </summary>
        public RelayCommand ShowTrackItemInGoogleMapCommand
        {
            get
            {
                if (_showTrackItemInGoogleMapCommand == null)
                {
                    _showTrackItemInGoogleMapCommand = new RelayCommand(ShowTrackItemInGoogleMap, CanShowTrackItemInGoogleMap);
                }
                return (_showTrackItemInGoogleMapCommand);
            }
        }

        /// <summary>
        /// Receives every result the day-data cache raises. When called off the UI thread, it
        /// re-posts itself there with the same arguments and returns. A result for a different
        /// device, or for a day other than DayReportDate, is dropped without touching the busy
        /// state, for example one for a day the user has since navigated away from. Otherwise the
        /// map is rebuilt from the records, or a message reports the cancel, the error or the empty
        /// day.
        /// </summary>
        private void OnDayDataCacheDataLoaded(Guid extDeviceID, DateTime extDayDate, WatchedDeviceStateArchive[] extData, Exception extException, bool extCancel)
        {
            if (!UIDispatcher.CheckAccess())
            {
                UIDispatcher.BeginInvoke(new Action<Guid, DateTime, WatchedDeviceStateArchive[], Exception, bool>(OnDayDataCacheDataLoaded), extDeviceID, extDayDate, extData, extException, extCancel);
            }
            else
            {
                if (extDeviceID == dayReportDeviceID)
                {
                    // The incoming date is truncated to match DayReportDate, which stores only a
                    // date. A null DayReportDate never matches.
                    if (extDayDate.Date == DayReportDate) // still interested in data for this day
                    {
                        // The map is cleared before the outcome is checked, so an error, a cancel
                        // or an empty day leaves an empty map.
                        RidesInMap.Clear();
                        DataInMapEvents.Clear();

                        // Stored whatever the outcome, so after an error or a cancel it holds the
                        // array that came with that event.
                        dayReportData = extData;
                        try
                        {
                            if (extException == null)
                            {
                                if (!extCancel)
                                {
                                    // A null or empty array shows the no-data message instead of
                                    // drawing an empty track.
                                    if (dayReportData != null && dayReportData.Length > 0)
                                    {
                                        MapDeviceTrack mapDeviceTrack = new MapDeviceTrack(UIDispatcher, extDeviceID);
                                        // The description is the device's VisualId followed by the
                                        // day in the current culture's short date format.
                                        mapDeviceTrack.TrackDescription = dayReporteDevice.Config.VisualId + ": " + DayReportDate.Value.Date.ToString("d");


                                        // These three values are passed by ref so the factory can
                                        // carry its own state from one record to the next. They
                                        // must start as null for each day and must not be reset
                                        // inside the loop.
                                        MapDeviceTrackItem previuosDynamicMapDeviceTrackItem = null;
                                        IWatchedDeviceState prevData = null;
                                        MapDeviceTrackItem previuosECInfoMapDeviceTrackItem = null;

                                        // zistime ci ma ucet prava na editaciu
                                        bool hasRightsForEditCSAndAdjustments = false;
                                        // Read once before the loop, so every item of this track
                                        // is built with the same edit right.
                                        WebUser currentUser = clientServices.Server.CurrentUser;
                                        if (currentUser != null)
                                        {
                                            hasRightsForEditCSAndAdjustments = currentUser.Permisions.Contains(UserPermision.EditCSAndAdjustments);
                                        }

                                        IWatchedDeviceState recorderPreviousData = null;
                                        TrackItemEvent trackItemInMapEvent;
                                        foreach (WatchedDeviceStateArchive data in dayReportData)
                                        {
                                            MapDeviceTrackItem trackItem = mapTrackItemFactory.Create(
                                                data, 
                                                dayReporteDevice.Config, 
                                                ref previuosDynamicMapDeviceTrackItem, 
                                                ref prevData, 
                                                ref previuosECInfoMapDeviceTrackItem, 
                                                hasRightsForEditCSAndAdjustments,
                                                recorderPreviousData,
                                                out trackItemInMapEvent);

                                        // Updated for every record, even when the factory returns
                                        // null. The factory therefore always sees the raw record
                                        // just before the current one, not the last record that
                                        // produced a map item.
                                        recorderPreviousData = data;
                                        if (trackItem != null)
                                        {
                                            mapDeviceTrack.DeviceTrackItems.Add(trackItem);

                                            if (trackItemInMapEvent != TrackItemEvent.None)
                                            {
                                                DataInMapEvents.Add(new Tuple<TrackItemEvent, MapDeviceTrackItem>(trackItemInMapEvent, trackItem));
                                            }
                                        }
                                    }
                                    // Only one track is shown at a time, and the region is fitted
                                    // to it right after it is added.
                                    RidesInMap.Add(mapDeviceTrack);
                                    MapViewRegion = GetRideViewRegion(mapDeviceTrack);
                                    }
                                    else
                                    {
                                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_DayReportDoesntContainAnyData);
                                    }
                                }
                                else
                                {
                                    log.Debug("OnDayDataCacheDataLoaded() canceled");
                                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetRidesBookDayReportDetailDataCanceled);
                                }
                            }
                            else
                            {
                                log.Error("OnDayDataCacheDataLoaded() ERROR returned", extException);
                                clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetRidesBookDayReportDetailDataError);
                            }
                        }
                        finally
                        {
                            // Runs for every outcome handled above, including an exception thrown
                            // by the factory.
                            IsBusy = false;
                            CancelBusyStateButtonVisible = Visibility.Collapsed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shares the server's GetDeviceStatesArchiveCompleted event with the EC handler, so it
        /// acts only when UserState is the Guid created by the latest ShowRideInMap. Any other
        /// reply is only logged as a warning, and the busy state is left alone. On a match the
        /// handler detaches itself, builds one track with a fuel-consumption average, and always
        /// ends the busy state. CancelBusyState calls it directly with a cancelled result to take
        /// the cancel path.
        /// </summary>
        void GetRidesBookRideDetailDataCompleted(object sender, GetDeviceStatesArchiveCompletedEventArgs e)
        {
            if (e.UserState is Guid)
            {
                Guid requestID = (Guid)e.UserState;
                if (requestID == rideDetailedDataReqId)
                {
                    try
                    {
                        // Detached as soon as the reply is recognised. Later replies no longer
                        // reach this handler until the next ShowRideInMap attaches it again.
                        clientServices.Server.GetDeviceStatesArchiveCompleted -= getDeviceStatesArchiveCompletedWeakEvent.EventHandler;

                        if (e.Error == null)
                        {
                            if (!e.Cancelled)
                            {
                                rideData = e.Result;
                                if (rideData != null && rideData.Length > 0)
                                {
                                    // Cleared again only when there is data to draw. Error, cancel
                                    // and empty results keep whatever the map holds, which
                                    // ShowRideInMap already emptied.
                                    RidesInMap.Clear();
                                    DataInMapEvents.Clear();

                                    if (rideDevice != null)
                                    {
                                        // The track is keyed by the device ID in the first record,
                                        // not by rideDeviceID.
                                        MapDeviceTrack mapDeviceTrack = new MapDeviceTrack(UIDispatcher, rideData[0].DeviceID);
                                        // The description is VisualId followed by the requested
                                        // begin and end times in the current culture's default
                                        // format.
                                        mapDeviceTrack.TrackDescription = rideDevice.Config.VisualId + ": " + rideBeginTime.ToString() + " - " + rideEndTime.ToString();


                                        // This factory overload carries only one ref value from
                                        // record to record.
                                        MapDeviceTrackItem prevMapDeviceTrackItem = null;

                                        // speedStart and speedEnd hold the first and last
                                        // CAN_TachoM readings, and fuelConStart and fuelConEnd the
                                        // first and last CAN_FuelConsumptionTotalMl readings. All
                                        // four are taken only from records where both counters are
                                        // present.
                                        long? speedStart = null;
                                        long? speedEnd = null;
                                        long? fuelConStart = null;
                                        long? fuelConEnd = null;

                                        // zistime ci ma ucet prava na editaciu
                                        bool hasRightsForEditCSAndAdjustments = false;
                                        WebUser currentUser = clientServices.Server.CurrentUser;
                                        if (currentUser != null)
                                        {
                                            hasRightsForEditCSAndAdjustments = currentUser.Permisions.Contains(UserPermision.EditCSAndAdjustments);
                                        }

                                        IWatchedDeviceState recorderPreviousData = null;

                                        TrackItemEvent trackItemInMapEvent;

                                        foreach (WatchedDeviceStateArchive data in rideData)
                                        {
                                            MapDeviceTrackItem trackItem = mapTrackItemFactory.Create(
                                                data,
                                                rideDevice.Config,
                                                ref prevMapDeviceTrackItem,
                                                hasRightsForEditCSAndAdjustments,
                                                recorderPreviousData,
                                                out trackItemInMapEvent);

                                            recorderPreviousData = data;

                                            if (trackItem != null)
                                            {
                                                mapDeviceTrack.DeviceTrackItems.Add(trackItem);
                                                if (trackItemInMapEvent != TrackItemEvent.None)
                                                {
                                                    DataInMapEvents.Add(new Tuple<TrackItemEvent, MapDeviceTrackItem>(trackItemInMapEvent, trackItem));
                                                }
                                            }

                                            // Only LevelGC_072 and Universal records feed the
                                            // consumption average. Records of other types are
                                            // skipped here but still produce track items above,
                                            // and a record whose runtime type does not match its
                                            // DeviceType is skipped by the as cast.
                                            switch (data.DeviceType)
                                            {
                                                case WatchedDeviceType.LevelGC_072:
                                                {
                                                    LevelWatchedDeviceStateArchive levelData = data as LevelWatchedDeviceStateArchive;
                                                    if (levelData != null)
                                                    {
                                                        // Both counters must be present in the same record,
                                                        // so each start or end pair always comes from one
                                                        // sample.
                                                        if (levelData.CAN.CAN_FuelConsumptionTotalMl.HasValue && levelData.CAN.CAN_TachoM.HasValue)
                                                        {
                                                            if (speedStart == null)
                                                            {
                                                                speedStart = levelData.CAN.CAN_TachoM.Value;
                                                            }
                                                            if (fuelConStart == null)
                                                            {
                                                                fuelConStart = levelData.CAN.CAN_FuelConsumptionTotalMl.Value;
                                                            }
                                                            speedEnd = levelData.CAN.CAN_TachoM.Value;
                                                            fuelConEnd = levelData.CAN.CAN_FuelConsumptionTotalMl.Value;
                                                        }
                                                    }
                                                    break;
                                                }
                                                case WatchedDeviceType.Universal:
                                                {
                                                    UniversalWatchedDeviceStateArchive levelData = data as UniversalWatchedDeviceStateArchive;
                                                    if (levelData != null)
                                                    {
                                                        if (levelData.CAN_FuelConsumptionTotalMl.Value.HasValue && levelData.CAN_TachoM.Value.HasValue)
                                                        {
                                                            if (speedStart == null)
                                                            {
                                                                speedStart = levelData.CAN_TachoM.Value;
                                                            }
                                                            if (fuelConStart == null)
                                                            {
                                                                fuelConStart = levelData.CAN_FuelConsumptionTotalMl.Value;
                                                            }
                                                            speedEnd = levelData.CAN_TachoM.Value;
                                                            fuelConEnd = levelData.CAN_FuelConsumptionTotalMl.Value;
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                        }

                                        // Computes one average for the whole ride and writes it to
                                        // every item of the track. For example, a fuel counter
                                        // rising by 6000 and a tacho counter rising by 100000
                                        // gives 6000/1000 / (100000/100000) = 6.0. A tacho
                                        // difference of zero or less leaves the items without an
                                        // average.
                                        if (speedStart != null && fuelConStart != null && speedEnd != null && fuelConEnd != null)
                                        {
                                            double dSpeedDiff = speedEnd.Value - speedStart.Value;
                                            if (dSpeedDiff > 0)
                                            {
                                                double fuelConAver = (fuelConEnd.Value - fuelConStart.Value) / 1000d / (dSpeedDiff / 100000d);
                                                foreach (MapDeviceTrackItem ti in mapDeviceTrack.DeviceTrackItems)
                                                {
                                                    ti.CANFuelConsumptionAverageL100km = fuelConAver;
                                                }
                                            }
                                        }

                                        RidesInMap.Add(mapDeviceTrack);
                                        MapViewRegion = GetRideViewRegion(mapDeviceTrack);
                                    }
                                    else
                                    {
                                        log.ErrorFormat("GetRidesBookRideDetailDataFinished() device: {0} doesn`t exists", rideDeviceID);
                                        clientGuiServices.MessageBoxPopUpError(Catalog.Msg_DeviceForShowRideInMapDoesntExist);
                                    }
                                }
                                else
                                {
                                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_RideDoesntContainAnyData);
                                }
                            }
                            else
                            {
                                log.Debug("GetRidesBookRideDetailDataFinished() canceled");
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetRidesBookRideDetailDataCanceled);
                            }
                        }
                        else
                        {
                            log.ErrorFormat(e.Error, "GetRidesBookRideDetailDataFinished() ERROR: {0}", e.Error.Message);
                            clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetRidesBookRideDetailDataError);
                        }
                    }
                    finally
                    {
                        IsBusy = false;
                        CancelBusyStateButtonVisible = Visibility.Collapsed;
                    }
                }
                else
                {
                    log.WarnFormat("request ID: {0} doesn't match expexted request ID: {1}", e.UserState, rideDetailedDataReqId);
                }
            }
            else
            {
                log.WarnFormat("e.UserState is not of type Guid => data inteded for another request");
            }
        }

        /// <summary>
        /// Uses the same request matching, detaching and busy cleanup as the ride handler, but
        /// against ecDetailedDataReqId, and it computes no fuel average. A record whose device type
        /// falls outside both switch groups makes it throw ArgumentOutOfRangeException after the
        /// map was cleared and before the track is added. The finally block still ends the busy
        /// state, and the exception then leaves the handler.
        /// </summary>
        private void GetRidesBookECDetailDataFinished(object extSender, GetDeviceStatesArchiveCompletedEventArgs e)
        {
            if (e.UserState is Guid)
            {
                Guid requestID = (Guid)e.UserState;
                if (requestID == ecDetailedDataReqId)
                {
                    try
                    {
                        clientServices.Server.GetDeviceStatesArchiveCompleted -= getRidesBookECDetailDataFinishedWeakEvent.EventHandler;

                        if (e.Error == null)
                        {
                            if (!e.Cancelled)
                            {
                                ecDetailData = e.Result;
                                if (ecDetailData != null && ecDetailData.Length > 0)
                                {
                                    RidesInMap.Clear();
                                    DataInMapEvents.Clear();

                                    if (ecDataDevice != null)
                                    {
                                        MapDeviceTrack mapDeviceTrack = new MapDeviceTrack(UIDispatcher, ecDetailData[0].DeviceID);
                                        mapDeviceTrack.TrackDescription = ecDataDevice.Config.VisualId + ": " + ecDataBeginTime.ToString() + " - " + ecDataEndTime.ToString();

                                        // Three ref values and the previous raw record are
                                        // threaded through the factory, as in the day and
                                        // base-station handlers.
                                        MapDeviceTrackItem prevMapDeviceTrackItem = null;
                                        IWatchedDeviceState prevData = null;

                                        MapDeviceTrackItem recorderPreviousMapDeviceTrackItem = null;

                                        // zistime ci ma ucet prava na editaciu
                                        bool hasRightsForEditCSAndAdjustments = false;
                                        WebUser currentUser = clientServices.Server.CurrentUser;
                                        if (currentUser != null)
                                        {
                                            hasRightsForEditCSAndAdjustments = currentUser.Permisions.Contains(UserPermision.EditCSAndAdjustments);
                                        }

                                        WatchedDeviceStateArchive prev = null;

                                        TrackItemEvent trackItemInMapEvent;
                                        foreach (WatchedDeviceStateArchive data in ecDetailData)
                                        {
                                            MapDeviceTrackItem trackItem = null;
                                            // Both supported groups call the factory in the same
                                            // way, so the switch only separates supported device
                                            // types from unsupported ones.
                                            switch (data.DeviceType)
                                            {
                                                case WatchedDeviceType.LevelGC_072:
                                                {
                                                    trackItem = mapTrackItemFactory.Create(
                                                        data,
                                                        ecDataDevice.Config, 
                                                        ref prevMapDeviceTrackItem, 
                                                        ref prevData, 
                                                        ref recorderPreviousMapDeviceTrackItem, 
                                                        hasRightsForEditCSAndAdjustments,
                                                        prev,
                                                        out trackItemInMapEvent);
                                                    // prev is updated only for supported types, because
                                                    // the default branch throws before reaching it.
                                                    prev = data;
                                                    break;
                                                }
                                                case WatchedDeviceType.Ec:
                                                case WatchedDeviceType.Recorder:
                                                case WatchedDeviceType.Universal:
                                                case WatchedDeviceType.Tracker:
                                                case WatchedDeviceType.SXMxx:
                                                case WatchedDeviceType.Cytedor:
                                                {
                                                    trackItem = mapTrackItemFactory.Create(
                                                        data,
                                                        ecDataDevice.Config,
                                                        ref prevMapDeviceTrackItem, 
                                                        ref prevData, 
                                                        ref recorderPreviousMapDeviceTrackItem, 
                                                        hasRightsForEditCSAndAdjustments,
                                                        prev,
                                                        out trackItemInMapEvent);
                                                    prev = data;
                                                    break;
                                                }
                                                default: 
                                                {
                                                    log.ErrorFormat("Unsupported device type: {0}", data.DeviceType);
                                                    throw new ArgumentOutOfRangeException(Catalog.Exception_InvalidDeviceType);
                                                }
                                            }

                                            if (trackItem != null)
                                            {
                                                mapDeviceTrack.DeviceTrackItems.Add(trackItem);
                                                if (trackItemInMapEvent != TrackItemEvent.None)
                                                {
                                                    DataInMapEvents.Add(new Tuple<TrackItemEvent, MapDeviceTrackItem>(trackItemInMapEvent, trackItem));
                                                }
                                            }
                                        }
                                        RidesInMap.Add(mapDeviceTrack);
                                        MapViewRegion = GetRideViewRegion(mapDeviceTrack);
                                    }
                                    else
                                    {
                                        log.ErrorFormat("GetRidesBookECDetailDataFinished() device: {0} doesn`t exists", ecDataDeviceID);
                                        clientGuiServices.MessageBoxPopUpError(Catalog.Msg_DeviceForShowEcDataInMapDoesntExist);
                                    }
                                }
                                else
                                {
                                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_EcDetailDataDoesntContainsAnyData);
                                }
                            }
                            else
                            {
                                log.Debug("GetRidesBookECDetailDataFinished() canceled");
                                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetRidesBookEcDetailDataCanceled);
                            }
                        }
                        else
                        {
                            log.ErrorFormat(e.Error, "GetRidesBookRideDetailDataFinished() ERROR: {0}", e.Error.Message);
                            clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetRidesBookEcDetailDataError);
                        }
                    }
                    finally
                    {
                        IsBusy = false;
                        CancelBusyStateButtonVisible = Visibility.Collapsed;
                    }
                }
                else
                {
                    log.WarnFormat("request ID: {0} doesn't match expexted request ID: {1}", e.UserState, ecDetailedDataReqId);
                }
            }
            else
            {
                log.WarnFormat("e.UserState is not of type Guid => data inteded for another request");
            }
        }

        /// <summary>
        /// Re-posts itself to the UI thread when needed. It then acts only on a Tuple user state
        /// whose first Guid equals the stored request ID, and resets that ID to null on a match, so
        /// a repeated reply with the same ID is ignored. The second Guid names the device whose
        /// track is built. Clearing the map, ending the busy state and detaching from the server
        /// event all happen only on a match.
        /// </summary>
        private void GetDeviceStatesArchiveByBaseStationForDateFinished(object extSender, GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                UIDispatcher.BeginInvoke(new Action<object, GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs>(GetDeviceStatesArchiveByBaseStationForDateFinished), extSender, e);
            }
            else
            {
                // A reply whose user state is of another type gives null here and is ignored.
                Tuple<Guid, Guid> userState = e.UserState as Tuple<Guid, Guid>;
                if (userState != null)
                {
                    // Takes the same lock as ShowRideByBaseStationForSelectedDayInMap, so the
                    // stored request ID cannot change between the check and its reset.
                    lock (syncObj)
                    {
                        Guid serverRequestID = userState.Item1;
                        if (getDeviceStatesArchiveByBaseStationForDateRequestID != null && serverRequestID == getDeviceStatesArchiveByBaseStationForDateRequestID)
                        {
                            getDeviceStatesArchiveByBaseStationForDateRequestID = null;
                            RidesInMap.Clear();
                            DataInMapEvents.Clear();
                            try
                            {
                                if (e.Error == null)
                                {
                                    if (!e.Cancelled)
                                    {
                                        // The device is looked up only now, because starting the
                                        // request does not check it. A reply faked by
                                        // CancelBusyState carries Guid.Empty as the device but is
                                        // marked cancelled, so it never reaches this lookup.
                                        WatchedDevice watchedDevice = clientServices.GetDevice(userState.Item2);
                                        if (watchedDevice != null)
                                        {
                                            // Unlike the other modes, this track comes from the
                                            // track factory and is labelled with the device's
                                            // RegNo.
                                            MapDeviceTrack track = mapTrackFactory.Create(UIDispatcher, userState.Item2, watchedDevice.Config.RegNo);
                                            // zistime ci ma ucet prava na editaciu
                                            bool hasRightsForEditCSAndAdjustments = false;
                                            WebUser currentUser = clientServices.Server.CurrentUser;
                                            if (currentUser != null)
                                            {
                                                hasRightsForEditCSAndAdjustments = currentUser.Permisions.Contains(UserPermision.EditCSAndAdjustments);
                                            }
                                            WatchedDeviceStateArchive[] dvcData = e.Result;
                                            MapDeviceTrackItem prev1 = null;
                                            IWatchedDeviceState prev2 = null;
                                            MapDeviceTrackItem prev3 = null;
                                            {
                                                WatchedDeviceStateArchive prevData = null;
                                                TrackItemEvent trackItemInMapEvent;
                                                foreach (WatchedDeviceStateArchive data in dvcData) 
                                                {
                                                    MapDeviceTrackItem trackItem = mapTrackItemFactory.Create(
                                                        data, 
                                                        watchedDevice.Config, 
                                                        ref prev1, 
                                                        ref prev2, 
                                                        ref prev3, 
                                                        hasRightsForEditCSAndAdjustments,
                                                        prevData,
                                                        out trackItemInMapEvent);
                                                    prevData = data;

                                                    if (trackItem != null)
                                                    {
                                                        track.DeviceTrackItems.Add(trackItem);
                                                        if (trackItemInMapEvent != TrackItemEvent.None)
                                                        {
                                                            DataInMapEvents.Add(new Tuple<TrackItemEvent, MapDeviceTrackItem>(trackItemInMapEvent, trackItem));
                                                        }
                                                    }
                                                }
                                                RidesInMap.Add(track);
                                                MapViewRegion = GetRideViewRegion(track);
                                            }
                                        }
                                        else
                                        {
                                            clientGuiServices.MessageBoxPopUpError(Catalog.Msg_DeviceForShowDataInMapDoesntExist);
                                        }
                                    }
                                    else
                                    {
                                        log.Debug("OnDayDataCacheDataLoaded() canceled");
                                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetBaseStationsBasedDetailDataCanceled);
                                    }
                                }
                                else
                                {
                                    log.Error("OnDayDataCacheDataLoaded() ERROR returned", e.Error);
                                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetBaseStationsBasedDetailDataError);
                                }
                            }
                            finally
                            {
                                IsBusy = false;
                                CancelBusyStateButtonVisible = Visibility.Collapsed;
                                // Detached in the finally block, so every matched outcome removes
                                // the subscription, including one that throws.
                                clientServices.Server.GetDeviceStatesArchiveByBaseStationForDateCompleted -= getDeviceStatesArchiveByBaseStationForDateFinishedWeakEvent.EventHandler;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the bounding box of the track's item coordinates, widened on each side by a
        /// tenth of its extent, or null for a null or empty track. Integer division truncates: a
        /// latitude span from 100000 to 200000 gives a margin of 10000, so the box runs from 90000
        /// to 210000. A zero span, such as a single point, uses a fixed margin of
        /// Conversion.MinToMs(6.0f) instead. The edges are then clamped to the ±LAT_HALF_EARTH_MS
        /// and ±LON_HALF_EARTH_MS limits.
        /// </summary>
        private MapLocationRectangle GetRideViewRegion(MapDeviceTrack extTrack)
        {
            if (extTrack != null && extTrack.DeviceTrackItems.Count > 0)
            {
                int minLatitudeMS = extTrack.DeviceTrackItems.Min(l => { return (l.LatitudeMS); });
                int maxLatitudeMS = extTrack.DeviceTrackItems.Max(l => { return (l.LatitudeMS); });
                int minLongitudeMS = extTrack.DeviceTrackItems.Min(l => { return (l.LongitudeMS); });
                int maxLongitudeMS = extTrack.DeviceTrackItems.Max(l => { return (l.LongitudeMS); });

                int latDif = maxLatitudeMS - minLatitudeMS;
                int lonDif = maxLongitudeMS - minLongitudeMS;

                if (latDif > 0)
                {
                    latDif /= 10;
                }
                else
                {
                    latDif = Conversion.MinToMs(6.0f);
                }

                if (lonDif > 0)
                {
                    lonDif /= 10;
                }
                else
                {
                    lonDif = Conversion.MinToMs(6.0f);
                }

                minLatitudeMS = Math.Max(minLatitudeMS - latDif, -Conversion.LAT_HALF_EARTH_MS);
                maxLatitudeMS = Math.Min(maxLatitudeMS + latDif, Conversion.LAT_HALF_EARTH_MS);

                minLongitudeMS = Math.Max(minLongitudeMS - lonDif, -Conversion.LON_HALF_EARTH_MS);
                maxLongitudeMS = Math.Min(maxLongitudeMS + lonDif, Conversion.LON_HALF_EARTH_MS);

                // The first corner takes the largest latitude and the smallest longitude, the
                // second the smallest latitude and the largest longitude, and both have zero
                // height.
                return (new MapLocationRectangle(UIDispatcher, new MapLocation(UIDispatcher) { LatitudeMS = maxLatitudeMS, LongitudeMS = minLongitudeMS, HeightM = 0 }, new MapLocation(UIDispatcher) { LatitudeMS = minLatitudeMS, LongitudeMS = maxLongitudeMS, HeightM = 0 }));
            }
            else
            {
                return (null);
            }
        }

        /// <summary>
        /// Re-checks CanShowNextDayInMap so that the .Value read below never runs on a null date.
        /// It then shows the next day for the device of the last successful ShowDayInMap.
        /// </summary>
        private void ShowNextDayInMap(object extParam)
        {
            if (CanShowNextDayInMap(extParam))
            {
                ShowDayInMap(dayReportDeviceID, DayReportNextDate.Value.Date);
            }
        }

        /// <summary>
        /// Returns false for a logged-out user and when there is no next day, which includes every
        /// mode where DayReportDate is null.
        /// </summary>
        private bool CanShowNextDayInMap(object extParam)
        {
            if (!clientServices.Server.UserLoggedIn)
            {
                return (false);
            }
            else
            {
                return (DayReportNextDate.HasValue);
            }
        }

        /// <summary>
        /// Mirrors ShowNextDayInMap, but uses the previous day.
        /// </summary>
        private void ShowPrevDayInMap(object extParam)
        {
            if (CanShowPrevDayInMap(extParam))
            {
                ShowDayInMap(dayReportDeviceID, DayReportPrevDate.Value.Date);
            }
        }

        private bool CanShowPrevDayInMap(object extParam)
        {
            if (!clientServices.Server.UserLoggedIn)
            {
                return (false);
            }
            else
            {
                return (DayReportPrevDate.HasValue);
            }
        }

        /// <summary>
        /// The parameter must be a MapDeviceTrackItem; anything else shows an info message instead.
        /// Its coordinates are converted with MsToStDecimal and formatted with the en-US culture so
        /// the decimal separator is a period whatever the user's culture. The result is a
        /// latitude,longitude query opened in a new browser window.
        /// </summary>
        private void ShowTrackItemInGoogleMap(object extParam)
        {
            if (CanShowTrackItemInGoogleMap(extParam))
            {
                MapDeviceTrackItem selectedTrackItem = extParam as MapDeviceTrackItem;
                if (selectedTrackItem != null)
                {
                    IExternalWebBrowser browser = clientServices.ExternalWebBrowser;
                    browser.OpenURI(new Uri(GOOGLE_MAP_URL + selectedTrackItem.LatitudeMS.MsToStDecimal().ToString(new CultureInfo("en-US")) + "," + selectedTrackItem.LongitudeMS.MsToStDecimal().ToString(new CultureInfo("en-US")), UriKind.Absolute), TARGET_WINDOW);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_TrackPointForOpenPositionInGoogleMapNotSelected);
                }
            }
        }

        /// <summary>
        /// Always true, because the type check happens in ShowTrackItemInGoogleMap.
        /// </summary>
        private bool CanShowTrackItemInGoogleMap(object extParam)
        {
            return (true);
        }

        /// <summary>
        /// Abandons the load named by PendingCommand. The ride, EC and base-station cases call
        /// their own completion handlers with a cancelled result that carries the current request
        /// ID. Each handler matches that ID, detaches from its server event, shows the cancel
        /// message and ends the busy state. A real reply that arrives later no longer reaches it,
        /// or fails the ID check. The day case asks the cache to cancel, and its busy state ends
        /// only when the cache raises OnDayDataLoaded for this device and day.
        /// </summary>
        private void CancelBusyState(object extParam)
        {
            if (CanCancelBusyState(extParam))
            {
                switch (PendingCommand)
                {
                    case PendingCommandKind.SHOW_RIDE_IN_MAP:
                    {
                        // The constructed arguments carry no error, no result and Cancelled set to
                        // true, so the handler takes its cancel branch.
                        GetRidesBookRideDetailDataCompleted(null, new GetDeviceStatesArchiveCompletedEventArgs(null, null, true, rideDetailedDataReqId));
                        break;
                    }
                    case PendingCommandKind.SHOW_DAY_IN_MAP:
                    {
                        // DateTime.MinValue is passed when no day is set.
                        mapDayDataCache.CancelPendingGetDayData(dayReportDeviceID, DayReportDate.HasValue ? DayReportDate.Value : DateTime.MinValue);
                        break;
                    }
                    case PendingCommandKind.SHOW_EC_DATA_IN_MAP:
                    {
                        GetRidesBookECDetailDataFinished(null, new GetDeviceStatesArchiveCompletedEventArgs(null, null, true, ecDetailedDataReqId));
                        break;
                    }
                    case PendingCommandKind.SHOW_RIDE_BY_BASE_STATION_FOR_SELECTED_DAY_IN_MAP:
                    {
                        // When no base-station request ID is stored, Guid.Empty is sent, and the
                        // handler's null check then makes this call do nothing.
                        GetDeviceStatesArchiveByBaseStationForDateFinished(null, new GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs(null, null, true, new Tuple<Guid, Guid>(getDeviceStatesArchiveByBaseStationForDateRequestID != null ? getDeviceStatesArchiveByBaseStationForDateRequestID.Value : Guid.Empty, Guid.Empty)));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Cancel is offered exactly while a load is running.
        /// </summary>
        private bool CanCancelBusyState(object extParam)
        {
            return IsBusy;
        }

        /// <summary>
        /// The legend images for the speed bands come from getters that pass fixed arguments to the
        /// pushpin factory. The plain image uses false and the ECActive variant uses true.
        /// </summary>
        public object TrackPointImageSpeedToLimit1
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(49, false));
            }
        }

        public object Legend_TrackPointImageSpeedToLimit1ECActive
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(49, true));
            }
        }

        /// <summary>
        /// The flag colors are the same for all four speed bands.
        /// </summary>
        public object Legend_TrackPointImageSpeedToLimit1ECActive_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive());
            }
        }

        public object Legend_TrackPointImageSpeedToLimit1ECActive_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive());
            }
        }

        /// <summary>
        /// Flag text exists only for users with EditCSAndAdjustments, and everyone else gets null.
        /// Like the other permission-based getters here, it is evaluated on each read and raises no
        /// notification when the user changes.
        /// </summary>
        public string Legend_TrackPointImageSpeedToLimit1ECActive_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return (Catalog.Legend_TrackFlag_ECActive);
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// The lower two bands pass the numbers 49 and 51, while the upper two pass SpeedLevelState
        /// values.
        /// </summary>
        public object TrackPointImageSpeedFromLimit1ToLimit2
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(51, false));
            }
        }

        public object Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(51, true));
            }
        }

        public object Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive());
            }
        }

        public object Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive());
            }
        }

        public string Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return (Catalog.Legend_TrackFlag_ECActive);
                }
                else
                {
                    return (null);
                }
            }
        }

        public object TrackPointImageSpeedFromLimit2ToLimit3
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(SpeedLevelState.FromLimit2ToLimit3, false));
            }
        }

        public object Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(SpeedLevelState.FromLimit2ToLimit3, true));
            }
        }

        public object Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive());
            }
        }

        public object Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive());
            }
        }

        public string Legend_TrackPointImageSpeedFromLimit2ToLimit3ECActive_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return (Catalog.Legend_TrackFlag_ECActive);
                }
                else
                {
                    return (null);
                }
            }
        }

        public object TrackPointImageSpeedMoreThanLimit3
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(SpeedLevelState.MoreThanLimit3, false));
            }
        }

        public object Legend_TrackPointImageSpeedMoreThanLimit3ECActive
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageBySpeed(SpeedLevelState.MoreThanLimit3, true));
            }
        }

        public object Legend_TrackPointImageSpeedMoreThanLimit3ECActive_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive());
            }
        }

        public object Legend_TrackPointImageSpeedMoreThanLimit3ECActive_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive());
            }
        }

        public string Legend_TrackPointImageSpeedMoreThanLimit3ECActive_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return (Catalog.Legend_TrackFlag_ECActive);
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// The ride begin and end legend uses the ignition on-or-off image, with the same false and
        /// true pattern as the speed bands.
        /// </summary>
        public object TrackPointImageRideBeginOrEnd
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageRecorderIgnitionOnOrOff(false));
            }
        }

        public object Legend_TrackPointRideBeginOrEndECActive_Image
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageRecorderIgnitionOnOrOff(true));
            }
        }

        public object Legend_TrackPointRideBeginOrEndECActive_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_RideBeginOrEnd());
            }
        }

        public object Legend_TrackPointRideBeginOrEndECActive_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_RideBeginOrEnd());
            }
        }

        /// <summary>
        /// Unlike the other flag texts, this one is the catalog entry with an M- prefix added here.
        /// </summary>
        public string Legend_TrackPointRideBeginOrEndECActive_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return ("M-" + Catalog.TrackFlag_RideBeginOrEnd);
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// The long-standing entries come in a start and a stop variant. Each has its own image and
        /// flag colors, and none takes a boolean argument.
        /// </summary>
        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_Image
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStart());
            }
        }

        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart());
            }
        }

        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart());
            }
        }

        public string Legend_TrackPointLongStandingWithIgnitionOn_VehicleStart_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return (Catalog.TrackFlag_LongStandingWithIgnitionOn_VehicleStart);
                }
                else
                {
                    return (null);
                }
            }
        }

        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_Image
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStop());
            }
        }

        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_FlagBackground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop());
            }
        }

        public object Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_FlagForeground
        {
            get
            {
                return (pushpinImageFactory.GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop());
            }
        }

        public string Legend_TrackPointLongStandingWithIgnitionOn_VehicleStop_FlagText
        {
            get
            {
                WebUser loggedInUser = clientServices.Server.CurrentUser;
                if (loggedInUser != null && loggedInUser.Permisions.Contains(UserPermision.EditCSAndAdjustments))
                {
                    return (Catalog.TrackFlag_LongStandingWithIgnitionOn_VehicleStop);
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// Every read returns a new Image control whose Source is the single shared bitmap, so each
        /// place that shows the arrow gets its own control.
        /// </summary>
        public System.Windows.Controls.Image TrackDirectionArrow
        {
            get
            {
                System.Windows.Controls.Image result = new System.Windows.Controls.Image() { Source = trackDirectionArrow };
                return (result);
            }
        }

        /// <summary>
        /// Starts loading one ride. A fresh request Guid is made on every call, before the device
        /// check, so a reply to any earlier ride request fails the ID check in
        /// GetRidesBookRideDetailDataCompleted. The Guid is sent both as a request argument and as
        /// the user state the handler matches. Setting DayReportDate to null turns off next and
        /// previous day navigation. Exceptions are logged and rethrown.
        /// </summary>
        public void ShowRideInMap(Guid extDeviceID, DateTime extRideBeginTime, DateTime extRideEndTime)
        {
            try
            {
                rideDeviceID = extDeviceID;
                rideBeginTime = extRideBeginTime;
                rideEndTime = extRideEndTime;

                rideDevice = clientServices.GetDevice(rideDeviceID);
                rideDetailedDataReqId = Guid.NewGuid();

                // When the device is unknown, nothing is cleared and the busy state is not
                // entered; only an error message is shown.
                if (rideDevice != null)
                {
                    // Attached before the asynchronous call starts, so it is in place when the
                    // reply is raised.
                    clientServices.Server.GetDeviceStatesArchiveCompleted += getDeviceStatesArchiveCompletedWeakEvent.EventHandler;

                    IsBusy = true;
                    CancelBusyStateButtonVisible = Visibility.Visible;
                    PendingCommand = PendingCommandKind.SHOW_RIDE_IN_MAP;

                    RidesInMap.Clear();
                    DataInMapEvents.Clear();
                    DayReportDate = null;
                    clientServices.Server.GetDeviceStatesArchiveAsync(rideDeviceID, rideBeginTime, rideEndTime, rideDetailedDataReqId, null, rideDetailedDataReqId);
                }
                else
                {
                    log.ErrorFormat("ShowRideInMap() device: {0} doesn`t exists", rideDeviceID);
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_DeviceForShowRideInMapDoesntExist);
                }
            }
            catch (Exception ex)
            {
                log.Error("ShowRideInMap() EXCEPTION", ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Re-posts itself to the UI thread when called from another thread, then empties both
        /// collections and resets DayReportDate. It does not touch the busy state, so a ride, EC or
        /// base-station load still running will fill the map when it completes. A day result, by
        /// contrast, is dropped by the date check.
        /// </summary>
        public void ClearRidesInMap()
        {
            try
            {
                if (!UIDispatcher.CheckAccess())
                {
                    UIDispatcher.BeginInvoke(ClearRidesInMap);
                }
                else
                {
                    RidesInMap.Clear();
                    DataInMapEvents.Clear();
                    DayReportDate = null;
                }
            }
            catch (Exception ex)
            {
                log.Error("ClearRidesInMap() EXCEPTION", ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Looks up the device first. Only when it exists are dayReportDeviceID and DayReportDate
        /// updated, and OnDayDataCacheDataLoaded uses both to accept the result. They are set
        /// before GetDayData so they are in place whenever the cache reports back. The provider
        /// supplies neighbouring dates, which may be null, and they are passed to the cache with
        /// the requested day. No server event is attached, because the result comes through the
        /// cache event the constructor subscribed to.
        /// </summary>
        public void ShowDayInMap(Guid extDeviceID, DateTime extDayDate)
        {
            try
            {
                dayReporteDevice = clientServices.GetDevice(extDeviceID);
                if (dayReporteDevice != null)
                {
                    dayReportDeviceID = extDeviceID;
                    DayReportDate = extDayDate.Date;

                    IsBusy = true;
                    CancelBusyStateButtonVisible = Visibility.Visible;
                    PendingCommand = PendingCommandKind.SHOW_DAY_IN_MAP;

                    RidesInMap.Clear();
                    DataInMapEvents.Clear();

                    DateTime? beforeCache;
                    DateTime? afterCache;
                    ridesBookDayInfo.GetSurroundingDayDateForCache(DayReportDate.Value.Date, out beforeCache, out afterCache);

                    mapDayDataCache.GetDayData(extDeviceID, DayReportDate.Value.Date, beforeCache, afterCache);
                }
                else
                {
                    log.ErrorFormat("ShowDayInMap() device: {0} doesn`t exists", extDeviceID);
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_DeviceForShowRideInMapDoesntExist);
                }
            }
            catch (Exception ex)
            {
                log.Error("ShowDayInMap() EXCEPTION", ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Asks the cache to prepare a day and its neighbouring dates without changing anything on
        /// screen: no busy state, no PendingCommand and no clearing. Any result the cache later
        /// raises passes through OnDayDataCacheDataLoaded and is drawn only if it matches the
        /// device and day currently shown.
        /// </summary>
        public void PrepareDayData(Guid extDeviceID, DateTime extDayDate)
        {
            try
            {
                DateTime? beforeCache;
                DateTime? afterCache;
                ridesBookDayInfo.GetSurroundingDayDateForCache(extDayDate.Date, out beforeCache, out afterCache);

                mapDayDataCache.PrepareDayData(extDeviceID, extDayDate.Date, beforeCache, afterCache);
            }
            catch (Exception ex)
            {
                log.Error("GetDayData() EXCEPTION", ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Follows the same sequence as ShowRideInMap, but with the EC fields, the EC request Guid
        /// and the EC completion handler on the same server event.
        /// </summary>
        public void ShowECDataInMap(Guid extDeviceID, DateTime extEcBeginTime, DateTime extEcEndTime)
        {
            try
            {
                ecDataDeviceID = extDeviceID;
                ecDataBeginTime = extEcBeginTime;
                ecDataEndTime = extEcEndTime;

                ecDataDevice = clientServices.GetDevice(ecDataDeviceID);
                ecDetailedDataReqId = Guid.NewGuid();

                if (ecDataDevice != null)
                {
                    clientServices.Server.GetDeviceStatesArchiveCompleted += getRidesBookECDetailDataFinishedWeakEvent.EventHandler;

                    IsBusy = true;
                    CancelBusyStateButtonVisible = Visibility.Visible;
                    PendingCommand = PendingCommandKind.SHOW_EC_DATA_IN_MAP;

                    RidesInMap.Clear();
                    DataInMapEvents.Clear();
                    DayReportDate = null;
                    clientServices.Server.GetDeviceStatesArchiveAsync(ecDataDeviceID, ecDataBeginTime, ecDataEndTime, ecDetailedDataReqId, null, ecDetailedDataReqId);
                }
                else
                {
                    log.ErrorFormat("ShowECDataInMap() device: {0} doesn`t exists", ecDataDeviceID);
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_DeviceForShowEcDataInMapDoesntExist);
                }
            }
            catch (Exception ex)
            {
                log.Error("ShowECDataInMap() EXCEPTION", ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Non-null only while a base-station request is outstanding. The handler resets it to null
        /// when it accepts the matching reply.
        /// </summary>
        private Guid? getDeviceStatesArchiveByBaseStationForDateRequestID = null;
        /// <summary>
        /// Starts a base-station load for the device and date without checking the device, which
        /// the handler later looks up from the user state. Each call makes a new request ID, so a
        /// reply to an earlier call is ignored. The user state pairs that ID with the device ID.
        /// The whole start runs under syncObj, the lock the handler takes before it reads the ID.
        /// </summary>
        public void ShowRideByBaseStationForSelectedDayInMap(Guid extDeviceID, DateTime extRequestedDate)
        {
            try
            {
                lock (syncObj)
                {
                    clientServices.Server.GetDeviceStatesArchiveByBaseStationForDateCompleted += getDeviceStatesArchiveByBaseStationForDateFinishedWeakEvent.EventHandler;

                    IsBusy = true;
                    CancelBusyStateButtonVisible = Visibility.Visible;
                    PendingCommand = PendingCommandKind.SHOW_RIDE_BY_BASE_STATION_FOR_SELECTED_DAY_IN_MAP;

                    RidesInMap.Clear();
                    DataInMapEvents.Clear();
                    DayReportDate = null;

                    getDeviceStatesArchiveByBaseStationForDateRequestID = Guid.NewGuid(); 
                    clientServices.Server.GetDeviceStatesArchiveByBaseStationForDateAsync(extDeviceID, extRequestedDate, getDeviceStatesArchiveByBaseStationForDateRequestID.Value, new Guid[] { }, new Tuple<Guid, Guid>(getDeviceStatesArchiveByBaseStationForDateRequestID.Value, extDeviceID));
                }
            }
            catch (Exception ex)
            {
                log.Error("ShowRideByBaseStationForSelectedDayInMap() EXCEPTION", ex);
                throw (ex);
            }
        }

        #region Private properties & methods
        /// <summary>
        /// Passed to MapUtils together with the highlighted item's view position when the info box
        /// is placed.
        /// </summary>
        private const double TRACK_ITEM_INFOBOX_POSITION_OFFSET_POINT_X = 3d;
        private const double TRACK_ITEM_INFOBOX_POSITION_OFFSET_POINT_Y = 2d;
        /// <summary>
        /// Query prefix for the external map link, to which latitude,longitude is appended.
        /// </summary>
        private const string GOOGLE_MAP_URL = "http://maps.google.com/maps?q=";
        /// <summary>
        /// Browser target name that opens the link in a new window.
        /// </summary>
        private const string TARGET_WINDOW = "_blank";

        /// <summary>
        /// staticSyncObj guards the shared arrow bitmap across instances. syncObj guards this
        /// instance's lazy properties, the selected event and the base-station request ID.
        /// </summary>
        private static object staticSyncObj = new object();
        private object syncObj = new object();
        private EventHandler<GetDeviceStatesArchiveCompletedEventArgs> getDeviceStatesArchiveCompletedReference;
        private WeakReferenceEventHandler<GetDeviceStatesArchiveCompletedEventArgs> getDeviceStatesArchiveCompletedWeakEvent;
        private EventHandler<GetDeviceStatesArchiveCompletedEventArgs> getRidesBookECDetailDataFinishedReference;
        private WeakReferenceEventHandler<GetDeviceStatesArchiveCompletedEventArgs> getRidesBookECDetailDataFinishedWeakEvent;
        private EventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs> getDeviceStatesArchiveByBaseStationForDateFinishedReference;
        private WeakReferenceEventHandler<GetDeviceStatesArchiveByBaseStationForDateCompletedEventArgs> getDeviceStatesArchiveByBaseStationForDateFinishedWeakEvent;

        /// <summary>
        /// Injected services, assigned once in the constructor and never null after it.
        /// </summary>
        private ILog log;
        private IPushpinImageFactory pushpinImageFactory;
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        private IMapDayDataCache mapDayDataCache;
        private IRidesBookDayDataInfoProvider ridesBookDayInfo;
        private IMapDeviceTrackFactory mapTrackFactory;
        private IMapDeviceTrackItemFactory mapTrackItemFactory;

        // For Ride in map
        Guid rideDeviceID;
        /// <summary>
        /// The begin and end times are kept only for the ride track's description.
        /// </summary>
        DateTime rideBeginTime;
        DateTime rideEndTime;
        /// <summary>
        /// Null when the device lookup in ShowRideInMap failed.
        /// </summary>
        WatchedDevice rideDevice;
        /// <summary>
        /// Regenerated on every ShowRideInMap call. GetRidesBookRideDetailDataCompleted and the
        /// ride cancel path both match against it.
        /// </summary>
        Guid rideDetailedDataReqId;
        /// <summary>
        /// The last ride records received, kept after the track is built.
        /// </summary>
        WatchedDeviceStateArchive[] rideData;

        /// <summary>
        /// Set by ShowDayInMap only when the lookup succeeds. It is reused by next and previous day
        /// navigation and by the day cancel path.
        /// </summary>
        Guid dayReportDeviceID;
        /// <summary>
        /// Its Config supplies the VisualId and the device configuration for each day track.
        /// </summary>
        WatchedDevice dayReporteDevice;
        /// <summary>
        /// The last array the cache delivered for the shown day.
        /// </summary>
        WatchedDeviceStateArchive[] dayReportData;

        // For EC Data in Map
        Guid ecDataDeviceID;
        /// <summary>
        /// The EC time span, used only in the EC track's description.
        /// </summary>
        DateTime ecDataBeginTime;
        DateTime ecDataEndTime;
        WatchedDevice ecDataDevice;
        /// <summary>
        /// Regenerated on every ShowECDataInMap call and matched against replies and against the EC
        /// cancel path.
        /// </summary>
        Guid ecDetailedDataReqId;
        WatchedDeviceStateArchive[] ecDetailData;

        /// <summary>
        /// Ensures OnDispose detaches from the cache event only once.
        /// </summary>
        private bool alreadyDisposed = false;
        #endregion
    }
}
