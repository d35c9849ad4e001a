/*
 * Checks how OpenStreetMap draws MapCircle and MapGeneralPolygon collections as MapPolygon shapes
 * on its layers. Assigning an ObservableCollection draws its items, and later changes to the
 * collection or to an item's properties update or remove those shapes. Items are built on the
 * bench's Ui dispatcher and placed by coordinates in milliseconds of arc.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Ixrazo.Utils.Silverlight;
using Microsoft.Maps.MapControl;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Map
{
    /// <summary>The circles (custom place names) and general polygons (route corridor) on the map.</summary>
    public class MapAreasLayerTests : MapBench
    {
        private MapCircle Circle(int radiusM)
        {
            // The centre 180000000, 50400000 in milliseconds of arc is 50 N, 14 E after dividing
            // by 3600000.
            return new MapCircle(Ui, Guid.NewGuid()) { Center = new MapImmutableLocation(180000000, 50400000, 0), RadiusM = radiusM };
        }

        private static Color StrokeOf(MapPolygon polygon) { return ((SolidColorBrush)polygon.Stroke).Color; }

        [Fact]
        public void CirclesAreDrawnRedrawnSelectedAndRemovedWithTheirCollection()
        {
            MapCircle small = Circle(5000), big = Circle(20000);
            var circles = new ObservableCollection<MapCircle> { small, big };
            Map.Circles = circles;
            Assert.Equal(2, Shown<MapPolygon>().Count);
            Assert.All(Shown<MapPolygon>(), p => Assert.Equal(37, p.Locations.Count)); // closed outline, every 10 degrees

            MapPolygon smallOutline = Shown<MapPolygon>()[0];
            // The same MapPolygon object is kept and read again after RadiusM changes, so this
            // checks that the outline is recomputed in place. The larger radius must move its
            // first point further north.
            double north = smallOutline.Locations[0].Latitude;
            small.RadiusM = 10000;
            Assert.True(smallOutline.Locations[0].Latitude > north);

            // Selecting small and then big checks that the deselected circle goes back to blue
            // while the selected one is red.
            Map.SelectedCircle = small;
            Map.SelectedCircle = big;
            Assert.Equal(Colors.Blue, StrokeOf(smallOutline));
            Assert.Equal(Colors.Red, StrokeOf(Shown<MapPolygon>()[1]));

            circles.Remove(small);
            Assert.Single(Shown<MapPolygon>());
        }

        [Fact]
        public void APolygonIsDrawnWithoutItsClosingPointAndRemovedWithItsCollection()
        {
            // The values i * 3600000 are 1, 2, 3 and 1 degrees. The repeated first point closes
            // the ring and must not appear among the drawn locations.
            var corridor = new MapGeneralPolygon(Ui, Guid.NewGuid())
            {
                PolygonPoints = new[] { 1, 2, 3, 1 }.Select(i => new GeneralPolygonPoint(Ui, Guid.NewGuid(), i * 3600000, i * 3600000, 500)).ToArray()
            };
            var polygons = new ObservableCollection<MapGeneralPolygon> { corridor };
            Map.GeneralPolygons = polygons;
            Assert.Equal(new[] { 1d, 2d, 3d }, Shown<MapPolygon>().Single().Locations.Select(l => l.Latitude));

            polygons.Clear();
            Assert.Empty(Shown<MapPolygon>());
            // Adding and removing again after a Clear checks that the collection is still
            // followed.
            polygons.Add(corridor);
            polygons.Remove(corridor);
            Assert.Empty(Shown<MapPolygon>());
        }
    }
}
