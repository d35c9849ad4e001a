/*
 * A Bing Maps Silverlight Map subclass that takes its tiles from the hosting web application and
 * stacks six MapLayers, whose content four keeper objects manage. Each dependency property's
 * change callback forwards the values either to a keeper or to one of the view methods ShowRegion,
 * CenterOn and CenterOnDevice. The keepers call back into the map on mouse events and on device
 * moves, and these callbacks set HighlightedDevice or HighlightedTrackItem, re-centre on
 * CenteredDevice or open TrackItemContextMenu. Positions from the view models are converted by
 * MsToStDecimal into the decimal values Location takes, and back by StDecimalToMs. The constructor
 * creates the keepers, so every change callback finds them.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Text;
using System.Windows;
using System.Windows.Input;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SilverlightMap.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using Microsoft.Maps.MapControl;

namespace Ixrazo.Utils.SilverlightMap
{
    /// <summary>
    /// The map of the client: a map showing OpenStreetMap tiles (OpenStreetMapMode, tiles from the
    /// web application's OSM handler) with layers for circles, general polygons, device tracks and
    /// devices. Its properties are what the view models bind to (ISilverlightMap): setting a
    /// collection hands it to the layer keeper (MapDevicesData, MapTracksData, MapCirclesData,
    /// MapGeneralPolygonsData), which then follows its changes; MapViewRegion, MapCenteredPoint
    /// and CenteredDevice move the view; SelectedDevice and SelectedTrackItem are brought to the top
    /// and ringed; HighlightedDevice and HighlightedTrackItem are set by the map when the mouse
    /// points at a device or a track point.
    /// </summary>
    public class OpenStreetMap : Map, ISilverlightMap
    {
        #region Dependency properties

        /// <summary>
        /// This accepts any collection that raises change notifications, unlike the other
        /// collections, which must be an ObservableCollection of one item type. The old and the new
        /// value both go to devicesData.
        /// </summary>
        public static readonly DependencyProperty DevicesProperty = DependencyProperty.Register(
            "Devices", typeof(INotifyCollectionChanged), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).devicesData.DevicesPropertyChanged((INotifyCollectionChanged)e.OldValue, (INotifyCollectionChanged)e.NewValue)));

        public static readonly DependencyProperty DeviceTracksProperty = DependencyProperty.Register(
            "DeviceTracks", typeof(ObservableCollection<MapDeviceTrack>), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).tracksData.DeviceTracksPropertyChanged((ObservableCollection<MapDeviceTrack>)e.OldValue, (ObservableCollection<MapDeviceTrack>)e.NewValue)));

        public static readonly DependencyProperty CirclesProperty = DependencyProperty.Register(
            "Circles", typeof(ObservableCollection<MapCircle>), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).circlesData.CirclesPropertyChanged((ObservableCollection<MapCircle>)e.OldValue, (ObservableCollection<MapCircle>)e.NewValue)));

        /// <summary>
        /// Both the old and the new circle go to circlesData, so the keeper sees what was selected
        /// before.
        /// </summary>
        public static readonly DependencyProperty SelectedCircleProperty = DependencyProperty.Register(
            "SelectedCircle", typeof(MapCircle), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).circlesData.SelectedCirclePropertyChanged((MapCircle)e.OldValue, (MapCircle)e.NewValue)));

        public static readonly DependencyProperty GeneralPolygonsProperty = DependencyProperty.Register(
            "GeneralPolygons", typeof(ObservableCollection<MapGeneralPolygon>), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).polygonsData.GeneralPolygonsPropertyChanged((ObservableCollection<MapGeneralPolygon>)e.OldValue, (ObservableCollection<MapGeneralPolygon>)e.NewValue)));

        /// <summary>
        /// Only the new value is used. A dependency property callback runs only when the value
        /// changes, so setting the same rectangle instance again does not show it again.
        /// </summary>
        public static readonly DependencyProperty MapViewRegionProperty = DependencyProperty.Register(
            "MapViewRegion", typeof(MapLocationRectangle), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).ShowRegion((MapLocationRectangle)e.NewValue)));

        public static readonly DependencyProperty MapCenteredPointProperty = DependencyProperty.Register(
            "MapCenteredPoint", typeof(MapLocation), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).CenterOn((MapLocation)e.NewValue)));

        /// <summary>
        /// A null value makes CenterOnDevice return at once, which leaves the view where it is. It
        /// also makes OnDevicePositionChanged stop following any device.
        /// </summary>
        public static readonly DependencyProperty CenteredDeviceProperty = DependencyProperty.Register(
            "CenteredDevice", typeof(MapDevice), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).CenterOnDevice((MapDevice)e.NewValue)));

        /// <summary>
        /// Only the new device is passed on, and a null value goes to the keeper as well.
        /// </summary>
        public static readonly DependencyProperty SelectedDeviceProperty = DependencyProperty.Register(
            "SelectedDevice", typeof(MapDevice), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).devicesData.MoveDeviceToTopInZAxisAndHighlight((MapDevice)e.NewValue)));

        public static readonly DependencyProperty SelectedTrackItemProperty = DependencyProperty.Register(
            "SelectedTrackItem", typeof(MapDeviceTrackItem), typeof(OpenStreetMap),
            new PropertyMetadata(null, (d, e) => ((OpenStreetMap)d).tracksData.MoveTrackItemToTopInZAxisAndHighlight((MapDeviceTrackItem)e.NewValue)));

        /// <summary>
        /// There is no change callback here: the map writes this property in OnDeviceMouseEnter for
        /// bound readers.
        /// </summary>
        public static readonly DependencyProperty HighlightedDeviceProperty = DependencyProperty.Register(
            "HighlightedDevice", typeof(HighlightedDeviceInfo), typeof(OpenStreetMap), new PropertyMetadata(null));

        /// <summary>
        /// This is written by OnTrackPointMouseEnter and set back to null by
        /// OnTrackPointMouseLeave.
        /// </summary>
        public static readonly DependencyProperty HighlightedTrackItemProperty = DependencyProperty.Register(
            "HighlightedTrackItem", typeof(HighlightedTrackItemInfo), typeof(OpenStreetMap), new PropertyMetadata(null));

        public static readonly DependencyProperty TrackItemContextMenuProperty = DependencyProperty.Register(
            "TrackItemContextMenu", typeof(ITrackItemContextMenu), typeof(OpenStreetMap), new PropertyMetadata(null));

        /// <summary>
        /// Only ShowRegion reads this, so changing it does not move a region that is already shown.
        /// </summary>
        public static readonly DependencyProperty ViewPortWidthPxProperty = DependencyProperty.Register(
            "ViewPortWidthPx", typeof(double?), typeof(OpenStreetMap), new PropertyMetadata(null));

        #endregion

        #region Fields

        /// <summary>
        /// The order in which the constructor adds these layers to Children, not the order of these
        /// fields, decides which layer is drawn above which.
        /// </summary>
        private readonly MapLayer circlesLayer = new MapLayer();
        private readonly MapLayer polygonsLayer = new MapLayer();
        private readonly MapLayer tracksLayer = new MapLayer();
        private readonly MapLayer trackDirectionArrowsLayer = new MapLayer();
        private readonly MapLayer trackPointsLayer = new MapLayer();
        private readonly MapLayer devicesLayer = new MapLayer();

        /// <summary>
        /// The keepers own what is drawn on their layers, and the constructor gives each one the
        /// layers it fills.
        /// </summary>
        private readonly MapDevicesData devicesData;
        private readonly MapTracksData tracksData;
        private readonly MapCirclesData circlesData;
        private readonly MapGeneralPolygonsData polygonsData;

        #endregion

        public OpenStreetMap()
        {
            var mode = new OpenStreetMapMode();
            // Without an absolute host address no tile source is added here, and the mode keeps
            // whatever sources it already has.
            Uri applicationBaseUri = ApplicationBaseUri();
            if (applicationBaseUri != null)
            {
                ((MapTileLayer)mode.Content).TileSources.Add(new OpenStreetMap_OSMHandler_TileSource(applicationBaseUri));
            }
            Mode = mode;

            // Bottom to top: areas first, then the tracks, their arrows and points, devices on top.
            Children.Add(circlesLayer);
            Children.Add(polygonsLayer);
            Children.Add(tracksLayer);
            Children.Add(trackDirectionArrowsLayer);
            Children.Add(trackPointsLayer);
            Children.Add(devicesLayer);

            // OnDeviceMouseEnter and OnDevicePositionChanged are handed to the keeper as
            // callbacks.
            devicesData = new MapDevicesData(this, devicesLayer, OnDeviceMouseEnter, null, OnDevicePositionChanged, null);
            // The track keeper fills three layers: lines, points and direction arrows. The
            // mouse-enter, mouse-leave and right-button-up handlers are all for track points.
            tracksData = new MapTracksData(this, tracksLayer, trackPointsLayer, trackDirectionArrowsLayer,
                                           OnTrackPointMouseEnter, OnTrackPointMouseLeave, null, OnTrackPointMouseRightButtonUp);
            circlesData = new MapCirclesData(this, circlesLayer);
            polygonsData = new MapGeneralPolygonsData(this, polygonsLayer);
        }

        #region Properties

        public INotifyCollectionChanged Devices
        {
            get { return (INotifyCollectionChanged)GetValue(DevicesProperty); }
            set { SetValue(DevicesProperty, value); }
        }

        public ObservableCollection<MapDeviceTrack> DeviceTracks
        {
            get { return (ObservableCollection<MapDeviceTrack>)GetValue(DeviceTracksProperty); }
            set { SetValue(DeviceTracksProperty, value); }
        }

        public ObservableCollection<MapCircle> Circles
        {
            get { return (ObservableCollection<MapCircle>)GetValue(CirclesProperty); }
            set { SetValue(CirclesProperty, value); }
        }

        public MapCircle SelectedCircle
        {
            get { return (MapCircle)GetValue(SelectedCircleProperty); }
            set { SetValue(SelectedCircleProperty, value); }
        }

        public ObservableCollection<MapGeneralPolygon> GeneralPolygons
        {
            get { return (ObservableCollection<MapGeneralPolygon>)GetValue(GeneralPolygonsProperty); }
            set { SetValue(GeneralPolygonsProperty, value); }
        }

        /// <summary>
        /// Setting a region shows all of it (in the part of the map left of ViewPortWidthPx, when set).
        /// </summary>
        public MapLocationRectangle MapViewRegion
        {
            get { return (MapLocationRectangle)GetValue(MapViewRegionProperty); }
            set { SetValue(MapViewRegionProperty, value); }
        }

        /// <summary>
        /// Setting a point centres the map on it at the current zoom level.
        /// </summary>
        public MapLocation MapCenteredPoint
        {
            get { return (MapLocation)GetValue(MapCenteredPointProperty); }
            set { SetValue(MapCenteredPointProperty, value); }
        }

        /// <summary>
        /// The map keeps this device in its centre, also when the device moves.
        /// </summary>
        public MapDevice CenteredDevice
        {
            get { return (MapDevice)GetValue(CenteredDeviceProperty); }
            set { SetValue(CenteredDeviceProperty, value); }
        }

        /// <summary>
        /// The selected device is brought above the others and ringed.
        /// </summary>
        public MapDevice SelectedDevice
        {
            get { return (MapDevice)GetValue(SelectedDeviceProperty); }
            set { SetValue(SelectedDeviceProperty, value); }
        }

        /// <summary>
        /// The selected track point is brought above the others and ringed.
        /// </summary>
        public MapDeviceTrackItem SelectedTrackItem
        {
            get { return (MapDeviceTrackItem)GetValue(SelectedTrackItemProperty); }
            set { SetValue(SelectedTrackItemProperty, value); }
        }

        public HighlightedDeviceInfo HighlightedDevice
        {
            get { return (HighlightedDeviceInfo)GetValue(HighlightedDeviceProperty); }
            set { SetValue(HighlightedDeviceProperty, value); }
        }

        public HighlightedTrackItemInfo HighlightedTrackItem
        {
            get { return (HighlightedTrackItemInfo)GetValue(HighlightedTrackItemProperty); }
            set { SetValue(HighlightedTrackItemProperty, value); }
        }

        /// <summary>
        /// The menu opened for a track point on a right click.
        /// </summary>
        public ITrackItemContextMenu TrackItemContextMenu
        {
            get { return (ITrackItemContextMenu)GetValue(TrackItemContextMenuProperty); }
            set { SetValue(TrackItemContextMenuProperty, value); }
        }

        /// <summary>
        /// Width in pixels of the part of the map (from its left edge) not covered by other
        /// controls; null when the whole map is free.
        /// </summary>
        public double? ViewPortWidthPx
        {
            get { return (double?)GetValue(ViewPortWidthPxProperty); }
            set { SetValue(ViewPortWidthPxProperty, value); }
        }

        #endregion

        #region View

        /// <summary>
        /// Null is ignored, which leaves the current view.
        /// </summary>
        private void ShowRegion(MapLocationRectangle extRegion)
        {
            if (extRegion == null)
                return;

            // The corners are not trusted to be in order, so north and south, and west and east,
            // are taken by Min and Max.
            double lat1 = extRegion.NorthWest.LatitudeMS.MsToStDecimal(), lat2 = extRegion.SouthEast.LatitudeMS.MsToStDecimal();
            double lon1 = extRegion.NorthWest.LongitudeMS.MsToStDecimal(), lon2 = extRegion.SouthEast.LongitudeMS.MsToStDecimal();
            double west = Math.Min(lon1, lon2), east = Math.Max(lon1, lon2);

            // Longitude is linear on the map, so widening the region eastwards by the covered share
            // of the map leaves the region itself in the free part.
            double? freeWidth = ViewPortWidthPx;
            double mapWidth = ViewportSize.Width;
            // For example, with a map 1000 px wide, a free width of 600 px and a region from 10 to
            // 16 degrees: east becomes 10 + 6 * 1000 / 600 = 20. The six degrees of the region
            // then take 600 of the 1000 pixels. A free width that is null, zero or less, or not
            // smaller than the map, leaves east unchanged.
            if (freeWidth.HasValue && freeWidth.Value > 0 && freeWidth.Value < mapWidth)
                east = west + (east - west) * mapWidth / freeWidth.Value;

            // The LocationRect arguments go in the order north, west, south, east.
            SetView(new LocationRect(Math.Max(lat1, lat2), west, Math.Min(lat1, lat2), east));
        }

        /// <summary>
        /// TargetZoomLevel is the zoom the map is heading to, so centring during a zoom animation
        /// keeps that zoom level. The height is passed on as well.
        /// </summary>
        private void CenterOn(MapLocation extLocation)
        {
            if (extLocation != null)
                SetView(new Location(extLocation.LatitudeMS.MsToStDecimal(), extLocation.LongitudeMS.MsToStDecimal(), extLocation.HeightM), TargetZoomLevel);
        }

        /// <summary>
        /// The location the keeper holds for the device comes first. When the keeper has none, the
        /// device's own Position is used, and when neither exists nothing happens.
        /// </summary>
        private void CenterOnDevice(MapDevice extDevice)
        {
            if (extDevice == null)
                return;

            Location deviceLocation;
            // The out value is still assigned when the keeper returns false, so the null check
            // below covers the case where there is no Position either.
            if (!devicesData.GetDeviceLocation(extDevice.DeviceID, out deviceLocation) && extDevice.Position != null)
                deviceLocation = new Location(extDevice.Position.LatitudeMS.MsToStDecimal(), extDevice.Position.LongitudeMS.MsToStDecimal(), extDevice.Position.HeightM);
            if (deviceLocation != null)
                SetView(deviceLocation, TargetZoomLevel);
        }

        #endregion

        #region Layer keepers' notifications

        /// <summary>
        /// The devices keeper calls this when a device moves. The map re-centres only for
        /// CenteredDevice, and the match is by DeviceID, so another instance with the same ID
        /// matches too.
        /// </summary>
        private void OnDevicePositionChanged(Guid extDeviceID)
        {
            MapDevice centeredDevice = CenteredDevice;
            if (centeredDevice != null && centeredDevice.DeviceID == extDeviceID)
                CenterOnDevice(centeredDevice);
        }

        /// <summary>
        /// The highlighted location is the point under the mouse converted to map coordinates, not
        /// the device's stored position. The height comes from the device's Position, or is 0 when
        /// it has none. The pixel point and the viewport size are stored along with it.
        /// </summary>
        private void OnDeviceMouseEnter(MapDevicesData.Device_Location_Pushpin_Container extContainer, Point extPositionPx)
        {
            Location mouseLocation = ViewportPointToLocation(extPositionPx);
            Size viewportSize = ViewportSize;
            HighlightedDevice = new HighlightedDeviceInfo(
                extContainer.Device,
                new MapImmutableLocation(Conversion.StDecimalToMs(mouseLocation.Latitude), Conversion.StDecimalToMs(mouseLocation.Longitude), extContainer.Device.Position != null ? extContainer.Device.Position.HeightM : (short)0),
                extPositionPx, viewportSize.Width, viewportSize.Height);
        }

        /// <summary>
        /// Unlike the device case, the pixel point here is the track point's own location projected
        /// onto the viewport, not the mouse position.
        /// </summary>
        private void OnTrackPointMouseEnter(MapTracksData.TrackItem_Location_Pushpin_Container extContainer)
        {
            Size viewportSize = ViewportSize;
            HighlightedTrackItem = new HighlightedTrackItemInfo(extContainer.TrackItem, LocationToViewportPoint(extContainer.MapLocation), viewportSize.Width, viewportSize.Height);
        }

        private void OnTrackPointMouseLeave()
        {
            HighlightedTrackItem = null;
        }

        /// <summary>
        /// The menu is given the track item before it is opened. Nothing happens when no menu is
        /// bound, and the event arguments are not used.
        /// </summary>
        private void OnTrackPointMouseRightButtonUp(MapTracksData.TrackItem_Location_Pushpin_Container extContainer, MouseButtonEventArgs e)
        {
            ITrackItemContextMenu menu = TrackItemContextMenu;
            if (menu != null)
            {
                menu.TrackItem = extContainer.TrackItem;
                menu.IsOpen = true;
            }
        }

        #endregion

        /// <summary>
        /// The address of the web application that serves this client: the page's host and the
        /// path of the .xap up to its ClientBin folder; null when the application has no address.
        /// </summary>
        private static Uri ApplicationBaseUri()
        {
            Application application = Application.Current;
            // A missing or relative source gives null, and the constructor then adds no tile
            // source.
            if (application == null || application.Host == null || application.Host.Source == null || !application.Host.Source.IsAbsoluteUri)
                return null;

            Uri source = application.Host.Source;
            var path = new StringBuilder("/");
            // The path segments are kept until the first "ClientBin" segment or .xap file name,
            // compared case-insensitively. For example, "/app/ClientBin/Client.xap" gives "/app/",
            // and "/Client.xap" gives "/".
            foreach (string segment in source.AbsolutePath.Split('/'))
            {
                if (segment.Length == 0)
                    continue;
                if (String.Compare(segment, "ClientBin", StringComparison.OrdinalIgnoreCase) == 0 || segment.EndsWith(".xap", StringComparison.OrdinalIgnoreCase))
                    break;
                // Each kept segment is followed by a slash, so the result always ends with "/".
                path.Append(segment + '/');
            }
            // Only the scheme, host, port and the shortened path are kept, so any query or
            // fragment of the source is dropped.
            return new UriBuilder(source.Scheme, source.Host, source.Port, path.ToString()).Uri;
        }
    }
}
