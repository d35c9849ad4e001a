/*
 * Checks that KmlDataParser turns a KML stream into (name, points) pairs. Only LineString
 * placemarks become routes, and each lon,lat[,alt] tuple becomes a point with X and Y passed
 * through Conversion.StDecimalToMs and Z taken from the altitude. A tuple that does not parse
 * drops out without failing the rest, and a null stream gives an empty result.
 */
using System.IO;
using System.Text;
using Ixrazo.Utils.SysSIL.Portable;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Bottom
{
    /// <summary>Route import reads a KML file through KmlDataParser.</summary>
    public class KmlDataParserTests
    {
        /// <summary>
        /// Four tuples in the LineString: two with an altitude, one without, and one whose
        /// longitude is not a number.
        /// </summary>
        const string Kml =
@"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2"">
  <Document>
    <Placemark><name>Depot</name><Point><coordinates>14.30,50.00,0</coordinates></Point></Placemark>
    <Placemark>
      <name>Prague - Benesov</name>
      <LineString><coordinates>14.4378,50.0755,200 14.50,49.95 bad,49.9,0 14.6836,49.7816,360.5</coordinates></LineString>
    </Placemark>
  </Document>
</kml>";

        [Fact]
        public void ReadsEachLineStringPlacemarkAsANamedRouteInMilliseconds()
        {
            var parser = new KmlDataParser(new QuietLogger<KmlDataParser>());
            var routes = parser.ParseKml(new MemoryStream(Encoding.UTF8.GetBytes(Kml)));

            // The Point placemark is not a route; the bad tuple is skipped.
            var route = Assert.Single(routes);
            Assert.Equal("Prague - Benesov", route.Item1);
            Assert.Equal(3, route.Item2.Length);
            Assert.Equal(Conversion.StDecimalToMs(14.4378), route.Item2[0].X);
            Assert.Equal(Conversion.StDecimalToMs(50.0755), route.Item2[0].Y);
            Assert.Equal(200, route.Item2[0].Z);
            // A tuple without an altitude gets Z 0.
            Assert.Equal(0, route.Item2[1].Z);
            Assert.Equal(Conversion.StDecimalToMs(49.7816), route.Item2[2].Y);
            // The altitude keeps its fraction, so Z is not rounded to an integer.
            Assert.Equal(360.5, route.Item2[2].Z);

            // A null stream gives an empty result instead of throwing.
            Assert.Empty(parser.ParseKml(null));
        }

        [Fact]
        public void TuplesMaySeparateByLineBreaksAndTabs()
        {
            // Newline, tab and CRLF separate the tuples here, and only the first tuple has an
            // altitude.
            const string kml = "<kml><Placemark><name>R</name><LineString><coordinates>\n\t14.4378,50.0755,200\n\t14.50,49.95\r\n14.6836,49.7816\n</coordinates></LineString></Placemark></kml>";
            var route = Assert.Single(new KmlDataParser(new QuietLogger<KmlDataParser>()).ParseKml(new MemoryStream(Encoding.UTF8.GetBytes(kml))));
            Assert.Equal(3, route.Item2.Length);
            Assert.Equal(200, route.Item2[0].Z);
            Assert.Equal(Conversion.StDecimalToMs(14.50), route.Item2[1].X);
        }
    }
}
