using System.Windows;
using Ixrazo.Utils.SilverlightMap;
using Microsoft.Maps.MapControl;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Map
{
    /// <summary>Where an info box opens next to a hovered vehicle or track point: toward the map's interior.</summary>
    public class MapUtilsTests
    {
        [Theory]
        [InlineData(100, 100, 0, 0, 25, 10)]   // top-left quadrant: box right of and below the point
        [InlineData(300, 100, 1, 0, -25, 10)]  // past a third of the width counts as right
        [InlineData(100, 500, 0, 1, 25, -10)]
        [InlineData(700, 500, 1, 1, -25, -10)]
        public void TheBoxOpensTowardTheMapInterior(double x, double y, double originX, double originY, double offsetX, double offsetY)
        {
            var point = new Point(x, y);
            Assert.Equal(new PositionOrigin(originX, originY), MapUtils.GetInfoboxPositionOrigin(point, 800, 600, 3.0, 2.0));
            Assert.Equal(new Point(offsetX, offsetY), MapUtils.GetInfoboxOffset(point, 800, 600, 25, 10, 3.0, 2.0));
        }

        [Fact]
        public void AZeroQuadrantCountKeepsEveryPointOnTheLeft()
        {
            Assert.Equal(PositionOrigin.TopLeft, MapUtils.GetInfoboxPositionOrigin(new Point(799, 1), 800, 600, 0, 2.0));
        }
    }
}
