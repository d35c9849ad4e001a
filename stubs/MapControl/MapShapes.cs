// Stand-in for the Bing Maps Silverlight control's map shapes (Microsoft.Maps.MapControl:
// MapShapeBase, MapPolygon, MapPolyline): a line or an area through a list of locations, with its
// brushes and pen settings kept; nothing is drawn.
using System;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Maps.MapControl
{
    public abstract class MapShapeBase : FrameworkElement
    {
        public static readonly DependencyProperty LocationsProperty =
            DependencyProperty.Register("Locations", typeof(LocationCollection), typeof(MapShapeBase), new PropertyMetadata(null));

        public LocationCollection Locations
        {
            get { return (LocationCollection)GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public PenLineJoin StrokeLineJoin { get; set; }
        public PenLineCap StrokeStartLineCap { get; set; }
        public PenLineCap StrokeEndLineCap { get; set; }
    }

    public class MapPolygon : MapShapeBase
    {
        public FillRule FillRule { get; set; }
    }

    public class MapPolyline : MapShapeBase
    {
    }
}
