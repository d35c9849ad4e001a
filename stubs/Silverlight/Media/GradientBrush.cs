// Stand-in for Silverlight's gradient brushes (System.Windows.Media.LinearGradientBrush,
// GradientStop, GradientStopCollection): the stops are kept; nothing is drawn.
using System;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public sealed class GradientStop : DependencyObject
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public sealed class GradientStopCollection : Collection<GradientStop> { }

    [ContentProperty("GradientStops")]
    public abstract class GradientBrush : Brush
    {
        private GradientStopCollection gradientStops = new GradientStopCollection();

        public GradientStopCollection GradientStops
        {
            get { return gradientStops; }
            set { gradientStops = value ?? new GradientStopCollection(); }
        }
    }

    public sealed class LinearGradientBrush : GradientBrush
    {
        public LinearGradientBrush() { }

        /// <summary>A gradient through the given stops along the angle (degrees); the angle is not kept, nothing is drawn.</summary>
        public LinearGradientBrush(GradientStopCollection gradientStopCollection, double angle)
        {
            GradientStops = gradientStopCollection;
        }
    }
}
