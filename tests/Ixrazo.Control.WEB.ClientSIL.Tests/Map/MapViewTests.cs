/*
 * Checks both directions between OpenStreetMap and the values view models set on it.
 * CenteredDevice, SelectedDevice and SelectedTrackItem drive what the map shows, while mouse
 * events raised directly on markers fill HighlightedDevice and HighlightedTrackItem and open the
 * track point menu. The size reported with a highlight is expected to be 800 by 600.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SilverlightMap;
using Microsoft.Maps.MapControl;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Map
{
    /// <summary>How the map follows the view models (centred vehicle) and what it reports back (hover, menu).</summary>
    public class MapViewTests : MapBench
    {
        [Fact]
        public void TheCentredVehicleStaysInTheCentreWhenItMoves()
        {
            MapDevice truck = Device(180000000, 50400000);
            Map.Devices = new ObservableCollection<MapDevice> { truck, Device(190000000, 60000000) };
            Map.CenteredDevice = truck;
            // 180000000 ms is 50 degrees. The precision of six places absorbs floating-point error
            // from the division.
            Assert.Equal(50, Map.TargetCenter.Latitude, 6);

            // 183600000 and 54000000 ms are 51 and 15 degrees, so the target follows the move
            // without CenteredDevice being set again.
            truck.Position = new DeviceLocation(183600000, 54000000, 300);
            Assert.Equal(51, Map.TargetCenter.Latitude, 6);
            Assert.Equal(15, Map.TargetCenter.Longitude, 6);
        }

        [Fact]
        public void PointingAtAVehicleOrATrackPointReportsItAndARightClickOpensTheTrackPointMenu()
        {
            MapDevice truck = Device(180000000, 50400000);
            // Both devices sit at the same spot, so reporting truck proves the hovered marker's
            // own device is used and not merely the first device found there.
            Map.Devices = new ObservableCollection<MapDevice> { Device(180000000, 50400000), truck };
            Shown<MapDevicePushpin>().Single(p => p.Name == truck.DeviceID.ToString()).RaiseMouseEnter(new MouseEventArgs(new Point(700, 500)));
            Assert.Same(truck, Map.HighlightedDevice.Device);
            Assert.Equal(new Point(700, 500), Map.HighlightedDevice.MousePositionInMapViewPx);
            Assert.Equal(new Size(800, 600), new Size(Map.HighlightedDevice.MapWidthPx, Map.HighlightedDevice.MapHeightPx));

            MapDeviceTrack track = Track(3);
            var menu = new TestTrackItemMenu();
            Map.TrackItemContextMenu = menu;
            Map.DeviceTracks = new ObservableCollection<MapDeviceTrack> { track };
            // Point 1 of Track(3) is at 180001000, 50401000, which is why DeviceTrackItems[1] is
            // the item expected.
            MapPushpin point = Shown<MapPushpin>().Single(p => p.MapLocation.Equals(Degrees(180001000, 50401000)));

            point.RaiseMouseEnter(new MouseEventArgs(new Point(10, 10)));
            Assert.Same(track.DeviceTrackItems[1], Map.HighlightedTrackItem.TrackItem);
            point.RaiseMouseLeave(new MouseEventArgs());
            Assert.Null(Map.HighlightedTrackItem);

            // Right button up opens the menu given through TrackItemContextMenu and hands it the
            // point under the mouse.
            point.RaiseMouseRightButtonUp(new MouseButtonEventArgs());
            Assert.True(menu.IsOpen);
            Assert.Same(track.DeviceTrackItems[1], menu.TrackItem);
        }

        [Fact]
        public void TheSelectedVehicleAndTrackPointAreBroughtToTheTopWithARingUnderThem()
        {
            MapDevice truck = Device(180000000, 50400000);
            // The second device at the same spot is added after truck, so truck can only end up
            // last in the layer if selecting it moves it.
            Map.Devices = new ObservableCollection<MapDevice> { truck, Device(180000000, 50400000) };
            MapDeviceTrack track = Track(3);
            Map.DeviceTracks = new ObservableCollection<MapDeviceTrack> { track };

            Map.SelectedDevice = truck;
            Map.SelectedTrackItem = track.DeviceTrackItems[0];

            // The devices layer is the one layer holding device pushpins. Its last child is drawn
            // on top, and the ring is expected to be the child just below it.
            var devicesLayer = Map.Children.OfType<MapLayer>().Single(l => l.Children.OfType<MapDevicePushpin>().Any());
            Assert.Equal(truck.DeviceID.ToString(), ((MapDevicePushpin)devicesLayer.Children.Last()).Name);
            Assert.IsType<HighlightDeviceCircle>(devicesLayer.Children[devicesLayer.Children.Count - 2]);
            var pointsLayer = Map.Children.OfType<MapLayer>().Single(l => l.Children.OfType<MapPushpin>().Any());
            // Point 0 of Track(3) sits at 180000000, 50400000, so the selected track point must be
            // last on the points layer with its ring just below it.
            Assert.Equal(Degrees(180000000, 50400000), ((MapPushpin)pointsLayer.Children.Last()).MapLocation);
            Assert.IsType<HighlightDeviceCircle>(pointsLayer.Children[pointsLayer.Children.Count - 2]);
        }
    }
}
