// Stand-in for the Bing Maps Silverlight control's LocationRect (Microsoft.Maps.MapControl): a
// rectangle of latitudes and longitudes in degrees, made from its corners, its edges or from the
// locations it must hold; its centre and edges are read back.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Maps.MapControl
{
    public class LocationRect
    {
        public LocationRect() { }

        /// <summary>The rectangle with the north-west corner and the south-east corner given.</summary>
        public LocationRect(Location northwest, Location southeast)
            : this(northwest.Latitude, northwest.Longitude, southeast.Latitude, southeast.Longitude)
        {
        }

        public LocationRect(double north, double west, double south, double east)
        {
            North = north;
            West = west;
            South = south;
            East = east;
        }

        /// <summary>The smallest rectangle that holds all the locations given.</summary>
        public LocationRect(IEnumerable<Location> locations)
        {
            bool any = false;
            foreach (var l in locations)
            {
                if (!any)
                {
                    North = South = l.Latitude;
                    West = East = l.Longitude;
                    any = true;
                    continue;
                }
                North = Math.Max(North, l.Latitude);
                South = Math.Min(South, l.Latitude);
                West = Math.Min(West, l.Longitude);
                East = Math.Max(East, l.Longitude);
            }
        }

        public double North { get; set; }
        public double South { get; set; }
        public double East { get; set; }
        public double West { get; set; }

        /// <summary>Span of longitude in degrees.</summary>
        public double Width { get { return East - West; } }

        /// <summary>Span of latitude in degrees.</summary>
        public double Height { get { return North - South; } }

        public Location Center { get { return new Location((North + South) / 2, (West + East) / 2); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.######},{1:0.######} {2:0.######},{3:0.######}", North, West, South, East);
        }
    }
}
