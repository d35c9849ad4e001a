// Stand-in for Silverlight's path geometry (System.Windows.Media.PathGeometry, PathFigure,
// LineSegment and their collections) and the stroke enums: the figures are kept as data, as a
// clip or a map shape holds them; nothing is drawn.
using System;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public enum FillRule { EvenOdd = 0, Nonzero = 1 }

    public enum PenLineCap { Flat = 0, Square = 1, Round = 2, Triangle = 3 }

    public enum PenLineJoin { Miter = 0, Bevel = 1, Round = 2 }

    public abstract class PathSegment : DependencyObject { }

    public sealed class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }

    public sealed class PathSegmentCollection : Collection<PathSegment> { }

    [ContentProperty("Segments")]
    public sealed class PathFigure : DependencyObject
    {
        private PathSegmentCollection segments = new PathSegmentCollection();

        public PathSegmentCollection Segments
        {
            get { return segments; }
            set { segments = value ?? new PathSegmentCollection(); }
        }

        public Point StartPoint { get; set; }
        public bool IsClosed { get; set; }
    }

    public sealed class PathFigureCollection : Collection<PathFigure> { }

    [ContentProperty("Figures")]
    public sealed class PathGeometry : Geometry
    {
        private PathFigureCollection figures = new PathFigureCollection();

        public PathFigureCollection Figures
        {
            get { return figures; }
            set { figures = value ?? new PathFigureCollection(); }
        }
    }
}
