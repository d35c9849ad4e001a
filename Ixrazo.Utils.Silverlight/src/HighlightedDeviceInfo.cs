namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using System.Windows;

    #endregion

    /// <summary>
    /// What the map reports when the mouse points at a device: the device, the map point under
    /// the mouse (geographic and in pixels from the map's top-left corner) and the size of the map
    /// in pixels, so that an info box can be placed toward the map's interior.
    /// </summary>
    public class HighlightedDeviceInfo
    {
        #region Constructors

        public HighlightedDeviceInfo(MapDevice extDevice, MapImmutableLocation extMousePositionInMapView, Point extMousePositionInMapViewPx, double extMapWidthPx, double extMapHeightPx)
        {
            if (extDevice == null)
                throw new ArgumentNullException("extDevice");
            if (extMousePositionInMapView == null)
                throw new ArgumentNullException("extMousePositionInMapView");

            Device = extDevice;
            MousePositionInMapView = extMousePositionInMapView;
            MousePositionInMapViewPx = extMousePositionInMapViewPx;
            MapWidthPx = extMapWidthPx;
            MapHeightPx = extMapHeightPx;
        }

        #endregion

        #region Properties

        public MapDevice Device { get; private set; }

        public MapImmutableLocation MousePositionInMapView { get; private set; }

        public Point MousePositionInMapViewPx { get; private set; }

        public double MapWidthPx { get; private set; }

        public double MapHeightPx { get; private set; }

        #endregion
    }
}
