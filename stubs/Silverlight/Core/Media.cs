// Stand-in for the parts of Silverlight's System.Windows.Media that the element types need:
// brushes and colours keep their values; geometry and transforms are not drawn.
using System;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }

        /// <summary>Parses "#AARRGGBB", "#RRGGBB" or a colour name of Colors, as XAML writes it.</summary>
        public static Color Parse(string s)
        {
            s = s.Trim();
            if (s.StartsWith("#"))
            {
                uint v = uint.Parse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (s.Length <= 7) v |= 0xFF000000;
                return FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            var p = typeof(Colors).GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return p != null ? (Color)p.GetValue(null, null) : Colors.Transparent;
        }
    }

    /// <summary>
    /// Only eight of Silverlight's named colours are defined here; names such as Yellow or Gray are
    /// missing, so Color.Parse("Yellow") falls through to Transparent.
    /// </summary>
    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
        public static Color LightGray { get { return Color.FromArgb(255, 211, 211, 211); } }
    }

    public abstract class Brush : DependencyObject
    {
        public double Opacity { get; set; } = 1.0;

        /// <summary>Parses a colour as XAML writes it into a SolidColorBrush.</summary>
        public static Brush Parse(string s) { return new SolidColorBrush(Color.Parse(s)); }
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
        public override string ToString() { return Color.ToString(); }
    }

    public abstract class ImageSource : DependencyObject { }

    public abstract class Geometry : DependencyObject { }

    public class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }

    public abstract class GeneralTransform : DependencyObject
    {
        /// <summary>
        /// Returns the point unchanged for every transform, where Silverlight maps it through the
        /// transform, so a MatrixTransform here never moves a point.
        /// </summary>
        public Point Transform(Point point) { return point; }
    }

    public abstract class Transform : GeneralTransform { }

    public class MatrixTransform : Transform { }

    public abstract class Effect : DependencyObject { }
}

namespace System.Windows.Markup
{
    /// <summary>Names the property that XAML content goes into.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public sealed class XmlLanguage
    {
        private XmlLanguage(string ietfLanguageTag) { IetfLanguageTag = ietfLanguageTag; }
        public string IetfLanguageTag { get; private set; }
        public static XmlLanguage GetLanguage(string ietfLanguageTag) { return new XmlLanguage(ietfLanguageTag); }
    }
}
