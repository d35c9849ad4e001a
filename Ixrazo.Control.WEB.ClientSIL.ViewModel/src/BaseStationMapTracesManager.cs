/*
 * Keeps one map trace per watched device in a shared trace collection. Each device's archived
 * states are loaded from the server one request at a time, and live events extend the trace.
 * BaseStationMapTracesManager holds a OneTrackManager per device id and runs its public methods
 * and the server completion handler under one lock object. Requests pass through a single pending
 * slot and a FIFO queue: AddDevice, or a show that still lacks data, calls NewRequestToServer;
 * each completion hands the result to its OneTrackManager, frees the slot and starts the next
 * queued request. Traces must be set before the device methods are called. OneTrackManager builds
 * its track from time-sorted state data and clears that data while the device is inside a base
 * station.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using DanielVaughan.Logging;

using Autofac;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Manager trace на базовых станци
    /// </summary>
    public class BaseStationMapTracesManager : IBaseStationMapTracesManager, IDisposable
    {
        #region .Private Variable Declaration.

        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILog log;

        /// <summary>
        /// Object for syncronization
        /// </summary>
        private readonly object syncObj = new object();

        /// <summary>
        /// Dispatcher
        /// </summary>
        private readonly IUIDispatcher dispatcher;

        /// <summary>
        /// Track manager for every device
        /// </summary>
        private readonly Dictionary<Guid, OneTrackManager> trackManagers;


        /// <summary>
        /// Factory for create oject of one track manager
        /// </summary>
        private readonly IOneTrackManagerFactory oneTrackManagerFactory;

        /// <summary>
        /// Client server object
        /// </summary>
        private readonly IClientViewModelServices clientServises;

        /// <summary>
        /// Client server object
        /// </summary>
        private readonly ISilViewModelGuiServices guiServices;

        /// <summary>
        /// Queue for requests to server
        /// </summary>
        private List<Tuple<Guid, OneTrackManager>> requestsQueue;

        /// <summary>
        /// Pending request
        /// </summary>
        private Tuple<Guid, OneTrackManager> pendingRequest;

        /// <summary>
        /// Traces collection for assosiated map
        /// </summary>
        private ObservableCollection<MapDeviceTrack> _traces;

        /// <summary>
        /// Already disposed event
        /// </summary>
        bool alreadyDisposed;

        #endregion .Private Variable Declaration.

        #region .Constructor / Destructor.

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="extLog">Log object</param>
        ///  <param name="extDispatcher">UI Dispatcher object</param>
        /// <param name="extOneTrackManagerFactory">Factory for create one track</param>
        /// <param name="extClientServises">Reference to client servises</param>
        /// <param name="extGUIServices">Reference to gui servises</param>
        public BaseStationMapTracesManager(ILog extLog, IUIDispatcher extDispatcher,
            IOneTrackManagerFactory extOneTrackManagerFactory,  IClientViewModelServices extClientServises,
            ISilViewModelGuiServices extGUIServices)
        {
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            if (extDispatcher == null)
                throw new ArgumentNullException("extDispatcher");

            if (extClientServises == null)
                throw new ArgumentNullException("extClientServises");

            if (extGUIServices == null)
                throw new ArgumentNullException("extGUIServices");

            log = extLog;
            dispatcher = extDispatcher;
            oneTrackManagerFactory = extOneTrackManagerFactory;
            clientServises = extClientServises;
            guiServices = extGUIServices;

            // Events attaching
            clientServises.Server.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted +=
                   getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted;

            // Initialize objects
            requestsQueue = new List<Tuple<Guid, OneTrackManager>>();
            // Both collections start empty. The completion handler subscribed above is detached
            // only in Dispose(bool).
            trackManagers = new Dictionary<Guid, OneTrackManager>();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~BaseStationMapTracesManager()
        {
            // The finalizer passes false, but Dispose(bool) does not read the flag and detaches
            // the server event in either case.
            Dispose(false);
        }

        #endregion .Constructor / Destructor.

        #region .Public interface.

        /// <summary>
        /// Traces collection for assosiated map
        /// </summary>
        public ObservableCollection<MapDeviceTrack> Traces
        {
            // The getter is private, so the collection can be assigned from outside but is read
            // back only by this class's own methods.
            private get
            {
                lock (syncObj)
                {
                    return _traces;
                }
            }

            set
            {
                // The reference is stored and pushed to every existing OneTrackManager under the
                // lock, so all per-device managers draw into one collection. Managers created
                // later receive it in AddDevice.
                lock (syncObj)
                {
                    _traces = value;

                    foreach (OneTrackManager oneTrackManager in trackManagers.Values)
                    {
                        oneTrackManager.Traces = _traces;
                    }
                }
            }
        }

        /// <summary>
        /// Show trace on interactive map
        /// </summary>
        /// <param name="extDevice">Device, on which we are going to see on map</param>
        public void ShowTraceInMapChanged(MonitoringViewModel.MapDeviceInfoItem extDevice)
        {
            // Check input params
            if (extDevice == null)
                return;

            // A null device returns before this point, so it returns quietly even when Traces has
            // not been set yet.
            lock (syncObj)
            {
                // Check trace casption and management property
                if (Traces == null)
                {
                    log.Error("ShowTraceInMapChanged() - Traces property isn't valid");

                    throw new InvalidOperationException("Traces property is null");
                }

                // Get track manager
                OneTrackManager manager;
                // A device that was never added, or has been removed, is ignored.
                if (trackManagers.TryGetValue(extDevice.DeviceID, out manager) && manager != null)
                {
                    // A server request is made only when the manager reports LOAD_DATA, which
                    // means its first successful load has not happened yet. Once data is loaded,
                    // showing only rebuilds the track from data already held.
                    if (extDevice.ShowTraceInMap == true)
                    {
                        // Show trace on map
                        OneTrackManager.ShowTraceInMapAction action = manager.ShowTraceInMap();
                        if (action == OneTrackManager.ShowTraceInMapAction.LOAD_DATA)
                        {
                            // Nothing is being replaced here, so no request ids are passed for
                            // cancelling.
                            NewRequestToServer(manager, null);
                        }
                    }
                    else
                    {
                        // Hide trace on the map
                        manager.RemoveTraceFromMap();

                        // When the device being hidden owns the in-flight request, the slot is
                        // freed and the old request id is sent with the next call so the server
                        // can cancel it. The manager itself is passed, so its load is issued
                        // again: at once under a new id if the queue is empty, otherwise at the
                        // back of the queue.
                        if (pendingRequest != null && pendingRequest.Item2.DeviceID == extDevice.DeviceID)
                        {
                            Tuple<Guid, OneTrackManager> curPendingRequest = pendingRequest;
                            pendingRequest = null;

                            NewRequestToServer(manager, new Guid[] { curPendingRequest.Item1 });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On New Watched Device Event Received
        /// </summary>
        /// <param name="extRxEvent">Event</param>
        public void NewWatchedDeviceRxEventReceived(WatchedDeviceRxEvent extRxEvent)
        {
            // Events may arrive off the UI thread. The call posts itself to the dispatcher and
            // returns. If BeginInvoke throws, the exception is swallowed and the event is dropped.
            if (!dispatcher.CheckAccess())
            {
                // Call in proper thread
                try
                {
                    dispatcher.BeginInvoke(new Action<WatchedDeviceRxEvent>(NewWatchedDeviceRxEventReceived),
                        new object[] { extRxEvent });
                }
                catch
                { }
                return;
            }

            // The null check comes after the thread hop, so a null event is logged on the
            // dispatcher thread.
            lock (syncObj)
            {
                // Check event property
                if (extRxEvent == null)
                {
                    log.Error("extRxEvent is null");

                    return;
                }
                else
                {
                    // Check trace caption and management property
                    if (Traces == null)
                    {
                        log.Error("NewWatchedDeviceRxEventReceived() - Traces property isn't valid");

                        throw new InvalidOperationException("Traces property is null");
                    }

                    // Get track manager
                    OneTrackManager manager;
                    // Events for devices that have no manager, such as devices never added or
                    // already removed, are ignored.
                    if (trackManagers.TryGetValue(extRxEvent.DeviceID, out manager) && manager != null)
                    {
                        // Process received event
                        manager.NewWatchedDeviceRxEventReceived(extRxEvent);
                    }
                }
            }
        }

        /// <summary>
        /// Device removed
        /// </summary>
        /// <param name="extDevice">Removed device</param>
        public void DeviceRemoved(WatchedDevice extDevice)
        {
            // Check input params
            if (extDevice == null)
                return;

            lock (syncObj)
            {
                // Check trace casption and management property
                if (Traces == null)
                {
                    log.Error("DeviceRemoved() - Traces property isn't valid");

                    throw new InvalidOperationException("Traces property is null");
                }

                // Get track manager
                OneTrackManager manager;
                // The trace is taken off the map before the manager is dropped, because afterwards
                // nothing can reach it to remove its track.
                if (trackManagers.TryGetValue(extDevice.ID, out manager) && manager != null)
                {
                    manager.RemoveTraceFromMap();

                    trackManagers.Remove(extDevice.ID);

                    // If the removed device's request was in flight, the slot is freed. A new
                    // request is started only when others are queued, and it carries the old id
                    // for cancelling. If the queue is empty, nothing is sent, and the late
                    // completion is ignored because its id no longer matches.
                    if (pendingRequest != null && pendingRequest.Item2.DeviceID == extDevice.ID)
                    {
                        Tuple<Guid, OneTrackManager> curPendingRequest = pendingRequest;
                        pendingRequest = null;

                        if (requestsQueue.Count > 0)
                        {
                            NewRequestToServer(null, new Guid[] { curPendingRequest.Item1 });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All device removed
        /// </summary>
        public void AllDevicesRemoved()
        {
            // Every trace is removed and all state is reset. The in-flight request is not
            // cancelled. Its completion no longer matches, and the follow-up
            // NewRequestToServer(null, null) finds an empty queue and sends nothing.
            lock (syncObj)
            {
                // Check trace casption and management property
                if (Traces == null)
                {
                    log.Error("DeviceRemoved() - Traces property isn't valid");

                    throw new InvalidOperationException("Traces property is null");
                }

                // Check every managers
                foreach (KeyValuePair<Guid, OneTrackManager> manager in trackManagers)
                {
                    manager.Value.RemoveTraceFromMap();
                }

                trackManagers.Clear();
                pendingRequest = null;
                requestsQueue.Clear();
            }
        }

        /// <summary>
        /// Add device
        /// </summary>
        /// <param name="extDevice">Added device</param>
        public void AddDevice(WatchedDevice extDevice)
        {
            // Check input params
            if (extDevice == null)
                return;

            // Devices already present are skipped, so a duplicate add issues no second request.
            lock (syncObj)
            {
                // Check trace casption and management property
                if (Traces == null)
                {
                    log.Error("AddDevice() - Traces property isn't valid");

                    throw new InvalidOperationException("Traces property is null");
                }

                // Add track manager
                if (!trackManagers.ContainsKey(extDevice.ID))
                {
                    // The new manager receives the shared collection before it is stored. It then
                    // queues its initial load at once, even if its trace is never shown, so a
                    // later show can return NONE without another request.
                    OneTrackManager manager = oneTrackManagerFactory.Create(extDevice.ID);

                    manager.Traces = Traces;

                    trackManagers[manager.DeviceID] = manager;

                    NewRequestToServer(manager, null);
                }
            }
        }

        #endregion .Public interface.

        #region .Private properties and methods.
        /// <summary>
        /// Dispose object
        /// </summary>
        /// <param name="extDisposing">Need dispose</param>
        void Dispose(bool extDisposing)
        {
            // The flag makes repeated Dispose calls, and the finalizer after an explicit Dispose,
            // detach the handler only once.
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                clientServises.Server.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted -=
                    getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted;
            }
        }

        /// <summary>
        /// Dispose object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // The handler is already detached, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On new request to server, if isn't any pending requests
        /// </summary>
        /// <param name="extOnTrackManager">Call action from this object (if it`s set to null - call last request)</param>
        /// <param name="extRequestsForCancel">Requests need to cancel</param>
        private void NewRequestToServer(OneTrackManager extOnTrackManager, Guid[] extRequestsForCancel)
        {
            // Keeps at most one request in flight, in pendingRequest. For example, with A pending,
            // a call for B queues B and a second call for A is ignored. When A completes, the slot
            // is cleared and NewRequestToServer(null, null) sends B.
            lock (syncObj)
            {
                // Check pending request
                if (pendingRequest == null)
                {
                    // Check requests queue
                    if (requestsQueue.Count > 0)
                    {
                        // Get request from queue. And remove it.
                        pendingRequest = requestsQueue[0];
                        // With a non-empty queue, the queue head is sent instead of the caller's
                        // request, and the caller is appended if that device has no other queued
                        // entry. This keeps requests in FIFO order.
                        requestsQueue.RemoveAt(0);

                        // In request queue may be request from this track manager - remove it
                        if (extOnTrackManager != null)
                        {
                            Tuple<Guid, OneTrackManager> tupleFromQueue =
                                requestsQueue.Where(i => i.Item2.DeviceID == extOnTrackManager.DeviceID).FirstOrDefault();
                            if (tupleFromQueue == null)
                            {
                                requestsQueue.Add(new Tuple<Guid, OneTrackManager>(Guid.NewGuid(),
                                    extOnTrackManager));
                            }
                        }

                    }
                    else
                    {
                        // Check input params
                        if (extOnTrackManager != null)
                        {
                            // With an empty queue, the caller is sent directly under a fresh id.
                            // With a null caller and an empty queue, nothing is sent.
                            pendingRequest = new Tuple<Guid, OneTrackManager>(Guid.NewGuid(), extOnTrackManager);
                        }
                    }

                    // The tuple is passed as the user state so the completion handler can match
                    // its id to pendingRequest. The cancel list goes with whichever request is
                    // sent, even when that is the queue head.
                    if (pendingRequest != null)
                    {
                        // Request to server
                        clientServises.Server.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingAsync(
                            pendingRequest.Item2.DeviceID, pendingRequest.Item1, extRequestsForCancel, pendingRequest);
                    }
                }
                else
                {
                    // We are need to save request for next time processing

                    // Check input params
                    if (extOnTrackManager != null && pendingRequest.Item2.DeviceID != extOnTrackManager.DeviceID)
                    {
                        Tuple<Guid, OneTrackManager> tupleFromQueue =
                                requestsQueue.Where(i => i.Item2.DeviceID == extOnTrackManager.DeviceID).FirstOrDefault();
                        if (tupleFromQueue == null)
                        {
                            requestsQueue.Add(new Tuple<Guid, OneTrackManager>(Guid.NewGuid(), extOnTrackManager));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On get Device states archive 
        /// </summary>
        /// <param name="extSender">Sender</param>
        /// <param name="e">Output params</param>
        private void getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted(object extSender,
           WebServices.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs e)
        {
            // Completions may be raised off the UI thread. The handler posts itself to the
            // dispatcher and returns, and if BeginInvoke throws, the completion is lost.
            if (!dispatcher.CheckAccess())
            {
                // Call in proper thread
                try
                {
                    dispatcher.BeginInvoke(
                        new Action<object, WebServices.GetDeviceStatesArchiveAndOnLineByBaseStationLeavingCompletedEventArgs>
                            (getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted), new object[] { extSender, e });
                }
                catch
                { }

                return;
            }

            // Check user state
            Tuple<Guid, OneTrackManager> tupleRequest = e.UserState as Tuple<Guid, OneTrackManager>;
            // The user state is the tuple passed in NewRequestToServer. Anything else is ignored
            // entirely, and no next request is started.
            if (tupleRequest != null)
            {
                lock (syncObj)
                {
                    // Only the completion whose id equals the current pending id is applied.
                    // Requests replaced in ShowTraceInMapChanged or DeviceRemoved, or dropped by
                    // AllDevicesRemoved, fall through. With nothing pending, the comparison is
                    // against Guid.Empty, which a fresh Guid.NewGuid id does not match.
                    if (tupleRequest.Item1 == (pendingRequest != null ? pendingRequest.Item1 : Guid.Empty))
                    {
                        if (e.Error == null)
                        {
                            if (!e.Cancelled)
                            {
                                // Only a successful, uncancelled result reaches the manager. After
                                // an error or a cancel, the slot is still freed but
                                // primaryDataLoaded stays false, so a later show returns LOAD_DATA
                                // and requests the data again.
                                tupleRequest.Item2.BaseDataLoaded(e.Result);
                            }
                            else
                            {
                                log.Debug("getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted() canceled");
                            }
                        }
                        else
                        {
                            // Show error
                            log.Error("getDeviceStatesArchiveAndOnLineByBaseStationLeavingCompleted() ERROR returned", e.Error);
                        }

                        pendingRequest = null;
                    }
                }

                // Checked outside the lock: the next queued request starts whenever nothing is
                // pending, including after a stale completion.
                if (pendingRequest == null)
                    NewRequestToServer(null, null);
            }
        }
        #endregion .Private methods.

        /// <summary>
        /// Track manager for one device
        /// </summary>
        public class OneTrackManager
        {
            #region .Private members.

            /// <summary>
            /// Dispatcher
            /// </summary>
            private IUIDispatcher dispatcher;

            /// <summary>
            /// Track factory
            /// </summary>
            private IMapDeviceTrackFactory trackFactory;

            /// <summary>
            /// IMapDeviceTrackItemFactory
            /// </summary>
            private IMapDeviceTrackItemFactory trackItemFactory;

            /// <summary>
            /// Base station detector
            /// </summary>
            private IBaseStationDetector baseStationDetector;

            /// <summary>
            /// Client servises
            /// </summary>
            private IClientViewModelServices clientServices;

            /// <summary>
            /// Ride types detector
            /// </summary>
            private IRideTypeDetector rideTypeDetector;

            /// <summary>
            /// Base data
            /// </summary>
            private List<WatchedDeviceStateArchive> baseData;

            /// <summary>
            /// Primary Data already loaded
            /// </summary>
            bool primaryDataLoaded;

            /// <summary>
            /// Device ID
            /// </summary>
            private Guid _deviceID;

            /// <summary>
            /// Device Config
            /// </summary>
            private WatchedDeviceConfig _config;

            /// <summary>
            /// Map traces
            /// </summary>
            private ObservableCollection<MapDeviceTrack> _traces;

            #endregion .Private members.

            #region .Private methods.

            /// <summary>
            /// Add trace on base station
            /// </summary>
            private void AddTraceToMap()
            {
                // Builds a new track from every state in baseData, in list order. The ref
                // arguments carry the previous speed and power items from one factory call to the
                // next so each item can relate to earlier ones. A null item means that state adds
                // nothing to the track.
                MapDeviceTrack track = trackFactory.Create(dispatcher, DeviceID, Config.RegNo);

                MapDeviceTrackItem lastSpeedTrackItem = null;
                MapDeviceTrackItem lastPowerTrackItem = null;
                IWatchedDeviceState lastSpeedstate = null;
                IWatchedDeviceState lastPowerstate = null;

                // Take show power and speed borders permission
                bool showPowerAndSpeedBorders = false;
                // The permission is read once per rebuild. Without a current user, the borders
                // flag stays false.
                WebUser user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    showPowerAndSpeedBorders = user.Permisions.Contains(UserPermision.ShowPowerAndSpeedBorder);
                }

                foreach (WatchedDeviceStateArchive state in baseData)
                {
                    TrackItemEvent eventType;

                    // Create item
                    MapDeviceTrackItem item = trackItemFactory.Create(state, Config, ref lastSpeedTrackItem,
                        ref lastSpeedstate, ref lastPowerTrackItem, showPowerAndSpeedBorders, lastPowerstate, out eventType);

                    // Assigned after Create, so the next state's call sees this one as the
                    // previous power state. The first state sees null.
                    lastPowerstate = state;

                    if (item != null)
                    {
                        // Add item to track
                        track.DeviceTrackItems.Add(item);
                    }
                }

                // Add track to traces
                Traces.Add(track);
            }

            #endregion .Private methods.

            #region .Constructor / Destructor.

            /// <summary>
            /// Constructor (only for unit test)
            /// </summary>
            public OneTrackManager()
            {
                // The parameterless constructor works only under MSTest. It leaves every
                // dependency and baseData null.
                if (MSTestDetector.IsRunningUnderMSTest == false)
                {
                    throw new InvalidOperationException("Can`t use this constructor in production environment");
                }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="extDeviceID">Device ID</param>
            /// <param name="extConfig">Device configuration</param>
            public OneTrackManager(Guid extDeviceID, WatchedDeviceConfig extConfig, IUIDispatcher extDispatcher,
                IMapDeviceTrackFactory extTrackFactory, IMapDeviceTrackItemFactory extTrackItemFactory,
                IBaseStationDetector extBaseStationDetector, IClientViewModelServices extClientServices,
                IRideTypeDetector extRideTypeDetector)
            {
                if (extConfig == null)
                    throw new ArgumentNullException("extConfig");
                if (extDispatcher == null)
                    throw new ArgumentNullException("extDispatcher");
                if (extTrackFactory == null)
                    throw new ArgumentNullException("extTrackFactory");
                if (extTrackItemFactory == null)
                    throw new ArgumentNullException("extTrackItemFactory");
                if (extBaseStationDetector == null)
                    throw new ArgumentNullException("extBaseStationDetector");
                if (extClientServices == null)
                    throw new ArgumentNullException("extClientServices");
                if (extRideTypeDetector == null)
                    throw new ArgumentNullException("extRideTypeDetector");

                DeviceID = extDeviceID;
                Config = extConfig;
                dispatcher = extDispatcher;
                trackFactory = extTrackFactory;
                trackItemFactory = extTrackItemFactory;
                baseStationDetector = extBaseStationDetector;
                // baseData starts empty, so a trace shown before the first load is an empty track.
                baseData = new List<WatchedDeviceStateArchive>();
                clientServices = extClientServices;
                rideTypeDetector = extRideTypeDetector;
            }

            #endregion .Constructor / Destructor.

            #region .Public properties and functions.

            /// <summary>
            /// Device ID
            /// </summary>
            public virtual Guid DeviceID
            {
                get
                {
                    return _deviceID;
                }

                private set
                {
                    _deviceID = value;
                }
            }

            /// <summary>
            /// Device config
            /// </summary>
            public virtual WatchedDeviceConfig Config
            {
                get
                {
                    return _config;
                }

                private set
                {
                    _config = value;
                }
            }

            /// <summary>
            /// Map traces
            /// </summary>
            public virtual ObservableCollection<MapDeviceTrack> Traces
            {
                // The getter is private: the owning manager assigns the collection, and only this
                // class reads it.
                private get
                {
                    return _traces;
                }

                set
                {
                    _traces = value;
                }
            }

            /// <summary>
            /// Show trace in map
            /// </summary>
            public virtual ShowTraceInMapAction ShowTraceInMap()
            {
                // Check trace caption
                if (Traces == null)
                    throw new InvalidOperationException("Traces property is null");

                // Get request device track
                MapDeviceTrack track = Traces.Where(trace => trace.DeviceID == DeviceID).FirstOrDefault();
                // A track is added only when none exists for this device, so showing the trace
                // twice does not duplicate it.
                if (track == null)
                {
                    AddTraceToMap();
                }
                // Returns LOAD_DATA until BaseDataLoaded has run once, and NONE after that. For
                // example, a device added and loaded before its first show returns NONE, and no
                // request is made.
                return primaryDataLoaded ? ShowTraceInMapAction.NONE : ShowTraceInMapAction.LOAD_DATA;
            }

            /// <summary>
            /// Remove trace from map
            /// </summary>
            public virtual void RemoveTraceFromMap()
            {
                // Remove track
                MapDeviceTrack[] tracksForRemove = Traces.Where(trace => trace.DeviceID == DeviceID).ToArray();
                // The matches are copied to an array first, because removing from the collection
                // while enumerating the Where query would invalidate the enumerator.
                foreach (MapDeviceTrack track in tracksForRemove)
                {
                    Traces.Remove(track);
                }
            }

            /// <summary>
            /// On new WatchedDeviceRxEvent event received
            /// </summary>
            /// <param name="extRxEvent">Event</param>
            public virtual void NewWatchedDeviceRxEventReceived(WatchedDeviceRxEvent extRxEvent)
            {
                // Check trace caption
                if (Traces == null)
                    throw new InvalidOperationException("Traces property is null");

                // Check event state
                if (extRxEvent.State == null)
                    return;

                // Check base
                short baseNumber;
                // Inside a base station, the track's items and baseData are cleared, so the trace
                // restarts with the first state recorded after the device leaves. The base number
                // is not used.
                if (baseStationDetector.InsideBaseStation(Config, extRxEvent.State, out baseNumber))
                {
                    MapDeviceTrack track = Traces.Where(trace => trace.DeviceID == DeviceID).FirstOrDefault();
                    if (track != null)
                    {
                        track.DeviceTrackItems.Clear();
                    }

                    baseData.Clear();

                    return;
                }
                else
                {
                    // Check ride type
                    if (Config.ShowPrivateRidesOnWeb == true ||
                        rideTypeDetector.DetectRideType(Config, extRxEvent.State) != RideType.None)
                    {
                        // Get request device track
                        MapDeviceTrack track = Traces.Where(trace => trace.DeviceID == DeviceID).FirstOrDefault();
                        // An item is built only when the trace is on the map, but an accepted
                        // state is always added to baseData. A later show or rebuild therefore
                        // includes it. States of private rides, whose ride type is None, are
                        // dropped unless the config allows them.
                        if (track != null)
                        {
                            // Unlike AddTraceToMap, the speed references start at null for each
                            // live event. Only lastPowerstate links the new item to earlier data.
                            MapDeviceTrackItem lastSpeedTrackItem = null;
                            MapDeviceTrackItem lastPowerTrackItem = null;
                            IWatchedDeviceState lastSpeedstate = null;
                            IWatchedDeviceState lastPowerstate = null;

                            // Take show power and speed borders permission
                            bool showPowerAndSpeedBorders = false;
                            WebUser user = clientServices.Server.CurrentUser;
                            if (user != null)
                            {
                                showPowerAndSpeedBorders = user.Permisions.Contains(UserPermision.ShowPowerAndSpeedBorder);
                            }

                            if (baseData.Count > 0)
                            {
                                // The last element of baseData is taken as the previous state.
                                // Live states are appended in arrival order and are sorted only
                                // when BaseDataLoaded runs.
                                lastPowerstate = baseData[baseData.Count - 1];
                            }

                            TrackItemEvent eventType;

                            // Create item
                            MapDeviceTrackItem item = trackItemFactory.Create(extRxEvent.State, Config, ref lastSpeedTrackItem,
                                ref lastSpeedstate, ref lastPowerTrackItem, showPowerAndSpeedBorders, lastPowerstate, out eventType);

                            if (item != null)
                            {
                                // Add item to track
                                track.DeviceTrackItems.Add(item);
                            }
                        }

                        // Add to base data
                        baseData.Add(extRxEvent.State);
                    }
                }
            }

            /// <summary>
            /// Process new base data
            /// </summary>
            /// <param name="extStates">New base states</param>
            public virtual void BaseDataLoaded(WatchedDeviceStateArchive[] extStates)
            {
                if (extStates != null)
                {
                    // The archive is merged with any live states that arrived before it, then
                    // sorted by StateTime. For example, a live state at t3 followed by an archive
                    // with t1 and t2 becomes t1, t2, t3. Duplicates are not removed, and OrderBy
                    // keeps entries with equal times in insertion order.
                    baseData.AddRange(extStates);
                    baseData = baseData.OrderBy(x => x.StateTime).ToList();
                }

                // Set even when the result is null, so a null result still counts as the first
                // load and later shows return NONE.
                primaryDataLoaded = true;

                // Rebuild tracks
                if (Traces.Where(trace => trace.DeviceID == DeviceID).Count() > 0)
                {
                    // The rebuild happens only when the trace is on the map. The old track is
                    // removed before the new one is added, so the collection never holds two
                    // tracks for this device.
                    RemoveTraceFromMap();

                    AddTraceToMap();
                }
            }

            #endregion .Public properties and functions.

            #region .Public nested enumerations

            /// <summary>
            /// Show trace in map actions
            /// </summary>
            public enum ShowTraceInMapAction : byte
            {
                /// <summary>
                /// None
                /// </summary>
                NONE = 1,
                
                /// <summary>
                /// Load data
                /// </summary>
                LOAD_DATA = 2
            }

            #endregion .Public nested enumerations
        }
    }
}
