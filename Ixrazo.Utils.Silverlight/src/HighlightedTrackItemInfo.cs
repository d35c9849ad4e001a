namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using System.Windows;

    #endregion

    /// <summary>
    /// What the map reports when the mouse points at a track point: the track item, where it is
    /// on the map in pixels from the map's top-left corner, and the size of the map in pixels.
    /// </summary>
    public class HighlightedTrackItemInfo
    {
        #region Constructors

        public HighlightedTrackItemInfo(MapDeviceTrackItem extTrackItem, Point extPositionInMapView, double extMapWidthPx, double extMapHeightPx)
        {
            if (extTrackItem == null)
                throw new ArgumentNullException("extTrackItem");

            TrackItem = extTrackItem;
            PositionInMapView = extPositionInMapView;
            MapWidthPx = extMapWidthPx;
            MapHeightPx = extMapHeightPx;
        }

        #endregion

        #region Properties

        public MapDeviceTrackItem TrackItem { get; private set; }

        public Point PositionInMapView { get; private set; }

        public double MapWidthPx { get; private set; }

        public double MapHeightPx { get; private set; }

        #endregion
    }
}
