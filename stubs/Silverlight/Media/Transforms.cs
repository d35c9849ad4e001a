// Stand-in for Silverlight's render transforms and projections (System.Windows.Media
// ScaleTransform, RotateTransform, TranslateTransform, TransformGroup, PlaneProjection) as the
// XAML and the code use them: the values are kept (animations set their end values on them);
// nothing is drawn.
using System;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public sealed class ScaleTransform : Transform
    {
        public double ScaleX { get; set; } = 1.0;
        public double ScaleY { get; set; } = 1.0;
        public double CenterX { get; set; }
        public double CenterY { get; set; }
    }

    public sealed class RotateTransform : Transform
    {
        public double Angle { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
    }

    public sealed class TranslateTransform : Transform
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public sealed class TransformCollection : Collection<Transform> { }

    [ContentProperty("Children")]
    public sealed class TransformGroup : Transform
    {
        private TransformCollection children = new TransformCollection();

        public TransformCollection Children
        {
            get { return children; }
            set { children = value ?? new TransformCollection(); }
        }
    }

    public abstract class Projection : DependencyObject { }

    public sealed class PlaneProjection : Projection
    {
        public double RotationX { get; set; }
        public double CenterOfRotationY { get; set; } = 0.5;
    }
}
