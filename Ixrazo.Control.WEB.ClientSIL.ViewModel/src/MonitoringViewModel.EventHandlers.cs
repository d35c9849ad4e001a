/*
 * Handles device, user and server events for the monitoring screen, applying each one to map
 * markers, traces, settings or popups. Every handler that can be called off the UI thread first
 * re-posts itself with the same arguments through UIDispatcher, so its body always runs on the UI
 * thread. The three server completion handlers detach their weak event handler in a finally block,
 * so each one handles only the reply to the request it was attached for. The Rx event handler and
 * the completion handlers that change traces or show users take the shared syncObj lock around
 * that work, and DevicesInfoBusy is set while a settings update is in flight and cleared when its
 * reply arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using Autofac;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using DanielVaughan.Logging;
using System.Windows.Browser;
using Ixrazo.Control.InterfaceSIL;

#pragma warning disable 67

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class MonitoringViewModel : ViewModelBase, IViewModel<IMonitoringView>, IGeneralViewModel,
        IMapDeviceInfoItemChangeProcessor, IReinitializable
    {
        #region Methods

        /// <summary>
        /// Applies a device's new extended config to its map marker and to the open detail panel; a
        /// null config is only logged.
        /// </summary>
        private void deviceExtendedConfigChanged(WatchedDeviceExtendedConfig extDeviceExtendedConfig)
        {
            if (extDeviceExtendedConfig != null)
            {
                if (!UIDispatcher.CheckAccess())
                {
                    // Returning right after BeginInvoke means the body below runs once, on the UI
                    // thread, when the posted call re-enters this method.
                    UIDispatcher.BeginInvoke(new Action<WatchedDeviceExtendedConfig>(deviceExtendedConfigChanged), extDeviceExtendedConfig);
                    return;
                }

                // When the device has no marker in MapDevices, the marker step is skipped but the
                // detail panel check below still runs.
                var mapDevice = MapDevices.Where(md => md.DeviceID == extDeviceExtendedConfig.DeviceID).FirstOrDefault();
                if (mapDevice != null)
                {
                    var dev = clientServices.GetDevice(mapDevice.DeviceID);
                    if (dev != null)
                    {
                        // Visibility rule shared with the Rx event handler: the device stays on
                        // the map if its config allows private rides on the web or the detected
                        // ride type is not Private. For example, ShowPrivateRidesOnWeb false with
                        // a Private ride removes the marker.
                        if (dev.Config.ShowPrivateRidesOnWeb || rideTypeDetector.DetectRideType(dev.Config, dev.State) != RideType.Private)
                        {
                            mapDeviceBL.UpdateByDeviceState(UIDispatcher, mapDevice, dev, extDeviceExtendedConfig, clientServices.Server.CurrentUser);
                        }
                        else 
                        { 
                            // Once removed, the marker is not re-added by this method, because
                            // later calls find no marker in MapDevices.
                            MapDevices.Remove(mapDevice);
                        }
                    }
                    else
                    {
                        log.ErrorFormat("deviceExtendedConfigChanged. Device: {0} doesn`t exists", mapDevice.DeviceID);
                    }
                    
                }

                // The detail panel is updated whether or not a marker was found or removed, as
                // long as it shows the same device.
                if (DeviceDetailViewModel != null && DeviceDetailViewModel.DeviceId == extDeviceExtendedConfig.DeviceID)
                {
                    DeviceDetailViewModel.UpdateByDeviceExtendedConfig(extDeviceExtendedConfig);
                }
            }
            else
            {
                log.Error("deviceExtendedConfigChanged() extDeviceExtendedConfig is null");
            }
        }

        /// <summary>
        /// Processes one received device event: it may answer a pending position request, extend
        /// the device's map trace and raise a route-alarm popup. Any exception in the body is
        /// logged rather than passed to the caller.
        /// </summary>
        private void newWatchedDeviceRxEventReceived(WatchedDevice extWatchedDevice, WatchedDeviceRxEvent extRxEvent)
        {
            try
            {
                if (!UIDispatcher.CheckAccess())
                {
                    try
                    {
                        // If posting to the UI thread throws, the error is swallowed and this
                        // event is dropped.
                        UIDispatcher.BeginInvoke(new Action<WatchedDevice, WatchedDeviceRxEvent>(newWatchedDeviceRxEventReceived), extWatchedDevice, extRxEvent);
                    }
                    catch 
                    {
                    }
                    return;
                }

                if (extWatchedDevice != null && extRxEvent != null)
                {
                    lock (syncObj)
                    {
                        // Pending position requests get the event first. When one accepts it, that
                        // device is selected in the list and the method returns, skipping both the
                        // trace update and the route-alarm check.
                        foreach (var positionRequestTimeout in PositionRequestTimeouts)
                        {
                            if (positionRequestTimeout.NewRxEvent(extRxEvent))
                            {
                                var mapTrack = DevicesInfo.Where(i => i.DeviceID == extRxEvent.DeviceID).FirstOrDefault();
                                if (mapTrack != null)
                                {
                                    SelectedDeviceInfo = mapTrack;
                                }
                                return;
                            }
                        }

                        // Only the two listed modes touch traces; any other mode leaves them
                        // unchanged and goes on to the route-alarm check.
                        switch (MapTracesMode)
                        {
                            case MonitoringMapTraceModes.BY_RIDE:
                                if (extWatchedDevice.Config.ShowPrivateRidesOnWeb || rideTypeDetector.DetectRideType(extWatchedDevice.Config, extWatchedDevice.State) != RideType.Private)
                                {
                                    var devID = extRxEvent.DeviceID;
                                    var mapTrack = DevicesInfo.Where(i => i.DeviceID == devID).FirstOrDefault();
                                    // Points are added only for devices whose list entry has
                                    // ShowTraceInMap set.
                                    if (mapTrack != null && mapTrack.ShowTraceInMap)
                                    {
                                        MapDeviceTrack info = TracesInMap.Where(t => t.DeviceID == devID).FirstOrDefault();
                                        // True means the trace is already in TracesInMap; false
                                        // means it was just created and must be added at the end.
                                        var things_to_do__for_showing = true;
                                        if (info == null)
                                        {
                                            info = mapDeviceTrackFactory.Create(UIDispatcher, devID, mapTrack.RegNo);
                                            things_to_do__for_showing = false;
                                        }

                                        if (info.DeviceTrackItems.Count > 0)
                                        {
                                            var prevIgnition = info.DeviceTrackItems[info.DeviceTrackItems.Count - 1].IgnitionOn;
                                            // A new trace starts only when the last point had
                                            // ignition known to be off and the new state has
                                            // ignition on; a last point with unknown ignition
                                            // never splits the trace. For example, last IgnitionOn
                                            // false and new IsIgnitionOn true drops the old trace
                                            // and starts an empty one.
                                            if (!prevIgnition.GetValueOrDefault() && prevIgnition.HasValue && extRxEvent.State.IsIgnitionOn)
                                            {
                                                TracesInMap.Remove(info);

                                                info = mapDeviceTrackFactory.Create(UIDispatcher, devID, mapTrack.RegNo);
                                                things_to_do__for_showing = false;
                                            }
                                        }

                                        // At most one oldest point is removed per event. When the
                                        // count equals MAX_DEVICE_TRACK_POINTS, removing index 0
                                        // and adding the new point keeps it at that limit.
                                        if (info.DeviceTrackItems.Count >= MAX_DEVICE_TRACK_POINTS)
                                            info.DeviceTrackItems.RemoveAt(0);

                                        // A single event has no predecessor here, so the factory
                                        // gets a null last item and null previous state, unlike
                                        // the batch load below.
                                        MapDeviceTrackItem lastTrackItem = null;

                                        IWatchedDeviceState prevState = null;

                                        bool viewDebugInfo = false;

                                        var cu = clientServices.Server.CurrentUser;
                                        // Debug details go into the point only for a logged-in
                                        // user with ViewDebugInfo; with no current user they are
                                        // left out.
                                        if (cu != null)
                                            viewDebugInfo = cu.Permisions.Contains(UserPermision.ViewDebugInfo);

                                        TrackItemEvent trackEvent;
                                        var item = mapDeviceTrackItemFactory.Create(extRxEvent.State, extWatchedDevice.Config, ref lastTrackItem,
                                                                                    viewDebugInfo, prevState, out trackEvent);

                                        // The factory may return null, in which case no point is
                                        // added, but a newly created trace is still added to
                                        // TracesInMap even if it is empty.
                                        if (item != null)
                                        {
                                            info.DeviceTrackItems.Add(item);
                                        }

                                        if (!things_to_do__for_showing)
                                        {
                                            TracesInMap.Add(info);
                                        }
                                    }
                                }
                                break;
                            case MonitoringMapTraceModes.BY_BASE_STATION:
                                if (extWatchedDevice.Config.ShowPrivateRidesOnWeb || rideTypeDetector.DetectRideType(extWatchedDevice.Config, extWatchedDevice.State) != RideType.Private)
                                {
                                    // In base-station mode the same visibility rule applies and
                                    // the event is handed to the base-station trace manager.
                                    baseStationMapTracesManager.NewWatchedDeviceRxEventReceived(extRxEvent);
                                }
                                break;
                        }

                        // The route-alarm popup is checked after trace handling in every mode. It
                        // needs a current user with both permissions and ShowRouteAlarmOnWeb set.
                        if (extRxEvent.Type == EventType.SysRouteAlarmFinished)
                        {
                            var cu = clientServices.Server.CurrentUser;

                            if (cu != null && cu.Permisions.Contains(UserPermision.OutOfRoute_Edit)
                                           && cu.Permisions.Contains(UserPermision.ViewMonitoringReceivedMessages) 
                                           && cu.GUISettings.ShowRouteAlarmOnWeb)
                            {
                                clientGuiServices.MessageBoxPopUpInfo(string.Format(Resources.Catalog.Msg_VehicleOutOfRoute,
                                    extWatchedDevice.Config.RegNo));
                            }
                            
                        }                                                
                    }
                }
                else
                {
                    log.Warn("newWatchedDeviceRxEventReceived one, or bot of params is null");
                }
            }
            catch(Exception exc)
            {
                log.Error("newWatchedDeviceRxEventReceived EXCEPTION", exc);
            }
        }

        /// <summary>
        /// Rebuilds GUISettings from the new user's settings, or empty settings when the user is
        /// null, then notifies the two properties that depend on them.
        /// </summary>
        private void currentUserChanged(WebUser extWebUser)
        {
            if (extWebUser != null)
            {
                GUISettings = guiSettingsInfoServices.Create(uiDispatcher, extWebUser.GUISettings);
            }
            else
            {
                GUISettings = guiSettingsInfoServices.CreateEmpty(uiDispatcher);
                log.Error("extWebUser is null");
            }

            CallPropertyChanged("DevicesListOpacity");
            CallPropertyChanged("ChangeDeviceSettingsEnabled");
        }

        /// <summary>
        /// Called when the list-columns dialog closes. On OK it copies the dialog's settings into
        /// GUISettings and passes them, together with the current user's settings object, to
        /// UpdateGUISettings; that user object is what gets sent to the server.
        /// </summary>
        private void editMonitoringMapDevicesListColumnsSettingsFinished(IEditMonitoringMapDevicesListColumnsSettingsViewModel extVM,
            MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    // Stays set until updateWEBUserGUISettingsCompleted clears it, whatever the
                    // reply.
                    DevicesInfoBusy = true;

                    var oldGUISetting = clientServices.Server.CurrentUser.GUISettings;

                    guiSettingsInfoServices.Copy(extVM.GuiSettings, GUISettings);

                    guiSettingsInfoServices.UpdateGUISettings(GUISettings, oldGUISetting);

                    // The completion handler is attached before the async call so the reply cannot
                    // arrive unobserved; that handler detaches itself.
                    clientServices.Server.UpdateWEBUserGUISettingsCompleted += updateWEBUserGUISettingsCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.UpdateWEBUserGUISettingsAsync(oldGUISetting);
                }
                else
                {
                    log.Debug("EditDeviceMileageFinished() - edit device mileage canceled canceled");
                }

                
            }
            finally
            {
                // Runs for OK and cancel alike, so the dialog's view model is always detached and
                // disposed here and must not be used afterwards.
                extVM.OnViewClosed -= editMonitoringMapDevicesListColumnsSettingsFinishedWeakEvent.Event;
                extVM.Dispose();
            }
            
        }

        /// <summary>
        /// Handles the server reply to a settings update. Success shows nothing, cancellation shows
        /// an info popup, and an error shows the fault message for a FaultException or a generic
        /// communication error for anything else.
        /// </summary>
        private void updateWEBUserGUISettingsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(updateWEBUserGUISettingsCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            try
            {
                DevicesInfoBusy = false;

                if (e.Error == null)
                {
                    if (e.Cancelled)
                    {
                        log.Debug("updateWEBUserGUISettingsCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_UpdateWEBUserGUISettingsCanceled);
                    }
                }
                else
                {
                    log.Error("updateWEBUserGUISettingsCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_UpdateWEBUserGUISettingsError,
                                                                         e.Error is FaultException
                                                                             ? e.Error.Message
                                                                             : Resources.Catalog.Exception_CommunicationError));
                }
            }
            finally
            {
                // Detaching here keeps the handler attached for a single reply.
                clientServices.Server.UpdateWEBUserGUISettingsCompleted -= updateWEBUserGUISettingsCompletedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Builds or extends a device's map trace from the batch of states of its ride in progress.
        /// The device is taken from the first state, and an empty batch changes nothing.
        /// </summary>
        private void getDeviceStatesOfInProgressRideCompleted(object sender, GetDeviceStatesOfInProgressRideCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, GetDeviceStatesOfInProgressRideCompletedEventArgs>(getDeviceStatesOfInProgressRideCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            try
            {
                DevicesInfoBusy = false;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        lock (syncObj)
                        {
                            var states = e.Result;

                            if (states.Length > 0)
                            {
                                var devID = states[0].DeviceID;

                                var dev = clientServices.GetDevice(devID);
                                if (dev != null)
                                {
                                    var info = TracesInMap.Where(t => t.DeviceID == devID).FirstOrDefault();

                                    // True means a trace for the device already exists and the
                                    // loaded points must be merged into it; false means a new
                                    // trace is created and added at the end.
                                    var things_to_do__for_replacing = true;
                                    if (info == null)
                                    {
                                        things_to_do__for_replacing = false;
                                        info = mapDeviceTrackFactory.Create(UIDispatcher, devID,
                                                                            string.Format(
                                                                                Resources.Catalog.
                                                                                    MonitoringTrackDescription,
                                                                                dev.Config.RegNo));
                                    }

                                    var items = new List<MapDeviceTrackItem>();

                                    MapDeviceTrackItem lastTrackItem = null;

                                    IWatchedDeviceState prevState = null;

                                    bool viewDebugInfo = false;

                                    var cu = clientServices.Server.CurrentUser;
                                    if (cu != null)
                                        viewDebugInfo = cu.Permisions.Contains(UserPermision.ViewDebugInfo);

                                    // prevState is advanced after each call, so every point is
                                    // built with the state just before it, and lastTrackItem is
                                    // carried through the factory by ref.
                                    foreach (var state in states)
                                    {
                                        TrackItemEvent trackEvent;
                                        var item = mapDeviceTrackItemFactory.Create(state, dev.Config, ref lastTrackItem, viewDebugInfo,
                                                                                    prevState, out trackEvent);
                                        prevState = state;

                                        if (item != null)
                                        {
                                            items.Add(item);
                                        }
                                    }

                                    // The merged list is sorted by GPSTime before the collection
                                    // is refilled. For example, existing points with GPSTime 5 and
                                    // 6 and loaded points 1 to 4 end up ordered 1 to 6. No point
                                    // limit is applied on this path.
                                    if (things_to_do__for_replacing)
                                    {
                                        items.AddRange(info.DeviceTrackItems);
                                        items = items.OrderBy(x => x.GPSTime).ToList();
                                        info.DeviceTrackItems.Clear();
                                    }

                                    // The same DeviceTrackItems collection is cleared and refilled
                                    // item by item rather than replaced.
                                    foreach(var item in items)
                                        info.DeviceTrackItems.Add(item);

                                    if (!things_to_do__for_replacing)
                                    {
                                        TracesInMap.Add(info);
                                    }
                                }
                                else
                                {
                                    log.ErrorFormat("Device: {0} doesn't exists", devID);
                                    clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_DeviceForShowTraceInMapDoesntExist);
                                }

                            }

                        }
                    }
                    else
                    {
                        log.Debug("getDeviceStatesOfInProgressRideCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_PrepareDeviceTrackDataCanceled);
                    }
                }
                else
                {
                    log.Error("getDeviceStatesOfInProgressRideCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_PrepareDeviceTrackDataError);
                }
            }
            finally
            {
                clientServices.Server.GetDeviceStatesOfInProgressRideCompleted -= getDeviceStatesOfInProgressRideCompletedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Shows the subordinate users who can see a device, using the device ID passed as the
        /// request's UserState. A null or non-Guid UserState shows nothing and raises no message.
        /// </summary>
        private void getSubordinateUsersForDeviceCompleted(object extSender, GetSubordinateUsersCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, GetSubordinateUsersCompletedEventArgs>(getSubordinateUsersForDeviceCompleted), extSender, e);
                }
                catch
                {
                }
                return;
            }

            try
            {
                // The busy indicator is cleared before the result is checked, so it resets on
                // success, cancellation and error alike.
                IsBusy = false;
                BusyMessage = string.Empty;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        lock (syncObj)
                        {
                            if (e.UserState != null)
                            {
                                if (e.UserState is Guid)
                                {
                                    var devID = (Guid) e.UserState;

                                    var dev = clientServices.GetDevice(devID);
                                    if (dev != null)
                                    {
                                        // The popup view model comes from clientGuiServices and is
                                        // reused, so its caption and user list are overwritten on
                                        // each call.
                                        var vm = clientGuiServices.ShowSubordinateUsersForDeviceViewModel;
                                        vm.ViewCaption = string.Format(Resources.Catalog.Caption_ShowSubordinateUsersForDevice,
                                                                       dev.Config.RegNo);

                                        vm.Users.Clear();

                                        foreach (var user in e.Result)
                                        {
                                            // A user is listed when they have all devices enabled
                                            // or the device's ID is in their device list.
                                            if (user.AllDevicesEnabled || user.DeviceIDs.Contains(devID))
                                            {
                                                vm.Users.Add(user);
                                            }
                                        }

                                        vm.View.Show();
                                    }
                                    else
                                    {
                                        log.ErrorFormat("getSubordinateUsersForDeviceCompleted() cant' get device: {0}",
                                            devID);
                                        clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ReadUsersInformationError);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        log.Debug("getSubordinateUsersForDeviceCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ReadUsersInformationCanceled);
                    }
                }
                else
                {
                    log.Error("getSubordinateUsersForDeviceCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ReadUsersInformationError);
                }
            }
            finally
            {
                // Detaching here means the handler reacts to one GetSubordinateUsers reply per
                // subscription.
                clientServices.Server.GetSubordinateUsersCompleted -=
                    getSubordinateUsersForDeviceCompletedWeakEventHandler.EventHandler;
            }
        }

        #endregion
    }
}
