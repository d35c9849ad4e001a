using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SilverlightMap;
using Microsoft.Maps.MapControl;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Map
{
    /// <summary>What MapTracksData puts on the map for device tracks and takes off.</summary>
    public class MapTracksLayerTests : MapBench
    {
        [Fact]
        public void ATrackShowsItsLineArrowsAndPointsUntilItIsRemoved()
        {
            MapDeviceTrack track = Track(5);
            var tracks = new ObservableCollection<MapDeviceTrack> { track };
            Map.DeviceTracks = tracks;
            Assert.Equal(5, Shown<MapPolyline>().Single().Locations.Count);
            Assert.Equal(5, Shown<MapPushpin>().Count);
            Assert.Equal(4, Shown<TrackDirectionArrow>().Count); // one arrow a segment below 50 points

            track.DeviceTrackItems.Add(TrackItem(190000000, 51000000));
            Assert.Equal(6, Shown<MapPolyline>().Single().Locations.Count);
            track.DeviceTrackItems.RemoveAt(0);
            Assert.Equal(5, Shown<MapPushpin>().Count);

            track.DeviceTrackItems.Clear();
            Assert.Empty(Shown<MapPolyline>());
            Assert.Empty(Shown<MapPushpin>());

            track.DeviceTrackItems.Add(TrackItem(190000000, 51000000));
            tracks.Remove(track);
            Assert.Empty(Shown<MapPolyline>());
            Assert.Empty(Shown<MapPushpin>());
            Assert.Empty(Shown<TrackDirectionArrow>());
        }

        [Fact]
        public void ALongTrackShowsAnEvenSampleItsLastPointAndItsPointsOfInterestUntilZoomedIn()
        {
            // 450 points: every 2nd is shown, plus point 101 (a ride begins there) and the last one.
            Map.DeviceTracks = new ObservableCollection<MapDeviceTrack> { Track(450, i => i == 101) };
            Assert.Equal(450, Shown<MapPushpin>().Count);
            Assert.Equal(227, Shown<MapPushpin>().Count(p => p.Visibility == Visibility.Visible));
            Assert.InRange(Shown<TrackDirectionArrow>().Count, 1, 50); // never more than 50 arrows

            // Zoomed in on point 301, the hidden points inside the view are shown too, the far ones not.
            Map.SetView(Degrees(180301000, 50701000), 17);
            RunViewChanges();
            MapPushpin[] pushpins = Shown<MapPushpin>().ToArray();
            Assert.Contains(pushpins, p => p.Visibility == Visibility.Visible && p.MapLocation.Equals(Degrees(180301000, 50701000)));
            Assert.DoesNotContain(pushpins, p => p.Visibility == Visibility.Visible && p.MapLocation.Equals(Degrees(180003000, 50403000)));
        }
    }
}
