/*
 * Keeps the monitoring map, the device info list and the drawn traces in step with the watched
 * devices. devicesListChanged reacts to add, remove, replace and reset notifications on the device
 * collection. deviceChanged re-evaluates one device after its data changes, and
 * sendDevicePositionRequestCompleted handles the server's reply to a position request. Each
 * handler first re-posts itself to UIDispatcher when called off the UI thread, so MapDevices,
 * DevicesInfo and TracesInMap are changed only on that thread. Map and list visibility come from
 * CanAddDeviceToMap, CanAddDeviceToList and a private-ride check, and traces are dropped from
 * TracesInMap or through baseStationMapTracesManager depending on MapTracesMode.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class MonitoringViewModel : ViewModelBase,
        Ixrazo.Utils.Silverlight.Interface.IViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringView>,
        Ixrazo.Utils.Silverlight.Interface.IGeneralViewModel,
        Interface.IMapDeviceInfoItemChangeProcessor,
        Ixrazo.Control.WEB.ClientSIL.Interface.IReinitializable
    {
        /// <summary>
        /// Mirrors a change in the watched-device collection onto the map entries, the info list
        /// and the traces, matching entries to devices by DeviceID.
        /// </summary>
        private void devicesListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // CheckAccess is false off the UI thread; the call is then queued asynchronously with
            // the same sender and arguments, and the return stops the off-thread run so the work
            // happens exactly once.
            if (!UIDispatcher.CheckAccess())
            {
                UIDispatcher.BeginInvoke(new Action<object, NotifyCollectionChangedEventArgs>(devicesListChanged), sender, e);
                return;
            }
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        // Every new item is cast to WatchedDevice, so an item of another type
                        // throws InvalidCastException; AddDevice decides where each device is
                        // shown.
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            WatchedDevice device = (WatchedDevice)e.NewItems[i];
                            AddDevice(device);
                        }// end for
                    }// end if (e.NewItems != null )
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            WatchedDevice device = (WatchedDevice)e.OldItems[i];
                            // usuń z mapy
                            SearchableMapDevice[] dev = this.MapDevices.Where((SearchableMapDevice md) => { return md.DeviceID == device.ID; }).ToArray();
                            // The matches were copied with ToArray first, so MapDevices is not
                            // modified while the lazy Where query is still enumerating it; the
                            // same pattern is used for every removal below.
                            foreach (SearchableMapDevice d in dev)
                                MapDevices.Remove(d);
                            // usun z listy
                            MonitoringViewModel.MapDeviceInfoItem[] infos = DevicesInfo.Where((MonitoringViewModel.MapDeviceInfoItem mdii) => { return mdii.DeviceID == device.ID; }).ToArray();
                            foreach (MonitoringViewModel.MapDeviceInfoItem info in infos)
                                DevicesInfo.Remove(info);
                            // usuń ślady na mapie
                            switch (MapTracesMode)
                            {
                                // Only the active trace mode is cleaned: in BY_RIDE the device's
                                // tracks are removed directly, in BY_BASE_STATION the manager is
                                // told the device is gone, and any other mode leaves traces
                                // untouched.
                                case MonitoringMapTraceModes.BY_RIDE:
                                    {
                                        MapDeviceTrack[] tracks = TracesInMap.Where((MapDeviceTrack t) => { return t.DeviceID == device.ID; }).ToArray();
                                        foreach (MapDeviceTrack track in tracks)
                                            TracesInMap.Remove(track);
                                    }
                                    break;
                                case MonitoringMapTraceModes.BY_BASE_STATION:
                                    baseStationMapTracesManager.DeviceRemoved(device);
                                    break;
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null && e.NewItems != null)
                    {
                        // Only a one-for-one single-item replace is accepted: one old and one new
                        // item passes, while one old and two new, or two and two, throws before
                        // anything is changed.
                        if (e.OldItems.Count != e.NewItems.Count || e.OldItems.Count > 1)
                            throw new ArgumentOutOfRangeException("Invalid items count for replace in collection");
                        // operacja ok
                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            WatchedDevice oldDevice = (WatchedDevice)e.OldItems[i];
                            WatchedDevice newDevice = (WatchedDevice)e.NewItems[i];
                            // With the same ID the existing map and list entries are updated in
                            // place rather than recreated; a different ID takes the full
                            // remove-then-add path further down.
                            if (oldDevice.ID == newDevice.ID)
                            { // ten sam pojazd
                                // A device that may stay on the map but is on a private ride, with
                                // ShowPrivateRidesOnWeb off, loses its map entry in the else
                                // branch below; its traces are kept.
                                if (CanAddDeviceToMap(newDevice))
                                { // aktualizuj mapę
                                    SearchableMapDevice[] dev = MapDevices.Where((SearchableMapDevice md) =>
                                        { return md.DeviceID == oldDevice.ID; }).ToArray();
                                    // Shown on the map when private rides are allowed on the web
                                    // or the detected ride type is anything but Private; for
                                    // example, a device on a Private ride with
                                    // ShowPrivateRidesOnWeb false is hidden.
                                    if (newDevice.Config.ShowPrivateRidesOnWeb || rideTypeDetector.DetectRideType(newDevice.Config, newDevice.State) != RideType.Private)
                                    { // ujawniono odwołanie
                                        foreach (SearchableMapDevice mapDevice in dev)
                                        {
                                            // The extended config is read from the provider's
                                            // cache for each map entry and passed with the new
                                            // state and current user to mapDeviceBL, which
                                            // refreshes the entry.
                                            WatchedDeviceExtendedConfig devExCfg = clientServices.WatchedDeviceExtendedConfigProvider.GetDeviceExtendedConfigFromCache(mapDevice.DeviceID);
                                            mapDeviceBL.UpdateByDeviceState(UIDispatcher, mapDevice, newDevice, devExCfg, clientServices.Server.CurrentUser);
                                        }
                                    }
                                    else // ukryto odwołanie
                                        foreach (SearchableMapDevice mapDevice in dev)
                                            MapDevices.Remove(mapDevice);
                                }
                                else
                                { // usuń z mapy
                                    // A device that no longer passes CanAddDeviceToMap loses both
                                    // its map entries and its traces for the active trace mode.
                                    SearchableMapDevice[] dev = MapDevices.Where((SearchableMapDevice md) =>
                                        { return md.DeviceID == oldDevice.ID; }).ToArray();
                                    foreach (SearchableMapDevice mapDevice in dev)
                                        MapDevices.Remove(mapDevice);
                                    // usuń ślady
                                    switch (MapTracesMode)
                                    {
                                        case MonitoringMapTraceModes.BY_RIDE:
                                            {
                                                MapDeviceTrack[] tracks = TracesInMap.Where((MapDeviceTrack t) => { return t.DeviceID == oldDevice.ID; }).ToArray();
                                                foreach (MapDeviceTrack track in tracks)
                                                    TracesInMap.Remove(track);
                                            }
                                            break;
                                        case MonitoringMapTraceModes.BY_BASE_STATION:
                                            baseStationMapTracesManager.DeviceRemoved(oldDevice);
                                            break;
                                    }
                                }
                                // obsłuż visual
                                if (CanAddDeviceToList(newDevice))
                                { // aktualizuj
                                    // List visibility is decided separately from the map, so a
                                    // device can stay in DevicesInfo while being removed from the
                                    // map, or the reverse.
                                    MapDeviceInfoItem[] infos = DevicesInfo.Where((MapDeviceInfoItem mdii) => { return mdii.DeviceID == oldDevice.ID; }).ToArray();
                                    User currentUser = clientServices.Server.CurrentUser;
                                    // With no logged-in user both permissions are false, so the
                                    // list entry shows no alarm colour.
                                    bool canViewRegNo = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowAlarmStateOnWeb) : false;
                                    bool canChangeStatus = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowRouteAlarmOnWeb) : false;
                                    // Each matching info item is updated with the new device state
                                    // and the two permission flags computed just above.
                                    foreach (MapDeviceInfoItem info in infos)
                                        info.UpdateFromDevice(newDevice, canViewRegNo, canChangeStatus, pushpinImageFactory, clientServices.Server.CurrentUser);
                                }
                                else
                                { // usuń
                                    MapDeviceInfoItem[] infos = DevicesInfo.Where((MapDeviceInfoItem mdii) => { return mdii.DeviceID == oldDevice.ID; }).ToArray();
                                    foreach (MapDeviceInfoItem info in infos)
                                        DevicesInfo.Remove(info);
                                }
                            }// endif ten sam pojazd
                            else
                            { // już inne pojazdy
                                // usuń
                                SearchableMapDevice[] dev = MapDevices.Where((SearchableMapDevice md) =>
                                    { return md.DeviceID == oldDevice.ID; }).ToArray();
                                // For a different ID the old device is removed completely (map,
                                // list and traces) before AddDevice applies the same visibility
                                // checks to the new one.
                                foreach (SearchableMapDevice mapDevice in dev)
                                    MapDevices.Remove(mapDevice);
                                MapDeviceInfoItem[] infos = DevicesInfo.Where((MapDeviceInfoItem mdii) => { return mdii.DeviceID == oldDevice.ID; }).ToArray();
                                foreach (MapDeviceInfoItem info in infos)
                                    DevicesInfo.Remove(info);
                                switch (MapTracesMode)
                                {
                                    case MonitoringMapTraceModes.BY_RIDE:
                                        {
                                            MapDeviceTrack[] tracks = TracesInMap.Where((MapDeviceTrack t) => { return t.DeviceID == oldDevice.ID; }).ToArray();
                                            foreach (MapDeviceTrack track in tracks)
                                                TracesInMap.Remove(track);
                                        }
                                        break;
                                    case MonitoringMapTraceModes.BY_BASE_STATION:
                                        baseStationMapTracesManager.DeviceRemoved(oldDevice);
                                        break;
                                }
                                // dodaj
                                AddDevice(newDevice);
                            }
                        }// end for i
                    }// end if i=!null
                    else
                        throw new ArgumentNullException("e.OldItems or e.NewItems is null");
                    break;
                // Reset carries no item lists, so everything is cleared; traces are cleared only
                // for BY_RIDE or BY_BASE_STATION, as in the other cases.
                case NotifyCollectionChangedAction.Reset:
                    MapDevices.Clear();
                    DevicesInfo.Clear();
                    switch (MapTracesMode)
                    {
                        case MonitoringMapTraceModes.BY_RIDE:
                            TracesInMap.Clear();
                            break;
                        case MonitoringMapTraceModes.BY_BASE_STATION:
                            baseStationMapTracesManager.AllDevicesRemoved();
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Re-evaluates one device after its data changed: creates, updates or removes its map
        /// entry and its info item, drops its traces when it may no longer be on the map, and
        /// refreshes the detail view bound to it.
        /// </summary>
        private void deviceChanged(WatchedDevice extDevice)
        {
            // Queued to the UI thread like the collection handler; the device object itself is
            // passed, so the queued call sees its state at the time it runs.
            if (!UIDispatcher.CheckAccess())
            {
                UIDispatcher.BeginInvoke(new Action<WatchedDevice>(deviceChanged), extDevice);
                return;
            }
            // Aktualizuj informacje na mapie
            SearchableMapDevice mapDevice = MapDevices.Where((SearchableMapDevice md) => { return md.DeviceID == extDevice.ID; }).FirstOrDefault();
            // Same private-ride rule as for replace: the map entry is kept or created only when
            // private rides are shown or the ride is not Private, otherwise it is removed.
            if (extDevice.Config.ShowPrivateRidesOnWeb || rideTypeDetector.DetectRideType(extDevice.Config, extDevice.State) != RideType.Private)
            { // ujawnione odwołanie
                // Only the first map entry with this DeviceID is considered here, unlike the
                // replace path, which handles all matches.
                if (mapDevice == null)
                { // nie ma na mapie - nowy
                    if (CanAddDeviceToMap(extDevice))
                    { // dodaj
                        // A new entry is filled from the device state before it is added, so the
                        // map never gets an entry without position data from this path.
                        mapDevice = new SearchableMapDevice(UIDispatcher, extDevice.ID);
                        WatchedDeviceExtendedConfig devExCfg = clientServices.WatchedDeviceExtendedConfigProvider.GetDeviceExtendedConfigFromCache(mapDevice.DeviceID);
                        mapDeviceBL.UpdateByDeviceState(UIDispatcher, mapDevice, extDevice, devExCfg, clientServices.Server.CurrentUser);
                        MapDevices.Add(mapDevice);
                    }
                }// end if mapDevice == null
                else
                { // aktualizuj
                    // wylicz uka rozszerzona configuracj urzdzenia
                    if (CanAddDeviceToMap(extDevice))
                    {
                        WatchedDeviceExtendedConfig devExCfg = clientServices.WatchedDeviceExtendedConfigProvider.GetDeviceExtendedConfigFromCache(mapDevice.DeviceID);
                        mapDeviceBL.UpdateByDeviceState(UIDispatcher, mapDevice, extDevice, devExCfg, clientServices.Server.CurrentUser);
                    }
                    else
                    { // ukryto odwołanie - usuń
                        MapDevices.Remove(mapDevice);
                    }
                }// end if mapDevice != null
            }
            else
            { // ukryto odwołanie - usuń
                MapDevices.Remove(mapDevice);
            }
            // Aktualizuj informacje na liscie info
            MapDeviceInfoItem infoItem = DevicesInfo.Where((MapDeviceInfoItem mdii) => { return mdii.DeviceID == extDevice.ID; }).FirstOrDefault();
            // The info item is handled independently of the map result above: it is created,
            // updated or removed only according to CanAddDeviceToList.
            if(infoItem == null)
            { // nie ma na liscie - nowy
                if (CanAddDeviceToList(extDevice))
                { // dodaj
                    // Both permission flags are false when no user is logged in; they and the
                    // factories are passed into the new item, which is also given this view model.
                    User currentUser = clientServices.Server.CurrentUser;
                    bool canViewRegNo = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowAlarmStateOnWeb) : false;
                    bool canChangeStatus = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowRouteAlarmOnWeb) : false;
                    infoItem = new MapDeviceInfoItem(UIDispatcher, deviceBrushFactory, extDevice, canViewRegNo, canChangeStatus, this, rideTypeDetector, pushpinImageFactory, clientServices.Server.CurrentUser);
                    DevicesInfo.Add(infoItem);
                }
            }
            else
            {
                if (CanAddDeviceToList(extDevice))
                { // aktualizuj
                    User currentUser = clientServices.Server.CurrentUser;
                    bool canViewRegNo = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowAlarmStateOnWeb) : false;
                    bool canChangeStatus = currentUser != null ? currentUser.Permisions.Contains(UserPermision.ShowRouteAlarmOnWeb) : false;
                    infoItem.UpdateFromDevice(extDevice, canViewRegNo, canChangeStatus, pushpinImageFactory, clientServices.Server.CurrentUser);
                }
                else
                { // usuń
                    DevicesInfo.Remove(infoItem);
                }
            }// end if infoItem != null
            // usuń z mapy ścieżkę wszystkich pojazdów, które nie spełniają warunków wyświetlania
            if (!CanAddDeviceToMap(extDevice))
            {
                // Traces are removed only when CanAddDeviceToMap fails; a device hidden just
                // because its ride is private keeps its traces.
                switch (MapTracesMode)
                {
                    case MonitoringMapTraceModes.BY_RIDE:
                        {
                            MapDeviceTrack[] tracks = TracesInMap.Where((MapDeviceTrack t) => { return t.DeviceID == extDevice.ID; }).ToArray();
                            foreach (MapDeviceTrack track in tracks)
                                TracesInMap.Remove(track);
                        }
                        break;
                    case MonitoringMapTraceModes.BY_BASE_STATION:
                        baseStationMapTracesManager.DeviceRemoved(extDevice);
                        break;
                }
            }
            // aktualizuj okno szczegolow pojady jesli jest podpiete
            if (DeviceDetailViewModel != null && DeviceDetailViewModel.DeviceId == extDevice.ID)
            {
                // The detail view is refreshed only when it shows this device; without a logged-in
                // user it gets kmH units and no alarm-state permission.
                DeviceDetailViewModel.UpdateByDevice(extDevice,
                    clientServices.Server.CurrentUser!=null ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.kmH,
                    clientServices.Server.CurrentUser != null ? clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.ShowAlarmStateOnWeb) : false);
            }
        }
        /// <summary>
        /// Completion handler for a device position request: clears the busy flag, detaches itself,
        /// and on success registers a timeout tracker for the device and shows a confirmation
        /// message.
        /// </summary>
        private void sendDevicePositionRequestCompleted(object sender, SendDevicePositionRequestCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Any exception thrown while queuing is discarded, and in that case this reply is
                // not processed on the UI thread.
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, SendDevicePositionRequestCompletedEventArgs>(sendDevicePositionRequestCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            // The busy flag is cleared first, whether the call failed, was cancelled or succeeded.
            DevicesInfoBusy = false;
            // The weak-event handler is detached on every completion, so each request needs its
            // handler attached again before the next call.
            clientServices.Server.SendDevicePositionRequestCompleted -= sendDevicePositionRequestCompletedWeakEvent.EventHandler;
            if (e.Error == null)
            { // bez bledu
                if (e.Cancelled == false)
                {
                    WatchedDeviceEvent result = e.Result;
                    if (result != null)
                    {
                        // The reply only carries a DeviceID; the device is looked up again, and a
                        // device that is no longer known is reported as an error.
                        WatchedDevice device = clientServices.GetDevice(result.DeviceID);
                        if (device != null)
                        {
                            // dodaj informacje do listy przeterminowanych po wysłaniu update'a
                            PositionRequestTimeoutedItem positionRequestTimeoutedItem = new PositionRequestTimeoutedItem(
                                UIDispatcher, device.Config.RegNo, result, TimeSpan.FromSeconds(POSITION_REQUEST_TIMEOUT_S), TimeSpan.FromSeconds(POSITION_REQUEST_WAIT_BEFORE_REMOVE_S));
                            // listy przeterminowanych pojazdów
                            lock (syncObj)
                            {
                                // The add is done under syncObj, so it cannot interleave with
                                // other code that holds the same lock while using
                                // PositionRequestTimeouts.
                                PositionRequestTimeouts.Add(positionRequestTimeoutedItem);
                            }
                            // The success message is shown only after the tracker has been queued;
                            // null results, unknown devices and call errors all show the same
                            // error message.
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_SendDevicePositionRequestCompletedOK);
                        }
                        else
                            clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_SendDevicePositionRequestError);
                    }
                    else // serwer nie ma z kim (z jakim pojazdem) nawiązać kontaktu
                        clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_SendDevicePositionRequestError);
                }
                else // anulowano
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_SendDevicePositionRequestCanceled);
            }
            else // z bledem
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_SendDevicePositionRequestError);
        }
    }
}
