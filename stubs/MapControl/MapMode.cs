// Stand-in for the Bing Maps Silverlight control's map modes (Microsoft.Maps.MapControl.Core:
// MapMode, MercatorMode): a mode offers the zoom levels the map may take and the element that
// shows its map imagery (Content). The projection is Web Mercator (MapBase does the arithmetic).
using System;
using System.Windows;

namespace Microsoft.Maps.MapControl.Core
{
    public abstract class MapMode
    {
        /// <summary>The element showing the mode's imagery (a tile layer), or null.</summary>
        public virtual UIElement Content
        {
            get { return null; }
        }

        /// <summary>The zoom levels this mode offers.</summary>
        public virtual Range<double> ZoomRange
        {
            get { return new Range<double>(1, 21); }
        }
    }

    public class MercatorMode : MapMode
    {
        public MercatorMode() { }
    }
}
