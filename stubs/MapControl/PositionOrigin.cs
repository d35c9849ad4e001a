// Stand-in for the Bing Maps Silverlight control's PositionOrigin (Microsoft.Maps.MapControl):
// which point of an element (as fractions of its width and height) sits on its map position.
using System;
using System.Globalization;

namespace Microsoft.Maps.MapControl
{
    /// <summary>
    /// Names a point of an element as fractions of its width and height, with named corners and a
    /// centre, and compares two points by exact X and Y values.
    /// </summary>
    public struct PositionOrigin : IEquatable<PositionOrigin>
    {
        public PositionOrigin(double horizontalOrigin, double verticalOrigin) : this()
        {
            X = horizontalOrigin;
            Y = verticalOrigin;
        }

        public double X { get; set; }
        public double Y { get; set; }

        public static PositionOrigin TopLeft { get { return new PositionOrigin(0, 0); } }
        public static PositionOrigin TopRight { get { return new PositionOrigin(1, 0); } }
        public static PositionOrigin Center { get { return new PositionOrigin(0.5, 0.5); } }
        public static PositionOrigin BottomLeft { get { return new PositionOrigin(0, 1); } }
        public static PositionOrigin BottomRight { get { return new PositionOrigin(1, 1); } }

        public bool Equals(PositionOrigin other) { return X == other.X && Y == other.Y; }
        public override bool Equals(object obj) { return obj is PositionOrigin && Equals((PositionOrigin)obj); }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397); }
        public static bool operator ==(PositionOrigin a, PositionOrigin b) { return a.Equals(b); }
        public static bool operator !=(PositionOrigin a, PositionOrigin b) { return !a.Equals(b); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
        }
    }
}
