// Stand-in for the Bing Maps Silverlight control's map (Microsoft.Maps.MapControl.Core.MapBase and
// Microsoft.Maps.MapControl.Map). No tiles are fetched and nothing is drawn: the control keeps its
// children and its view - centre, zoom level and viewport size (the size the host gives the
// control, else 800 x 600) - and does the view's geographic arithmetic for real, in Web Mercator
// with 256-pixel tiles (zoom level z: a world of 256 * 2^z pixels). Setting the view sets the
// target view at once; the change itself is made from the UI dispatcher's queue, as the real
// control animated it: ViewChangeStart, then the view takes the target values, ViewChangeOnFrame,
// ViewChangeEnd. Several view changes set before the queue runs make one change, to the last.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Microsoft.Maps.MapControl.Core
{
    [ContentProperty("Children")]
    public abstract class MapBase : Control
    {
        internal const double TileSizePx = 256;
        private const double MaxLatitude = 85.05112878;
        private const double DefaultViewportWidth = 800;
        private const double DefaultViewportHeight = 600;

        private readonly UIElementCollection children;
        private MapMode mode;
        private Location center = new Location(0, 0);
        private double zoomLevel = 1;
        private Location targetCenter = new Location(0, 0);
        private double targetZoomLevel = 1;
        private bool viewChangePending;

        protected MapBase()
        {
            children = new UIElementCollection(this);
            Mode = new MercatorMode();
        }

        public event EventHandler<MapEventArgs> ViewChangeStart;
        public event EventHandler<MapEventArgs> ViewChangeOnFrame;
        public event EventHandler<MapEventArgs> ViewChangeEnd;

        /// <summary>The elements (layers, shapes, pushpins) on the map.</summary>
        public UIElementCollection Children
        {
            get { return children; }
        }

        public MapMode Mode
        {
            get { return mode; }
            set
            {
                if (mode != null && mode.Content != null) FrameworkElement.Detach(mode.Content);
                mode = value;
                if (mode != null && mode.Content != null) FrameworkElement.Attach(this, mode.Content);
                // The new mode may offer other zoom levels: the view keeps within them.
                if (mode != null && (targetZoomLevel < mode.ZoomRange.From || targetZoomLevel > mode.ZoomRange.To))
                    SetView(targetCenter, targetZoomLevel);
            }
        }

        /// <summary>The size of the map on screen: the size the host gave the control, else 800 x 600.</summary>
        public Size ViewportSize
        {
            get
            {
                return new Size(ActualWidth > 0 ? ActualWidth : DefaultViewportWidth,
                                ActualHeight > 0 ? ActualHeight : DefaultViewportHeight);
            }
        }

        public Location Center
        {
            get { return center; }
            set { SetView(value, targetZoomLevel); }
        }

        public Location TargetCenter
        {
            get { return targetCenter; }
        }

        public double ZoomLevel
        {
            get { return zoomLevel; }
            set { SetView(targetCenter, value); }
        }

        public double TargetZoomLevel
        {
            get { return targetZoomLevel; }
        }

        /// <summary>The area the map shows now.</summary>
        public LocationRect BoundingRectangle
        {
            get { return ViewRect(center, zoomLevel); }
        }

        /// <summary>The area the map shows once the view change under way is done.</summary>
        public LocationRect TargetBoundingRectangle
        {
            get { return ViewRect(targetCenter, targetZoomLevel); }
        }

        public void SetView(Location center, double zoomLevel)
        {
            if (center == null) throw new ArgumentNullException("center");
            Range<double> range = mode != null ? mode.ZoomRange : new Range<double>(1, 21);
            targetZoomLevel = Math.Max(range.From, Math.Min(range.To, zoomLevel));
            targetCenter = new Location(ClampLatitude(center.Latitude), center.Longitude, center.Altitude);
            if (!viewChangePending)
            {
                viewChangePending = true;
                Dispatcher.BeginInvoke(new Action(ApplyView));
            }
        }

        /// <summary>Centres the rectangle and takes the highest zoom level at which all of it is shown.</summary>
        public void SetView(LocationRect boundingRectangle)
        {
            if (boundingRectangle == null) throw new ArgumentNullException("boundingRectangle");
            Size vp = ViewportSize;
            double x1 = WorldX(boundingRectangle.West), x2 = WorldX(boundingRectangle.East);
            double y1 = WorldY(boundingRectangle.North), y2 = WorldY(boundingRectangle.South);
            double dx = Math.Abs(x2 - x1), dy = Math.Abs(y2 - y1);
            double zoomX = dx > 0 ? Math.Log(vp.Width / (TileSizePx * dx), 2) : double.PositiveInfinity;
            double zoomY = dy > 0 ? Math.Log(vp.Height / (TileSizePx * dy), 2) : double.PositiveInfinity;
            double zoom = Math.Min(zoomX, zoomY);
            if (double.IsPositiveInfinity(zoom)) zoom = mode != null ? mode.ZoomRange.To : 21;
            SetView(new Location(LatitudeOfWorldY((y1 + y2) / 2), LongitudeOfWorldX((x1 + x2) / 2)), zoom);
        }

        /// <summary>Where the location is on the map now, in pixels from the map's top-left corner.</summary>
        public Point LocationToViewportPoint(Location location)
        {
            Size vp = ViewportSize;
            double scale = WorldSizePx(zoomLevel);
            return new Point((WorldX(location.Longitude) - WorldX(center.Longitude)) * scale + vp.Width / 2,
                             (WorldY(location.Latitude) - WorldY(center.Latitude)) * scale + vp.Height / 2);
        }

        /// <summary>The location under the point (pixels from the map's top-left corner) now.</summary>
        public Location ViewportPointToLocation(Point viewportPoint)
        {
            return PointToLocation(viewportPoint, center, zoomLevel);
        }

        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            UIElement content = mode != null ? mode.Content : null;
            if (content != null) yield return content;
            foreach (var c in children) yield return c;
        }

        private void ApplyView()
        {
            viewChangePending = false;
            if (ViewChangeStart != null) ViewChangeStart(this, new MapEventArgs());
            center = targetCenter;
            zoomLevel = targetZoomLevel;
            if (ViewChangeOnFrame != null) ViewChangeOnFrame(this, new MapEventArgs());
            if (ViewChangeEnd != null) ViewChangeEnd(this, new MapEventArgs());
        }

        private LocationRect ViewRect(Location c, double z)
        {
            Size vp = ViewportSize;
            Location nw = PointToLocation(new Point(0, 0), c, z);
            Location se = PointToLocation(new Point(vp.Width, vp.Height), c, z);
            return new LocationRect(nw.Latitude, Math.Max(-180, nw.Longitude), se.Latitude, Math.Min(180, se.Longitude));
        }

        private Location PointToLocation(Point p, Location c, double z)
        {
            Size vp = ViewportSize;
            double scale = WorldSizePx(z);
            double x = WorldX(c.Longitude) + (p.X - vp.Width / 2) / scale;
            double y = WorldY(c.Latitude) + (p.Y - vp.Height / 2) / scale;
            return new Location(LatitudeOfWorldY(Math.Max(0, Math.Min(1, y))), LongitudeOfWorldX(x));
        }

        // Web Mercator on a world of size 1 (zoom level 0 has one 256-pixel tile).
        private static double WorldSizePx(double z) { return TileSizePx * Math.Pow(2, z); }

        private static double WorldX(double longitude) { return (longitude + 180) / 360; }

        private static double WorldY(double latitude)
        {
            double s = Math.Sin(ClampLatitude(latitude) * Math.PI / 180);
            return 0.5 - Math.Log((1 + s) / (1 - s)) / (4 * Math.PI);
        }

        private static double LongitudeOfWorldX(double x) { return x * 360 - 180; }

        private static double LatitudeOfWorldY(double y)
        {
            return 90 - 360 * Math.Atan(Math.Exp((y - 0.5) * 2 * Math.PI)) / Math.PI;
        }

        private static double ClampLatitude(double latitude)
        {
            return Math.Max(-MaxLatitude, Math.Min(MaxLatitude, latitude));
        }
    }
}

namespace Microsoft.Maps.MapControl
{
    /// <summary>The map control.</summary>
    public class Map : Core.MapBase
    {
        public Map() { }
    }
}
