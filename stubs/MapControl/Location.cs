// Stand-in for the Bing Maps Silverlight control's Location and LocationCollection
// (Microsoft.Maps.MapControl, assembly Microsoft.Maps.MapControl.Common): a geographic point in
// degrees (latitude, longitude) with an altitude; two locations are equal when their values are.
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Microsoft.Maps.MapControl
{
    public class Location
    {
        public Location() { }

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public Location(double latitude, double longitude, double altitude)
            : this(latitude, longitude)
        {
            Altitude = altitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as Location;
            return other != null && other.Latitude == Latitude && other.Longitude == Longitude && other.Altitude == Altitude;
        }

        public override int GetHashCode()
        {
            return Latitude.GetHashCode() ^ (Longitude.GetHashCode() * 397) ^ Altitude.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.######},{1:0.######},{2:0.##}", Latitude, Longitude, Altitude);
        }
    }

    public class LocationCollection : ObservableCollection<Location>
    {
    }
}
