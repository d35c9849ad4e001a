// Stand-in for Silverlight's System.Windows.Shapes (Shape, Line, Ellipse) as the XAML uses them:
// the stroke and the coordinates are kept; nothing is drawn.
using System;
using System.Windows.Media;

namespace System.Windows.Shapes
{
    public abstract class Shape : FrameworkElement
    {
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; } = 1.0;
    }

    public sealed class Line : Shape
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
    }

    public sealed class Ellipse : Shape { }
}
