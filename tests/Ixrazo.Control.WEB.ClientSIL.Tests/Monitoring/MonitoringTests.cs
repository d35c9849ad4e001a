using System;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Host;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Xunit;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;
using StandInServer = Ixrazo.Server.StandIn.Server;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Monitoring
{
    /// <summary>The monitoring tab, from the program's start (anna's vehicles).</summary>
    public class MonitoringTests : ClientTest
    {
        private static readonly Guid OCTAVIA = new Guid("20000000-0000-0000-0000-000000000001"); // SXM
        private static readonly Guid IVECO = new Guid("20000000-0000-0000-0000-000000000002");   // Level
        private static readonly Guid TATRA = new Guid("20000000-0000-0000-0000-000000000003");   // Universal
        private static readonly Guid AVIA = new Guid("20000000-0000-0000-0000-000000000004");    // Cytedor
        private static readonly Guid ZETOR = new Guid("20000000-0000-0000-0000-000000000005");   // KKM
        private static readonly Guid ROUTE = new Guid("40000000-0000-0000-0000-000000000001");

        private void StartAnna(bool freshData = true)
        {
            Start(ANNA, freshData: freshData);
        }

        private MonitoringViewModel Mon { get { return (MonitoringViewModel)Resolve<IViewModel<IMonitoringView>>(); } }

        /// <summary>Starts as anna, optionally after changing the server's data, and selects the vehicle in the list.</summary>
        private MonitoringViewModel StartAndSelect(Guid device, Action<WatchedDevice> change = null)
        {
            // The data is reset first so that change edits a clean copy. The start then runs
            // without fresh data so the edit survives.
            ServerStandIn.ResetData();
            if (change != null) change(ServerStandIn.Data.FindDevice(device));
            StartAnna(false);
            var mon = Mon;
            // Selecting the list item is what the later commands in each test act on.
            Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == device));
            return mon;
        }

        private SearchableMapDevice Pin(MonitoringViewModel mon, Guid device)
        {
            // Null when the device has no map pin; SingleOrDefault still throws if there are two.
            return Get(() => mon.MapDevices.SingleOrDefault(d => d.DeviceID == device));
        }

        private string PopUpText()
        {
            return Get(() => ((TextBlock)TopWindow().FindName("_msg")).Text);
        }

        [Fact]
        public void TheVehiclesAppearOnTheMapAndInTheListAndFollowTheServersPushes()
        {
            StartAnna();
            var mon = Mon;
            // There are five pins against seven list entries, so some listed devices have no pin
            // on the map.
            Assert.Equal(5, Get(() => mon.MapDevices.Count));
            Assert.Equal(7, Get(() => mon.DevicesInfo.Count));
            Assert.Contains("7J2 0456", Get(() => mon.DevicesInfo.Select(i => i.RegNo).ToArray()));

            foreach (Guid device in new[] { OCTAVIA, IVECO, TATRA, AVIA, ZETOR }) // a vehicle of each type
            {
                // Each vehicle type gets a push at latitude 180000000 ms (50 degrees) with
                // ignition on, and both its pin and its list entry must show it.
                StandInServer.PushNewPosition(device, 180000000, 52000000, 50, true);
                Do(() => { });
                Assert.Equal(180000000, Get(() => Pin(mon, device).Position.LatitudeMS));
                Assert.True(Get(() => mon.DevicesInfo.Single(i => i.DeviceID == device).IgnitionOn));
            }
        }

        [Fact]
        public void AChangedExtendedConfigReachesTheOpenDetailByThePush()
        {
            StartAnna();
            var mon = Mon;
            var pin = Pin(mon, OCTAVIA);
            // Setting HighlightedDevice as a hover on the map would, at 300,200 in an 800 by 600
            // map, opens the detail for the pin.
            Do(() => mon.HighlightedDevice = new HighlightedDeviceInfo(pin, new MapImmutableLocation(pin.Position.LatitudeMS, pin.Position.LongitudeMS, 0), new Point(300, 200), 800, 600));
            var detail = (DeviceDetailInMapViewModelSXM)Get(() => mon.DeviceDetailViewModel);
            Assert.Equal("Nováková Logistika s.r.o.", Get(() => detail.DriverName)); // the assigned driver's company

            var services = Resolve<IClientViewModelServices>();
            Do(() =>
            {
                var config = services.WatchedDeviceExtendedConfigProvider.GetDeviceExtendedConfigFromCache(OCTAVIA);
                config.AssignedDriver = 1000000000000999; // a card of no known driver
                services.Server.UpdateDeviceExtendedConfigAsync(config); // as the config tab sends it; the server pushes it back
            });
            // The pushed config now names a card that belongs to no known driver, so the open
            // detail falls back to the not-logged-in text.
            Assert.Equal(Catalog.DriverName_NotLoggedIn, Get(() => detail.DriverName));
        }

        [Fact]
        public void SearchTextFiltersTheListAndClearIsOnlyOfferedWithText()
        {
            StartAnna();
            var mon = Mon;
            // Clear is disabled while the search text is empty.
            Assert.False(Get(() => mon.ClearDevicesListSearchAndFilterTextCommand.CanExecute(null)));
            Do(() => mon.DevicesListSearchAndFilterText = "2AC");
            // The filter acts on DevicesInfoView, and this text leaves only IVECO in it.
            Assert.Equal(new[] { IVECO }, Get(() => mon.DevicesInfoView.Cast<MonitoringViewModel.MapDeviceInfoItem>().Select(i => i.DeviceID).ToArray()));
            Do(() => mon.ClearDevicesListSearchAndFilterTextCommand.Execute(null));
            Assert.True(Get(() => mon.DevicesInfoView.Cast<object>().Count()) > 1);
        }

        [Fact]
        public void TheSearchFindsVehiclesByTheirTypesAndUseStatesNames()
        {
            StartAnna();
            var mon = Mon;
            var all = Get(() => mon.DevicesInfo.Select(i => i.DeviceID).OrderBy(id => id).ToArray()); // anna's seven
            var man = new Guid("20000000-0000-0000-0000-000000000008"); // the second Level unit
            // Each pair is a search text and the ids it must leave. Both sides are ordered by id,
            // so the list's order does not matter, and ACTIVE must leave all seven.
            foreach (var search in new[] { Tuple.Create("sxm", new[] { OCTAVIA }), Tuple.Create("LevelGC", new[] { IVECO, man }), Tuple.Create("Cytedor", new[] { AVIA }), Tuple.Create("KKMicro", new[] { ZETOR }), Tuple.Create("ACTIVE", all) })
            {
                Do(() => mon.DevicesListSearchAndFilterText = search.Item1);
                Assert.Equal(search.Item2, Get(() => mon.DevicesInfoView.Cast<MonitoringViewModel.MapDeviceInfoItem>().Select(i => i.DeviceID).OrderBy(id => id).ToArray()));
            }
            // The configuration tab's vehicle list is expected to apply the same search.
            var config = (ConfigViewModel)Resolve<IConfigViewModel>(); // the configuration's vehicle list
            Do(() => config.UserDevicesSearchAndFilterText = "sxm");
            Assert.Equal(new[] { OCTAVIA }, Get(() => config.UserDevicesView.Cast<SelectedDeviceInfoItem>().Select(d => d.DeviceID).ToArray()));
        }

        [Fact]
        public void SwitchCenterFollowsTheSelectedVehicleAndSwitchesBack()
        {
            StartAnna();
            var mon = Mon;
            // The command is disabled until a vehicle is selected.
            Assert.False(Get(() => mon.SwitchCenterDeviceCommand.CanExecute(null)));
            Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == AVIA));
            Do(() => mon.SwitchCenterDeviceCommand.Execute(null));
            Assert.Equal(AVIA, Get(() => mon.CenteredDevice.DeviceID));
            // The centred device carries the selected vehicle's current position.
            Assert.Equal(180123480, Get(() => mon.CenteredDevice.Position.LatitudeMS));
            // Executing the command a second time switches centring off.
            Do(() => mon.SwitchCenterDeviceCommand.Execute(null));
            Assert.Null(Get(() => mon.CenteredDevice));
        }

        [Fact]
        public void SelectingAVehicleCentresTheMapOnItUnlessOneIsPinned()
        {
            StartAnna();
            var mon = Mon;
            // Selecting each vehicle sets CenteredPoint to its position in ms; IVECO and TATRA
            // share the same position.
            foreach (var v in new[] { Tuple.Create(OCTAVIA, 180271800, 51976080), Tuple.Create(IVECO, 177102360, 59784480),
                Tuple.Create(AVIA, 180123480, 56812320), Tuple.Create(ZETOR, 179814240, 54965520), Tuple.Create(TATRA, 177102360, 59784480) })
            {
                Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == v.Item1));
                Assert.Equal(new[] { v.Item2, v.Item3 }, Get(() => new[] { mon.CenteredPoint.LatitudeMS, mon.CenteredPoint.LongitudeMS }));
            }
            Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == AVIA));
            Do(() => mon.SwitchCenterDeviceCommand.Execute(null));
            Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == OCTAVIA));
            // With AVIA centred, selecting another vehicle leaves CenteredPoint null and keeps
            // AVIA centred.
            Assert.Null(Get(() => mon.CenteredPoint));
            Assert.Equal(AVIA, Get(() => mon.CenteredDevice.DeviceID));
        }

        [Fact]
        public void HoveringAVehicleShowsTheDetailOfItsTypeAndCloseHidesIt()
        {
            StartAnna();
            var mon = Mon;
            // One vehicle per detail type. After the loop the open detail is ZETOR's, of the KKM
            // type, whose close command is tested next.
            foreach (Guid device in new[] { OCTAVIA, AVIA, ZETOR })
            {
                var pin = Pin(mon, device);
                Do(() => mon.HighlightedDevice = new HighlightedDeviceInfo(pin, new MapImmutableLocation(pin.Position.LatitudeMS, pin.Position.LongitudeMS, 0), new Point(300, 200), 800, 600));
                Assert.Equal(device, Get(() => mon.DeviceDetailViewModel.DeviceId));
                Assert.NotNull(Get(() => mon.DeviceDetailView));
            }
            Assert.IsType<DeviceDetailInMapViewModelKKM>(Get(() => mon.DeviceDetailViewModel));
            Do(() => ((DeviceDetailInMapViewModelKKM)mon.DeviceDetailViewModel).ViewCloseRequestCommand.Execute(null));
            Assert.Null(Get(() => mon.DeviceDetailViewModel));
        }

        [Fact]
        public void TheTraceOfTheRideInProgressIsShownExtendedLiveAndHidden_ShowingItTwiceIsRefused()
        {
            // StartAndSelect leaves OCTAVIA selected, so SelectedDeviceInfo is its list item.
            var mon = StartAndSelect(OCTAVIA);
            var item = Get(() => mon.SelectedDeviceInfo);
            Do(() => item.ShowTraceInMap = true);
            Assert.Equal(3, Get(() => mon.TracesInMap.Single(t => t.DeviceID == OCTAVIA).DeviceTrackItems.Count));

            // the vehicle sets off again: a new ride's trace, extended by each new position
            StandInServer.PushNewPosition(OCTAVIA, 180300000, 51900000, 30, true);
            StandInServer.PushNewPosition(OCTAVIA, 180400000, 51800000, 60, true);
            Do(() => { });
            // The shown trace is now the new ride's, holding only the two pushed positions.
            Assert.Equal(2, Get(() => mon.TracesInMap.Single(t => t.DeviceID == OCTAVIA).DeviceTrackItems.Count));

            // Calling the change handler again while the trace is shown is refused with a message
            // that names the vehicle.
            Do(() => mon.ShowTraceInMapChanged(item));
            Assert.Equal(string.Format(Catalog.Msg_DeviceTrackAlreadyInMap, "1AB 2345"), PopUpText());
            // Closes the popup so later reads of the top window do not find it.
            Do(() => TopWindow().DialogResult = true);

            // Turning the flag off removes the trace from the map.
            Do(() => item.ShowTraceInMap = false);
            Assert.Empty(Get(() => mon.TracesInMap));
        }

        [Fact]
        public void ByBaseStationTheTraceSinceLeavingTheBaseIsShownAndHidden()
        {
            ServerStandIn.ResetData();
            // Without the by-ride trace permission, the tab uses base-station traces, as the next
            // assertion checks.
            ServerStandIn.Data.FindUserByName("anna").Permisions.Remove(UserPermision.MonitoringMapByRideTraceShow);
            StartAnna(false);
            var mon = Mon;
            Assert.Equal(MonitoringViewModel.MonitoringMapTraceModes.BY_BASE_STATION, Get(() => mon.MapTracesMode));
            var item = Get(() => mon.DevicesInfo.Single(i => i.DeviceID == TATRA)); // not the first vehicle pushed
            Do(() => item.ShowTraceInMap = true);
            Assert.Equal(3, Get(() => mon.TracesInMap.Single(t => t.DeviceID == TATRA).DeviceTrackItems.Count));
            Do(() => item.ShowTraceInMap = false);
            Assert.Empty(Get(() => mon.TracesInMap));

            // the vehicle comes anew and its trace is shown while its history is still asked for
            var traces = Resolve<IBaseStationMapTracesManager>();
            var tatra = Get(() => Resolve<IClientViewModelServices>().GetDevices().Single(d => d.ID == TATRA));
            Do(() => { traces.DeviceRemoved(tatra); traces.AddDevice(tatra); item.ShowTraceInMap = true; });
            // The trace shown for the re-added device still has its three points.
            Assert.Equal(3, Get(() => mon.TracesInMap.Single(t => t.DeviceID == TATRA).DeviceTrackItems.Count));
        }

        [Fact]
        public void APositionRequestIsSentAndAnsweredByTheVehicle()
        {
            var mon = StartAndSelect(OCTAVIA);
            Do(() => mon.SendDevicePositionRequestCommand.Execute(null));
            // The request first asks for confirmation, and Yes sends it.
            Do(() => ((MessageBoxPopUpQuestion)TopWindow()).YesCommand.Execute(null));
            Assert.Equal(Catalog.Msg_SendDevicePositionRequestCompletedOK, PopUpText());
            // Exactly one request is tracked; it names the vehicle and is already marked Finished
            // after the answer.
            var request = Get(() => mon.PositionRequestTimeouts.Single());
            Assert.Equal("1AB 2345", request.DeviceRegNo);
            Assert.True(Get(() => request.Finished));
        }

        [Fact]
        public void AVehicleWithoutThePositionRequestPermissionCannotBeAsked()
        {
            // Turning on the device's permission list with only Visible in it leaves OCTAVIA
            // without the position request permission.
            var mon = StartAndSelect(OCTAVIA, d => { d.Config.DevicePermissionsValid = true; d.Config.DevicePermissions.Add(DevicePermisionUtil.Visible); });
            Assert.False(Get(() => mon.SendDevicePositionRequestCommand.CanExecute(null)));
            Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == IVECO));
            // IVECO cannot be asked either in this data.
            Assert.False(Get(() => mon.SendDevicePositionRequestCommand.CanExecute(null)));
        }

        [Fact]
        public void TheVehiclesPositionAndATracePointOpenInAnExternalMap()
        {
            StartAnna();
            var mon = Mon;
            var pin = Pin(mon, AVIA); // at Pardubice, 50.0343 N 15.7812 E
            Do(() => mon.ShowDevicePositionInGoogleMapCommand.Execute(pin));
            // HtmlPage.Requests holds the addresses the client asked to open. The query gives
            // latitude and longitude in degrees to four decimals, here 180123480 and 56812320 ms
            // divided by 3600000.
            Assert.Contains(Get(() => HtmlPage.Requests.ToArray()), r => r.Contains("maps.google.com/maps?q=50.0343,15.7812"));

            // a point of the shown trace (the Octavia's latest ride ended in Praha, 50.0755 N 14.4378 E)
            var item = Get(() => mon.DevicesInfo.Single(i => i.DeviceID == OCTAVIA));
            Do(() => item.ShowTraceInMap = true);
            Do(() => mon.ShowTrackItemInGoogleMapCommand.Execute(mon.TracesInMap.Single().DeviceTrackItems.Last()));
            Assert.Contains(Get(() => HtmlPage.Requests.ToArray()), r => r.Contains("maps.google.com/maps?q=50.0755,14.4378"));
            // With no track point given, the command shows a message instead of opening a map.
            Do(() => mon.ShowTrackItemInGoogleMapCommand.Execute(null));
            Assert.Equal(Catalog.Msg_TrackPointForOpenPositionInGoogleMapNotSelected, PopUpText());
        }

        [Fact]
        public void TheVehiclesRidesBookOpensInItsTab()
        {
            var mon = StartAndSelect(OCTAVIA);
            // The command switches the workspace to the rides book tab and selects the same
            // vehicle there.
            Do(() => mon.OpenDeviceRidesBookCommand.Execute(null));
            var workspace = Resolve<IWorkspacePageViewModel>();
            Assert.Same(Get(() => workspace.View.RidesBookTab), Get(() => workspace.SelectedTabItem));
            Assert.Equal(OCTAVIA, Get(() => ((RidesBookViewModel)Resolve<IRidesBookControlViewModel>()).SelectedDevice.ID));
        }

        [Fact]
        public void TheUsersWhoSeeTheVehicleAreListed()
        {
            var mon = StartAndSelect(IVECO);
            Do(() => mon.ShowFirstLevelUsersForDeviceCommand.Execute(null));
            var dialog = (SubordinateUsersForDeviceViewModel)Get(() => ((FrameworkElement)TopWindow()).DataContext);
            // The dialog lists exactly one user who sees IVECO.
            Assert.Equal(new[] { "petr" }, Get(() => dialog.Users.Select(u => u.Name).ToArray()));
        }

        [Fact]
        public void AUserWithoutThePermissionCannotListTheUsers()
        {
            // The second login lacks the permission, so the command stays disabled even with a
            // vehicle selected.
            Start("USER=petr&PASSWORD=petr123&AUTOLOGIN");
            var mon = Mon;
            Do(() => mon.SelectedDeviceInfo = mon.DevicesInfo.Single(i => i.DeviceID == IVECO));
            Assert.False(Get(() => mon.ShowFirstLevelUsersForDeviceCommand.CanExecute(null)));
        }

        [Fact]
        public void ChosenListColumnsAreSavedOnTheServer()
        {
            StartAnna();
            var mon = Mon;
            // The test flips whatever the current value is, so it works whichever state the data
            // starts in.
            bool before = Get(() => mon.GUISettings.Monitoring_DevicesList_Column4Visible);
            Do(() => mon.EditMapDevicesListColumnsSettingsCommand.Execute(null));
            var dialog = (EditMonitoringMapDevicesListColumnsSettingsViewModel)Get(() => ((FrameworkElement)TopWindow()).DataContext);
            Do(() => dialog.GuiSettings.Monitoring_DevicesList_Column4Visible = !before);
            Do(() => dialog.CloseOkCommand.Execute(null));
            Assert.Equal(!before, Get(() => mon.GUISettings.Monitoring_DevicesList_Column4Visible));
            // OK in the dialog updates both the tab's settings and the user's record on the
            // server.
            Assert.Equal(!before, ServerStandIn.Data.FindUserByName("anna").GUISettings.Monitoring_DevicesList_Column4Visible);
        }

        [Fact]
        public void TheGuardedRouteCorridorIsShownAndHidden()
        {
            // A route check switched on with ROUTE and a 500 m width makes the corridor appear as
            // soon as the vehicle is selected.
            var mon = StartAndSelect(OCTAVIA, d => { d.Config.GuardedRoute.GuardedRouteCheckActive = true; d.Config.GuardedRoute.GuardedRouteID = ROUTE; d.Config.GuardedRoute.RouteWidthM = 500; });
            Assert.Equal(ROUTE, Get(() => mon.ActualVehicleRoutePolygon.Single().ID)); // shown on selection (AutoShowActiveRouteInMap)
            Do(() => mon.HideActiveRouteInMapCommand.Execute(null));
            Assert.Empty(Get(() => mon.ActualVehicleRoutePolygon));
            Do(() => mon.ShowActiveRouteInMapCommand.Execute(null));
            Assert.Equal(ROUTE, Get(() => mon.ActualVehicleRoutePolygon.Single().ID));
            var region = Get(() => mon.MapViewRegion); // around the route, from Praha (50.0755 N) to Brno (16.6068 E)
            // InRange takes the low bound first, so the south-east latitude is the lower bound and
            // the north-west one the upper. OCTAVIA's latitude and IVECO's longitude must both
            // fall inside the region.
            Assert.InRange(180271800, region.SouthEast.LatitudeMS, region.NorthWest.LatitudeMS);
            Assert.InRange(59784480, region.NorthWest.LongitudeMS, region.SouthEast.LongitudeMS);
            Assert.True(Get(() => mon.HideActiveRouteInMapCommandEnabled));
        }

        [Fact]
        public void ARouteThatIsNotLoadedIsReported()
        {
            var mon = StartAndSelect(OCTAVIA, d => { d.Config.GuardedRoute.GuardedRouteCheckActive = true; d.Config.GuardedRoute.GuardedRouteID = Guid.NewGuid(); });
            Do(() => mon.ShowActiveRouteInMapCommand.Execute(null));
            Assert.Equal(Catalog.Msg_RouteDataNotAvailable, PopUpText());
            Assert.Empty(Get(() => mon.ActualVehicleRoutePolygon));
        }

        [Fact]
        public void RouteCheckingSettingsAreChanged_OKNeedsALoadedRoute()
        {
            var mon = StartAndSelect(OCTAVIA);
            Do(() => mon.ChangeDeviceSettingsCommand.Execute(null));
            var dialog = (EditDeviceSettingsViewModel)Get(() => ((FrameworkElement)TopWindow()).DataContext);
            Do(() => { dialog.GuardedRoutesConfig.GuardedRouteCheckActive = true; dialog.GuardedRoutesConfig.GuardedRouteID = Guid.NewGuid(); });
            // With an unknown route chosen, OK for routes stays disabled until a loaded route is
            // picked.
            Assert.False(Get(() => dialog.CloseOk_Routes_Command.CanExecute(null)));
            Do(() => dialog.SelectRouteCommand.Execute(null));
            var select = (SelectRouteViewModel)Get(() => ((FrameworkElement)TopWindow()).DataContext);
            Do(() => select.SelectedRoute = select.AvailableRoutes.Single(r => r.RouteData.ID == ROUTE));
            Do(() => select.CloseOkCommand.Execute(null));
            // Picking ROUTE in the selection dialog fills in its description.
            Assert.Equal("Praha – Brno po D1", Get(() => dialog.SelectedRouteDescription));
            Do(() => dialog.CloseOk_Routes_Command.Execute(null));
            var route = ServerStandIn.Data.FindDevice(OCTAVIA).Config.GuardedRoute;
            Assert.True(route.GuardedRouteCheckActive);
            Assert.Equal(ROUTE, route.GuardedRouteID);
            // Besides the server record, the client's cached device config also carries the new
            // route id.
            Assert.Equal(ROUTE, Get(() => Resolve<IClientViewModelServices>().GetDevice(OCTAVIA).Config.GuardedRoute.GuardedRouteID));
        }

        [Fact]
        public void AnOutOfRouteAlarmPopsUp()
        {
            StartAnna();
            // A push carrying only the SysRouteAlarmFinished event, with no position, raises the
            // out-of-route popup naming the vehicle.
            StandInServer.PushNewPosition(OCTAVIA, null, null, null, null, EventType.SysRouteAlarmFinished);
            Do(() => { });
            Assert.Equal(string.Format(Catalog.Msg_VehicleOutOfRoute, "1AB 2345"), PopUpText());
        }

        [Fact]
        public void NoAlarmPopupWhenTheUserTurnedItOff()
        {
            ServerStandIn.ResetData();
            ServerStandIn.Data.FindUserByName("anna").GUISettings.ShowRouteAlarmOnWeb = false;
            StartAnna(false);
            var notice = AwaitWindow(); // the passed service appointment's
            // The notice is closed first, so any window found afterwards could only come from the
            // alarm push.
            Do(() => notice.DialogResult = true);
            StandInServer.PushNewPosition(OCTAVIA, null, null, null, null, EventType.SysRouteAlarmFinished);
            Do(() => { });
            // No window remains after the alarm push when ShowRouteAlarmOnWeb is off.
            Assert.Null(TopWindow());
        }

        [Fact]
        public void AnAlarmedVehicleShowsItsAlarmColourInTheListAfterAPush()
        {
            // The alarm state is set in the server data before the start, and the push that
            // follows refreshes the list item.
            StartAndSelect(OCTAVIA, d => ((SXMWatchedDevice)d).SXMState.UnitState_Alarm = true);
            StandInServer.PushNewPosition(OCTAVIA, null, null, 30, true);
            Do(() => { });
            var item = Get(() => Mon.DevicesInfo.Single(i => i.DeviceID == OCTAVIA));
            // #FFFF0000 is opaque red in ARGB notation.
            Assert.Equal("#FFFF0000", Get(() => ((System.Windows.Media.SolidColorBrush)item.DeviceStateBackground).Color.ToString()));
        }
    }
}
