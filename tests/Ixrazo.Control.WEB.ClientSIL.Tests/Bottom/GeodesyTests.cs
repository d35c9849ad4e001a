using System.Linq;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Geodesy;
using Ixrazo.Utils.SysSIL.Portable.Geometry;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Bottom
{
    /// <summary>
    /// Map circles, track lengths, base stations and the route corridor all measure on the WGS84
    /// ellipsoid through GeodeticCalculator / GeodeticTools.
    /// </summary>
    public class GeodesyTests
    {
        // Vincenty's own test line, Flinders Peak -> Buninyong: 54972.271 m, azimuth
        // 306°52'05.37" at the start.
        static readonly int FlindersLatMs = Ms(-37, 57, 3.72030), FlindersLonMs = Ms(144, 25, 29.52440);
        static readonly int BuninyongLatMs = Ms(-37, 39, 10.15610), BuninyongLonMs = Ms(143, 55, 35.38390);
        const double FlindersBuninyongM = 54972.271;
        const double StartAzimuthDeg = 306 + 52 / 60.0 + 5.37 / 3600;

        static int Ms(int deg, int min, double sec)
        {
            double s = System.Math.Abs(deg) * 3600 + min * 60 + sec;
            return (int)System.Math.Round((deg < 0 ? -s : s) * 1000);
        }

        static GeodeticTools Tools()
        {
            return new GeodeticTools(new QuietLogger<GeodeticTools>(), new GeometryRoutines());
        }

        [Fact]
        public void DistanceAndAzimuthMatchKnownGeodesics()
        {
            var tools = Tools();
            Assert.Equal(FlindersBuninyongM, tools.CalculateWGS84DistanceM(FlindersLatMs, FlindersLonMs, 0, BuninyongLatMs, BuninyongLonMs, 0), 1);

            double azimuth;
            Assert.True(tools.CalculateWGS84AzimuthDegrees(FlindersLatMs, FlindersLonMs, 0, BuninyongLatMs, BuninyongLonMs, 0, out azimuth));
            Assert.Equal(StartAzimuthDeg, azimuth, 3);
        }

        [Fact]
        public void EndPointLiesAtTheGivenDistanceAndAzimuth()
        {
            // 1 km due east of a point in Prague, read back through the ms interface.
            var tools = Tools();
            int lat = Conversion.StDecimalToMs(50.08), lon = Conversion.StDecimalToMs(14.42);
            Point p = tools.CalculatePointInDistanceAndAzimuth(lat, lon, 90, 1000);
            Assert.Equal(1000, tools.CalculateWGS84DistanceM(lat, lon, 0, (int)p.Y, (int)p.X, 0), 0);
            Assert.True(p.X > lon);
            Assert.InRange(p.Y - lat, -20, 20);
        }

        [Fact]
        public void RouteGuardBandHoldsTheRouteAndNotItsSurroundings()
        {
            var geometry = new GeometryRoutines();
            var tools = Tools();
            // A route going east through Prague, then turning north-east; band 100 m wide.
            Point[] route =
            {
                new Point(Conversion.StDecimalToMs(14.40), Conversion.StDecimalToMs(50.08)),
                new Point(Conversion.StDecimalToMs(14.42), Conversion.StDecimalToMs(50.08)),
                new Point(Conversion.StDecimalToMs(14.44), Conversion.StDecimalToMs(50.09)),
            };
            Quadrilateral[] band = tools.CreateRouteCheckGuardBand(System.Guid.NewGuid(), route, 100);
            Assert.NotEmpty(band);

            System.Func<double, double, bool> inBand = (lonDeg, latDeg) =>
            {
                var p = new Point(Conversion.StDecimalToMs(lonDeg), Conversion.StDecimalToMs(latDeg));
                return band.Any(q => geometry.IsPointInsideQuadrilateral(p, q));
            };
            Assert.True(inBand(14.41, 50.08));          // on the first leg
            Assert.True(inBand(14.41, 50.08 + 0.0002)); // about 22 m north of it
            Assert.True(inBand(14.43, 50.085));         // on the second leg
            Assert.False(inBand(14.41, 50.08 + 0.002)); // about 220 m north of it
            Assert.False(inBand(14.41, 50.08 - 0.002)); // about 220 m south of it
            Assert.False(inBand(14.46, 50.08));         // far east of the route

            // A band needs two points and at least 2 m of width.
            Assert.Empty(tools.CreateRouteCheckGuardBand(System.Guid.Empty, route.Take(1).ToArray(), 100));
            Assert.Empty(tools.CreateRouteCheckGuardBand(System.Guid.Empty, route, 1));
        }

        [Fact]
        public void RouteGuardBandHoldsARouteAcrossThePrimeMeridian()
        {
            // In London, from 0.02° W to 0.02° E, rising slightly to the north.
            Point[] route = { new Point(Conversion.StDecimalToMs(-0.02), Conversion.StDecimalToMs(51.499)), new Point(Conversion.StDecimalToMs(0.02), Conversion.StDecimalToMs(51.501)) };
            Quadrilateral[] band = Tools().CreateRouteCheckGuardBand(System.Guid.NewGuid(), route, 100);
            var onRoute = new Point(Conversion.StDecimalToMs(0.01), Conversion.StDecimalToMs(51.5005));
            Assert.Contains(band, q => new GeometryRoutines().IsPointInsideQuadrilateral(onRoute, q));
        }

        [Fact]
        public void PointInQuadrilateralCountsTheOutlineAsInside()
        {
            var g = new GeometryRoutines();
            Quadrilateral square = g.CreateQuadrilateral(new Point(10, 10), new Point(20, 10), new Point(20, 20), new Point(10, 20));
            Assert.True(g.IsPointInsideQuadrilateral(new Point(15, 15), square));
            Assert.True(g.IsPointInsideQuadrilateral(new Point(20, 15), square));
            Assert.False(g.IsPointInsideQuadrilateral(new Point(25, 15), square));
            Assert.False(g.IsPointInsideQuadrilateral(new Point(15, 25), square));
            Assert.Null(g.CreateQuadrilateral(new Point(10, 10), new Point(10, 10), new Point(20, 20), new Point(10, 20)));
        }
    }
}
