/*
 * Runs the monitoring screen's commands, each paired with a Can… predicate, and keeps the map
 * hover popup in step with the highlighted device. Every command re-checks its own predicate
 * first, so calling it directly still applies the same guard as a bound button. Most device
 * commands take the target from the parameter when it is an IMapDevice and otherwise fall back to
 * SelectedDeviceInfo. Server work is asynchronous: the completion handler is attached through a
 * weak-event wrapper, a busy flag is raised, and only then is the Async call made. Popup view
 * models are created lazily per device type and cached in fields for reuse, and state touched from
 * other threads is guarded by locks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SilverlightMap;

using Autofac;
using Microsoft.Maps.MapControl;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
  {
  public partial class MonitoringViewModel : ViewModelBase, IViewModel<IMonitoringView>, IGeneralViewModel, IMapDeviceInfoItemChangeProcessor, IReinitializable
    {
    /// <summary>
    /// Places and fills the hover infobox for the highlighted device. A null argument, or a device
    /// that clientServices does not know, clears DeviceDetailViewModel and so hides the popup.
    /// </summary>
    void ProcessHighlightedDeviceChanged(HighlightedDeviceInfo extHighlightedDevice)
      {
      if (extHighlightedDevice != null)
        {
        // The latitude, longitude and height fields are each passed through
        // Conversion.MsToStDecimal before building the Location the infobox is anchored to.
        HighlightedDeviceInfoBoxPosition = new Location(Conversion.MsToStDecimal(extHighlightedDevice.MousePositionInMapView.LatitudeMS), Conversion.MsToStDecimal(extHighlightedDevice.MousePositionInMapView.LongitudeMS), Conversion.MsToStDecimal(extHighlightedDevice.MousePositionInMapView.HeightM));
        // The origin depends on where the mouse sits in the map's pixel area. The 3.0 and 2.0
        // factors are passed again to GetInfoboxOffset below, so both calls see the same layout.
        HighlightedDeviceInfoBoxPositionOrigin = MapUtils.GetInfoboxPositionOrigin(extHighlightedDevice.MousePositionInMapViewPx, extHighlightedDevice.MapWidthPx, extHighlightedDevice.MapHeightPx, 3.0, 2.0);
        
        WatchedDevice device = clientServices.GetDevice(extHighlightedDevice.Device.DeviceID);
        // The extended config is read from the cache only and is handed unchanged to
        // UpdateByDeviceExtendedConfig further down.
        WatchedDeviceExtendedConfig devConfigExt = clientServices.WatchedDeviceExtendedConfigProvider.GetDeviceExtendedConfigFromCache(extHighlightedDevice.Device.DeviceID);

        if (device != null)
          {
          #region Device offset adjustment
          // Zero is kept for every device type not listed in the switch, so only Universal and
          // LogPlayer popups get a vertical shift.
          int hoverDistanceChangeY = 0;
          switch (device.DeviceType)
            {
            #region Case Universal or LogPlayer
            case WatchedDeviceType.Universal:
            case WatchedDeviceType.LogPlayer:
              hoverDistanceChangeY = -100;
              // If the map lacks 100 px of room above or below the mouse, the shift is 0.
              // Otherwise it depends on the origin: with map height 600 and mouse Y 200, a top
              // origin gives -200 and a bottom origin gives -(600-200) = -400. Any other origin
              // keeps -100.
              if ((extHighlightedDevice.MousePositionInMapViewPx.Y + 100 > extHighlightedDevice.MapHeightPx) || (extHighlightedDevice.MousePositionInMapViewPx.Y - 100 < 0))
                {
                //Don't move popup. Top or Bottom does not fit to map
                hoverDistanceChangeY = 0;
                }
              else
                {
                if ((HighlightedDeviceInfoBoxPositionOrigin == PositionOrigin.TopLeft) || (HighlightedDeviceInfoBoxPositionOrigin == PositionOrigin.TopRight))
                  hoverDistanceChangeY = -1 * (int)extHighlightedDevice.MousePositionInMapViewPx.Y;
                else if ((HighlightedDeviceInfoBoxPositionOrigin == PositionOrigin.BottomLeft) || (HighlightedDeviceInfoBoxPositionOrigin == PositionOrigin.BottomRight))
                  hoverDistanceChangeY = -1 * (int)(extHighlightedDevice.MapHeightPx - extHighlightedDevice.MousePositionInMapViewPx.Y);
                }
              break;
            #endregion
            }
          #endregion

          // The vertical shift worked out above is passed here together with the fixed 25 px
          // distance.
          HighlightedDeviceInfoBoxPositionOffset = MapUtils.GetInfoboxOffset(extHighlightedDevice.MousePositionInMapViewPx, extHighlightedDevice.MapWidthPx, extHighlightedDevice.MapHeightPx, 25, hoverDistanceChangeY, 3.0, 2.0);

          // Set when no popup model exists yet or the current one serves a different device type,
          // so a model of the right type has to be selected.
          bool getDeviceDetailViewModel = false;

          //Ensure proper popup content for device type
          if (DeviceDetailViewModel != null)
            {
            // With a matching type, the existing model is refreshed in place. With no logged-in
            // user, units fall back to SI and the tooltip permission to false.
            if (DeviceDetailViewModel.DeviceType == device.DeviceType)
              {
              DeviceDetailViewModel.UpdateByDevice(device, (clientServices.Server.CurrentUser != null) ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.SI,
                (clientServices.Server.CurrentUser != null)?clientServices.Server.CurrentUser.Permisions.Contains(UserPermisionUtil.AccessToolTipsWithDevPerm):false);
              DeviceDetailViewModel.UpdateByDeviceExtendedConfig(devConfigExt);
              }
            else
              getDeviceDetailViewModel = true;
            }
          else
            getDeviceDetailViewModel = true;

          if (getDeviceDetailViewModel)
            {
            // Each supported type has its own field, created on first use and then reused on later
            // hovers. Universal and LogPlayer share one model, and any other type gets no popup.
            switch (device.DeviceType)
              {
              case WatchedDeviceType.SXMxx:
            if (sxmDeviceDetailViewModel == null)
              sxmDeviceDetailViewModel = clientGuiServices.MapDeviceDetailViewModel<IDeviceDetailInMapViewSXM>();
            sxmDeviceDetailViewModel.UpdateByDevice(device, (clientServices.Server.CurrentUser != null) ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.SI, 
              (clientServices.Server.CurrentUser != null)?clientServices.Server.CurrentUser.Permisions.Contains(UserPermisionUtil.AccessToolTipsWithDevPerm):false);
            sxmDeviceDetailViewModel.UpdateByDeviceExtendedConfig(devConfigExt);
            DeviceDetailViewModel = sxmDeviceDetailViewModel;
              break;
              case WatchedDeviceType.LevelGC_072:
            if (levelDeviceDetailViewModel == null)
              levelDeviceDetailViewModel = clientGuiServices.MapDeviceDetailViewModel<IDeviceDetailInMapViewLevel>();
            levelDeviceDetailViewModel.UpdateByDevice(device, (clientServices.Server.CurrentUser != null) ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.SI,
              (clientServices.Server.CurrentUser != null)?clientServices.Server.CurrentUser.Permisions.Contains(UserPermisionUtil.AccessToolTipsWithDevPerm):false);
            levelDeviceDetailViewModel.UpdateByDeviceExtendedConfig(devConfigExt);
            DeviceDetailViewModel = levelDeviceDetailViewModel;
              break;
              case WatchedDeviceType.Cytedor:
            if (cytedorDeviceDetailViewModel == null)
              cytedorDeviceDetailViewModel = clientGuiServices.MapDeviceDetailViewModel<IDeviceDetailInMapViewCytedor>();
            cytedorDeviceDetailViewModel.UpdateByDevice(device, (clientServices.Server.CurrentUser != null) ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.SI, 
              (clientServices.Server.CurrentUser != null)?clientServices.Server.CurrentUser.Permisions.Contains(UserPermisionUtil.AccessToolTipsWithDevPerm):false);
            cytedorDeviceDetailViewModel.UpdateByDeviceExtendedConfig(devConfigExt);
            DeviceDetailViewModel = cytedorDeviceDetailViewModel;
              break;
              case WatchedDeviceType.KKMicro:
            if (kkmDeviceDetailViewModel == null)
              kkmDeviceDetailViewModel = clientGuiServices.MapDeviceDetailViewModel<IDeviceDetailInMapViewKKM>();
            kkmDeviceDetailViewModel.UpdateByDevice(device, (clientServices.Server.CurrentUser != null) ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.SI,
              (clientServices.Server.CurrentUser != null)?clientServices.Server.CurrentUser.Permisions.Contains(UserPermisionUtil.AccessToolTipsWithDevPerm):false);
            kkmDeviceDetailViewModel.UpdateByDeviceExtendedConfig(devConfigExt);
            DeviceDetailViewModel = kkmDeviceDetailViewModel;
              break;
              case WatchedDeviceType.Universal:
              case WatchedDeviceType.LogPlayer:
            if (universalDeviceDetailViewModel == null)
              universalDeviceDetailViewModel = clientGuiServices.MapDeviceDetailViewModel<IDeviceDetailInMapViewUniversal>();
            universalDeviceDetailViewModel.UpdateByDevice(device, (clientServices.Server.CurrentUser != null) ? clientServices.Server.CurrentUser.GUISettings.Units : SupportedUnits.SI, 
              (clientServices.Server.CurrentUser != null)?clientServices.Server.CurrentUser.Permisions.Contains(UserPermisionUtil.AccessToolTipsWithDevPerm):false);
            universalDeviceDetailViewModel.UpdateByDeviceExtendedConfig(devConfigExt);
            DeviceDetailViewModel = universalDeviceDetailViewModel;
              break;
              default:
            DeviceDetailViewModel = null;
            break;
              }
            }
          }
        else
          {
          DeviceDetailViewModel = null;
          }
        }
      else
        {
        DeviceDetailViewModel = null;
        }
      }

    /// <summary>
    /// Clearing the model is what hides the popup, just like an unknown device in
    /// ProcessHighlightedDeviceChanged.
    /// </summary>
    void OnDeviceDetailViewCloseRequested()
      {
      DeviceDetailViewModel = null;
      }

    /// <summary>
    /// Toggles centering. If a device is centered, it is released. Otherwise the map device
    /// matching SelectedDeviceInfo becomes centered, unless that device has a filtered private ride
    /// in progress.
    /// </summary>
    void SwitchCenterDevice(object extParam)
      {
      if (CanSwitchCenterDevice(null))
        {
        if (CenteredDevice == null)
          {
          if (SelectedDeviceInfo != null)
            {
            //Try to switch centred device to selected SearchableMapDevice item
            SearchableMapDevice selectedMapDevice = MapDevices.Where(md => md.DeviceID == SelectedDeviceInfo.DeviceID).FirstOrDefault();

            //if device is ride in progress and has enabled the filterring of private rides, SearchableMapDevice item is not visible (see converter ProcessUpdationOnPublicData)
            if (SelectedDeviceInfo.FilteredPrivateRideInProgress)
              {
              // For a filtered private ride, the matching item is taken out of MapDevices rather
              // than centered, so CenteredDevice stays null.
              if (selectedMapDevice != null)
                MapDevices.Remove(selectedMapDevice);
              }
            else
              {
              if (selectedMapDevice != null)
                CenteredDevice = selectedMapDevice; //this will refresh another binding collections in View (DevicesInSearchResult, PermFilteredMapDevicesList)
              }
            }
          }
        else
          {
          CenteredDevice = null;  //this will refresh another binding collections in View (DevicesInSearchResult, PermFilteredMapDevicesList)
          }
        }
      }

    /// <summary>
    /// Enabled when something is already centered, so it can be released, or when a device is
    /// selected, so it can be centered.
    /// </summary>
    bool CanSwitchCenterDevice(object extParam)
      {
      if (CenteredDevice != null)
        return true;

      return SelectedDeviceInfo != null;
      }

    /// <summary>
    /// Only asks the user, with No as the default answer. The request itself is sent from
    /// SendDevicePositionRequestQuestionFinished when the answer is Yes.
    /// </summary>
    void SendDevicePositionRequest(object extParam)
      {
      if (CanSendDevicePositionRequest(null))
        {
        if (SelectedDeviceInfo != null)
          clientGuiServices.MessageBoxPopUpQuestion(string.Format(Catalog.Msg_SendDevicePositionRequestQuestion, SelectedDeviceInfo.RegNo), MessageBoxResult.No, SendDevicePositionRequestQuestionFinished);
        }
      }

    /// <summary>
    /// The result is cached in canSendDevicePositionRequest and worked out again only when the
    /// SelectedDeviceInfo reference differs from the one last checked. Repeated queries for the
    /// same selection return the stored value.
    /// </summary>
    bool CanSendDevicePositionRequest(object extParam)
      {
      if ((SelectedDeviceInfo != null) && UserCanSendDevicePositionRequest)
        {
        if (SelectedDeviceInfo != canSendDevicePositionRequest_Last_SelectedDeviceInfo)
          {
          canSendDevicePositionRequest_Last_SelectedDeviceInfo = SelectedDeviceInfo;

          WatchedDevice device = clientServices.GetDevice(SelectedDeviceInfo.DeviceID);
          if (device != null)
            {
            switch (device.DeviceType)
              {
              // Only SXMxx devices qualify. The PositionRequest permission is checked only when
              // DevicePermissionsValid is true, so a device whose permissions are not valid is
              // allowed.
              case WatchedDeviceType.SXMxx:
                //Ensure if require permission of device PositionRequest
                if (device.Config.DevicePermissionsValid && (!device.Config.DevicePermissions.Contains(DevicePermisionUtil.PositionRequest)))
                  {
                  canSendDevicePositionRequest = false;
                  }
                else
                  {
                  canSendDevicePositionRequest = true;
                  }
                break;

              default:
                canSendDevicePositionRequest = false;
                break;
              }
            }
          else
            {
            canSendDevicePositionRequest = false;
            }
          }

        // Returns the cached value. With no selection, or when UserCanSendDevicePositionRequest is
        // false, the method returns false without touching the cache.
        return canSendDevicePositionRequest;
        }
      else
        return false;
      }

    /// <summary>
    /// Opens the device's position in Google Maps in a new browser window ("_blank"). The
    /// coordinates are formatted with the en-US culture so the decimal separator is always a dot
    /// (49.5, not 49,5), since the comma already separates latitude from longitude.
    /// </summary>
    void ShowDevicePositionInGoogleMap(object extParam)
      {
      if (CanShowDevicePositionInGoogleMap(extParam))
        {
        IMapDevice device = extParam as IMapDevice;
        if (device != null)
          {
          IExternalWebBrowser externalWebBrowser = clientServices.ExternalWebBrowser;
          externalWebBrowser.OpenURI(new Uri("http://maps.google.com/maps?q=" + Conversion.MsToStDecimal(device.Position.LatitudeMS).ToString(new CultureInfo("en-US")) + "," + Conversion.MsToStDecimal(device.Position.LongitudeMS).ToString(new CultureInfo("en-US")),  UriKind.Absolute), "_blank");
          }
        else
          {
          clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_DeviceForOpenPositionInGoogleMapNotSelected);
          }
        }
      }

    /// <summary>
    /// Requires an IMapDevice that clientServices knows. It returns true when the device shows
    /// private rides on the web or the detected ride type is anything other than Alone.
    /// </summary>
    bool CanShowDevicePositionInGoogleMap(object extParam)
      {
      IMapDevice device = extParam as IMapDevice;
      if (device != null)
        {
        WatchedDevice ixrazoDevice = clientServices.GetDevice(device.DeviceID);
        if (ixrazoDevice != null)
          {
          //Ensure if anomaly occured or ride or connection interrupted
          if ((ixrazoDevice.Config.ShowPrivateRidesOnWeb) || (rideTypeDetector.DetectRideType(ixrazoDevice.Config, ixrazoDevice.State) != RideType.Alone))
            {
            return true;
            }
          else
            {
            return false;
            }
          }
        else
          {
          return false;
          }
        }
      
      return false;
      }

    /// <summary>
    /// Uses the device from the parameter or, failing that, the selected one. It raises the busy
    /// indicator with a reading-users message, then starts the server query.
    /// </summary>
    void ShowFirstLevelUsersForDevice(object extParam)
      {
      if (CanShowFirstLevelUsersForDevice(extParam))
        {
        IMapDevice device = extParam as IMapDevice;

        Guid deviceId;
        if (device != null)
          deviceId = device.DeviceID;
        else
          deviceId = SelectedDeviceInfo.DeviceID;

        IsBusy = true;
        BusyMessage = Catalog.BusyIndicator_Monitoring_ReadingUsers;

        // The handler is attached before the async call is started, so a fast completion cannot
        // arrive with nothing subscribed.
        clientServices.Server.GetSubordinateUsersCompleted += getSubordinateUsersForDeviceCompletedWeakEventHandler.EventHandler;
        clientServices.Server.GetSubordinateUsersAsync(deviceId);
        }
      }

    /// <summary>
    /// The ShowUsers permission is checked first. Without a logged-in user, or without that
    /// permission, the command is disabled whatever the parameter is.
    /// </summary>
    bool CanShowFirstLevelUsersForDevice(object extParam)
      {
      //Ensure user permission
      User currentUser = clientServices.Server.CurrentUser;
      if ((currentUser == null) || (!currentUser.Permisions.Contains(UserPermisionUtil.ShowUsers)))
          {
          return false;
          }

      //Is map device defined?
      IMapDevice device = extParam as IMapDevice;
      if (device != null)
        {
        return true;
        }

      return (SelectedDeviceInfo != null);
      }

    /// <summary>
    /// The dialog gets a copy, built with CreateEmpty and filled by Copy, rather than the live
    /// GUISettings object. Its result is handled by the OnViewClosed subscriber.
    /// </summary>
    void EditMapDevicesListColumnsSettings(object extParam)
      {
      if (CanEditMapDevicesListColumnsSettings(extParam))
        {
        IEditMonitoringMapDevicesListColumnsSettingsViewModel editMonitoringMapDevicesListColumnsSettingsViewModel = clientGuiServices.EditMonitoringMapDevicesListColumnsSettingsViewModel;
        editMonitoringMapDevicesListColumnsSettingsViewModel.OnViewClosed += editMonitoringMapDevicesListColumnsSettingsFinishedWeakEvent.Event;

        //pass actual copy setting for editation to the editation dialog
        IMonitoringViewGUISettingsInfo setttingForEditation = guiSettingsInfoServices.CreateEmpty(uiDispatcher);
        guiSettingsInfoServices.Copy(GUISettings, setttingForEditation);
        editMonitoringMapDevicesListColumnsSettingsViewModel.GuiSettings = setttingForEditation;

        editMonitoringMapDevicesListColumnsSettingsViewModel.View.Show();
        }
      }

    bool CanEditMapDevicesListColumnsSettings(object extParam)
      {
      return true;
      }

    /// <summary>
    /// Sends the request only on Yes. It uses SelectedDeviceInfo as it stands when the user
    /// answers, and raises DevicesInfoBusy before starting the call.
    /// </summary>
    void SendDevicePositionRequestQuestionFinished(MessageBoxResult extResult)
      {
      if (extResult == MessageBoxResult.Yes)
        {
        //Send device position request
        clientServices.Server.SendDevicePositionRequestCompleted += sendDevicePositionRequestCompletedWeakEvent.EventHandler;

        DevicesInfoBusy = true;
        clientServices.Server.SendDevicePositionRequestAsync(SelectedDeviceInfo.DeviceID);
        }
      }

    /// <summary>
    /// Advances each pending position-request timeout and collects the items whose UpdateProgress
    /// returns false.
    /// </summary>
    void ProcessPositionReqestTimeouts()
      {
      lock (syncObj)
        {
        // The items are collected first because the list must not be changed while it is being
        // indexed. Their removal happens later on the UI thread.
        List<PositionRequestTimeoutedItem> itemsForRemove = new List<PositionRequestTimeoutedItem>();
        for (int i = 0; i < PositionRequestTimeouts.Count; i++)
          {
          if (!PositionRequestTimeouts[i].UpdateProgress())
            itemsForRemove.Add(PositionRequestTimeouts[i]);
          }

        if (itemsForRemove.Count > 0) // nothing to remove: post nothing (a post each second kept the UI loop from ever being idle)
        UIDispatcher.BeginInvoke(() =>
          {
          // The lock is taken again because the lambda runs later on the dispatcher thread, after
          // the outer lock has been released.
          lock (syncObj)
            {
            foreach (PositionRequestTimeoutedItem item in itemsForRemove)
              {
              // List.Remove drops only the first occurrence, so the loop repeats until no copy of
              // the item is left.
              while (PositionRequestTimeouts.Remove(item))
                {
                }
              }
            }
          });
        }
      }

    /// <summary>
    /// True only for a device that is in use, is not a VirtualRide, and either has invalid device
    /// permissions or has the Visible permission. Null returns false.
    /// </summary>
    bool CanAddDeviceToList(WatchedDevice extDevice)
      {
      if (extDevice != null)
        {
        if (extDevice.Config.UseState == DeviceUseState.InUse)
          {
          //Ensure only required devices
          if (extDevice.DeviceType != WatchedDeviceType.VirtualRide)
            {
            //Ensure if require permission of device Visible
            if (!extDevice.Config.DevicePermissionsValid || (extDevice.Config.DevicePermissionsValid && extDevice.Config.DevicePermissions.Contains(DevicePermisionUtil.Visible)))
              {
              return true;
              }
            else
              {
              return false;
              }
            }
          else
            {
            return false;
            }
          }
        else
          {
          return false;
          }
        }
      else
        {
        return false;
        }
      }

    /// <summary>
    /// Applies the same checks as CanAddDeviceToList and adds one more: a user with
    /// HideAllExceptDevicesInMap sees only devices whose ID is listed in DeviceInMapIDs.
    /// </summary>
    bool CanAddDeviceToMap(WatchedDevice extDevice)
      {
      if (extDevice != null)
        {
        if (extDevice.Config.UseState == DeviceUseState.InUse)
          {
          //Ensure only required devices
          if (extDevice.DeviceType != WatchedDeviceType.VirtualRide)
            {

            #region Ensure if require permission of device Visible
            if (!extDevice.Config.DevicePermissionsValid || (extDevice.Config.DevicePermissionsValid && extDevice.Config.DevicePermissions.Contains(DevicePermisionUtil.Visible)))
              {
              //Ensure show only selected devices in map
              WebUser currentUser = clientServices.Server.CurrentUser;
              // With no logged-in user this condition is false, so the device is shown.
              if ((currentUser != null) && (currentUser.Permisions.Contains(UserPermisionUtil.HideAllExceptDevicesInMap)) && (!currentUser.GUISettings.DeviceInMapIDs.Contains(extDevice.ID)))
                {
                return false;
                }
              else
                {
                return true;
                }
              }
            else
              {
              return false;
              }
            #endregion
            }
          else
            {
            return false;
            }
          }
        else
          {
          return false;
          }
        }
      else
        {
        return false;
        }
      }

    /// <summary>
    /// Setting the text to an empty string makes CanClearDevicesListSearchAndFilterText return
    /// false afterwards.
    /// </summary>
    void ClearDevicesListSearchAndFilterText(object extParam)
      {
      if (CanClearDevicesListSearchAndFilterText(extParam))
        {
        DevicesListSearchAndFilterText = string.Empty;
        }
      }
    /// <summary>
    /// Disabled for both null and empty text, since there is nothing to clear.
    /// </summary>
    bool CanClearDevicesListSearchAndFilterText(object extParam)
      {
      if ((DevicesListSearchAndFilterText != null) && (DevicesListSearchAndFilterText.Length > 0))
        {
        return true;
        }
      else
        {
        return false;
        }
      }

    /// <summary>
    /// Works like ShowDevicePositionInGoogleMap but takes the coordinates from a track point.
    /// Because the Can… check always returns true, a parameter that is not a MapDeviceTrackItem
    /// leads to the info message.
    /// </summary>
    void ShowTrackItemInGoogleMap(object extParam)
      {
      if (CanShowTrackItemInGoogleMap(extParam))
        {
        MapDeviceTrackItem trackItem = extParam as MapDeviceTrackItem;
        if (trackItem != null)
          {
          IExternalWebBrowser externalWebBrowser = clientServices.ExternalWebBrowser;
          externalWebBrowser.OpenURI(new Uri("http://maps.google.com/maps?q=" + Conversion.MsToStDecimal(trackItem.LatitudeMS).ToString(new CultureInfo("en-US")) + "," + Conversion.MsToStDecimal(trackItem.LongitudeMS).ToString(new CultureInfo("en-US")),  UriKind.Absolute), "_blank");
          }
        else
          {
          clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_TrackPointForOpenPositionInGoogleMapNotSelected);
          }

        }
      }
    bool CanShowTrackItemInGoogleMap(object extParam)
      {
      return true;
      }

    /// <summary>
    /// Resolves the device from the parameter or the selection. If clientServices knows it, the
    /// method opens its rides book and switches the workspace to the rides-book tab. An unknown
    /// device does nothing.
    /// </summary>
    void OpenDeviceRidesBook(object extParam)
      {
      if (CanOpenDeviceRidesBook(extParam))
        {
        IMapDevice device = extParam as IMapDevice;

        Guid deviceId;
        if (device != null)
          deviceId = device.DeviceID;
        else
          deviceId = SelectedDeviceInfo.DeviceID;

        WatchedDevice watchedDevice = clientServices.GetDevice(deviceId);
        if (watchedDevice != null)
          {
          IRidesBookControlViewModel ridesBookControlViewModel = clientGuiServices.RidesBookControlViewModel;
          ridesBookControlViewModel.OpenRidesBook(watchedDevice);

          IWorkspacePageViewModel workspacePageViewModel = clientGuiServices.WorkspacePageViewModel;
          workspacePageViewModel.SelectedTabItem = workspacePageViewModel.View.RidesBookTab;
          }
        }
      }

    /// <summary>
    /// Disabled while the rides book is busy, then checked for the RidesBookAccessTool permission,
    /// then for a target device from the parameter or the selection.
    /// </summary>
    bool CanOpenDeviceRidesBook(object extParam)
      {
      //Ensure only one request is processing on server
      if (clientGuiServices.RidesBookControlViewModel.IsBusy)
        {
        return false;
        }

      //Ensure user permission
      User currentUser = clientServices.Server.CurrentUser;
      if ((currentUser == null) || (!currentUser.Permisions.Contains(UserPermisionUtil.RidesBookAccessTool)))
          {
          return false;
          }

      //Is map device defined?
      IMapDevice device = extParam as IMapDevice;
      if (device != null)
        {
        return true;
        }

      return (SelectedDeviceInfo != null);
      }

    /// <summary>
    /// Saves the user's GUI settings to the server at most once per
    /// SAVE_CHANGED_GUI_SETTINGS_INTERVAL_MS, and only while the timer is running.
    /// </summary>
    void checkAndSaveChangedGUISettings()
      {
      // Locking on the timer keeps two concurrent callers from both passing the check and sending
      // the save twice.
      lock (saveChangedGUISettingsTimer)
        {
        if (saveChangedGUISettingsTimer.IsRunning && (saveChangedGUISettingsTimer.ElapsedMilliseconds > SAVE_CHANGED_GUI_SETTINGS_INTERVAL_MS))
          {
          // The timer is reset before the save starts, so the next call has to meet the IsRunning
          // and elapsed-time test again.
          saveChangedGUISettingsTimer.Reset();
          clientServices.Server.UpdateWEBUserGUISettingsAsync(clientServices.Server.CurrentUser.GUISettings);
          }
        }
      }

    /// <summary>
    /// The dialog gets the device ID and a deep copy of the guarded-route config, so editing does
    /// not change the cached device's config directly.
    /// </summary>
    void ChangeDeviceSettings(object extParam)
      {
      if (CanChangeDeviceSettings(extParam))
        {
        WatchedDevice device = clientServices.GetDevice(SelectedDeviceInfo.DeviceID);
        if (device != null)
          {
          IEditDeviceSettingsViewModel editDeviceSettingsViewModel = clientGuiServices.EditDeviceSettingsViewModel;

          editDeviceSettingsViewModel.DeviceID = device.ID;
          editDeviceSettingsViewModel.GuardedRoutesConfig = device.Config.GuardedRoute.DeepCopy();

          editDeviceSettingsViewModel.OnViewClosed += editDeviceSettingsFinishedWeakEvent.Event;
          editDeviceSettingsViewModel.View.Show();
          }
        }
      }

    /// <summary>
    /// Needs a selected device and a logged-in user holding GuardedRouteAdd; otherwise it returns
    /// false.
    /// </summary>
    bool CanChangeDeviceSettings(object extParam)
      {
      if (SelectedDeviceInfo == null)
        {
        return false;
        }

      User currentUser = clientServices.Server.CurrentUser;
      if ((currentUser != null) && currentUser.Permisions.Contains(UserPermisionUtil.GuardedRouteAdd))
        {
        return true;
        }

      return false;
      }
    }
  }
