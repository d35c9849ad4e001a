// Stand-in for Silverlight's basic value types of System.Windows (points, sizes, enums, routed events).
using System;
using System.Globalization;

namespace System.Windows
{
    public enum Visibility { Visible = 0, Collapsed = 1 }
    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }
    public enum TextAlignment { Center, Left, Right, Justify }
    public enum TextWrapping { Wrap, NoWrap }
    public enum GridUnitType { Auto, Pixel, Star }
    public enum WindowState { Normal, Minimized, Maximized }

    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public override string ToString() { return X.ToString(CultureInfo.InvariantCulture) + "," + Y.ToString(CultureInfo.InvariantCulture); }
        public override bool Equals(object o) { return o is Point && this == (Point)o; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode(); }
        public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Point a, Point b) { return !(a == b); }
    }

    public struct Size
    {
        /// <summary>
        /// Negative sizes are kept: new Size(-1, 0) is stored and IsEmpty is then true, where
        /// Silverlight's constructor throws ArgumentException for a negative width or height.
        /// </summary>
        public Size(double width, double height) : this() { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static Size Empty { get { return new Size(double.NegativeInfinity, double.NegativeInfinity); } }
        public bool IsEmpty { get { return Width < 0; } }
    }

    public struct Rect
    {
        /// <summary>
        /// A negative width or height is stored as given, where Silverlight's Rect constructor
        /// throws ArgumentException; the Rect(Point, Point) constructor below always gives
        /// non-negative ones.
        /// </summary>
        public Rect(double x, double y, double width, double height) : this() { X = x; Y = y; Width = width; Height = height; }
        public Rect(Point p1, Point p2) : this(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y)) { }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return X + Width; } }
        public double Bottom { get { return Y + Height; } }
        public bool Contains(Point p) { return p.X >= X && p.X <= Right && p.Y >= Y && p.Y <= Bottom; }
    }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }
        public Thickness(double left, double top, double right, double bottom) : this() { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }

        /// <summary>Parses "1", "1,2" or "1,2,3,4" as XAML writes it.</summary>
        public static Thickness Parse(string s)
        {
            var p = Array.ConvertAll(s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries), x => double.Parse(x, CultureInfo.InvariantCulture));
            if (p.Length == 1) return new Thickness(p[0]);
            if (p.Length == 2) return new Thickness(p[0], p[1], p[0], p[1]);
            return new Thickness(p[0], p[1], p[2], p[3]);
        }
    }

    public struct CornerRadius
    {
        public CornerRadius(double uniformRadius) : this() { TopLeft = TopRight = BottomRight = BottomLeft = uniformRadius; }
        public double TopLeft { get; set; }
        public double TopRight { get; set; }
        public double BottomRight { get; set; }
        public double BottomLeft { get; set; }
        /// <summary>
        /// Only the first number is read, so "1,2,3,4" gives radius 1 on all four corners, where
        /// Silverlight's XAML gives each corner its own value.
        /// </summary>
        public static CornerRadius Parse(string s) { return new CornerRadius(double.Parse(s.Split(',')[0], CultureInfo.InvariantCulture)); }
    }

    public struct GridLength
    {
        public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
        public GridLength(double value, GridUnitType type) : this() { Value = value; GridUnitType = type; }
        public double Value { get; private set; }
        public GridUnitType GridUnitType { get; private set; }
        public static GridLength Auto { get { return new GridLength(1, GridUnitType.Auto); } }

        /// <summary>Parses "Auto", "*", "2*" or a pixel value as XAML writes it.</summary>
        public static GridLength Parse(string s)
        {
            s = s.Trim();
            if (string.Equals(s, "Auto", StringComparison.OrdinalIgnoreCase)) return Auto;
            if (s.EndsWith("*")) return new GridLength(s.Length == 1 ? 1 : double.Parse(s.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star);
            return new GridLength(double.Parse(s, CultureInfo.InvariantCulture));
        }
    }

    public sealed class RoutedEvent
    {
        internal RoutedEvent(string name) { Name = name; }
        internal string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class SizeChangedEventArgs : RoutedEventArgs
    {
        public SizeChangedEventArgs(Size previousSize, Size newSize) { PreviousSize = previousSize; NewSize = newSize; }
        public Size PreviousSize { get; private set; }
        public Size NewSize { get; private set; }
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
        public ExceptionRoutedEventArgs(Exception errorException) { ErrorException = errorException; }
        public Exception ErrorException { get; private set; }
    }
}
