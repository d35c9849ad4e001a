// Stand-in for the Bing Maps Silverlight control's MapLayer (Microsoft.Maps.MapControl): a panel
// whose children carry their map position (a Location), the point of the child that sits on it
// (PositionOrigin) and a pixel offset as attached properties. Nothing is laid out or drawn; the
// values are kept for whoever reads them.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Maps.MapControl
{
    public class MapLayer : Panel
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.RegisterAttached("Position", typeof(Location), typeof(MapLayer), new PropertyMetadata(null));

        public static readonly DependencyProperty PositionOriginProperty =
            DependencyProperty.RegisterAttached("PositionOrigin", typeof(PositionOrigin), typeof(MapLayer), new PropertyMetadata(PositionOrigin.TopLeft));

        public static readonly DependencyProperty PositionOffsetProperty =
            DependencyProperty.RegisterAttached("PositionOffset", typeof(Point), typeof(MapLayer), new PropertyMetadata(new Point()));

        public static Location GetPosition(DependencyObject dependencyObject)
        {
            return (Location)dependencyObject.GetValue(PositionProperty);
        }

        public static void SetPosition(DependencyObject dependencyObject, Location location)
        {
            dependencyObject.SetValue(PositionProperty, location);
        }

        public static PositionOrigin GetPositionOrigin(DependencyObject dependencyObject)
        {
            return (PositionOrigin)dependencyObject.GetValue(PositionOriginProperty);
        }

        public static void SetPositionOrigin(DependencyObject dependencyObject, PositionOrigin origin)
        {
            dependencyObject.SetValue(PositionOriginProperty, origin);
        }

        public static Point GetPositionOffset(DependencyObject dependencyObject)
        {
            return (Point)dependencyObject.GetValue(PositionOffsetProperty);
        }

        public static void SetPositionOffset(DependencyObject dependencyObject, Point offset)
        {
            dependencyObject.SetValue(PositionOffsetProperty, offset);
        }

        /// <summary>Adds the element at the location.</summary>
        public void AddChild(UIElement element, Location location)
        {
            SetPosition(element, location);
            Children.Add(element);
        }

        /// <summary>Adds the element at the location, moved by the offset in pixels.</summary>
        public void AddChild(UIElement element, Location location, Point offset)
        {
            SetPosition(element, location);
            SetPositionOffset(element, offset);
            Children.Add(element);
        }

        /// <summary>Adds the element with the given point of it on the location.</summary>
        public void AddChild(UIElement element, Location location, PositionOrigin origin)
        {
            SetPosition(element, location);
            SetPositionOrigin(element, origin);
            Children.Add(element);
        }
    }
}
