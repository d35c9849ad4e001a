// Stand-in for the Bing Maps Silverlight control's TileSource and MapTileLayer
// (Microsoft.Maps.MapControl): a tile source turns a tile (x, y, zoom level; 256-pixel tiles of
// the Web Mercator world) into the address of its image; a tile layer holds tile sources. No tile
// is fetched or drawn.
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;

namespace Microsoft.Maps.MapControl
{
    public class TileSource
    {
        public TileSource() { }

        /// <summary>The address pattern of a tile; "{quadkey}" stands for the tile's quad key.</summary>
        public string UriFormat { get; set; }

        public virtual Uri GetUri(int x, int y, int zoomLevel)
        {
            if (UriFormat == null) return null;
            return new Uri(UriFormat.Replace("{quadkey}", QuadKey(x, y, zoomLevel)), UriKind.RelativeOrAbsolute);
        }

        private static string QuadKey(int x, int y, int zoomLevel)
        {
            var sb = new StringBuilder();
            for (int i = zoomLevel; i > 0; i--)
            {
                int mask = 1 << (i - 1), digit = 0;
                if ((x & mask) != 0) digit += 1;
                if ((y & mask) != 0) digit += 2;
                sb.Append(digit);
            }
            return sb.ToString();
        }
    }

    public class MapTileLayer : FrameworkElement
    {
        private readonly ObservableCollection<TileSource> tileSources = new ObservableCollection<TileSource>();

        public ObservableCollection<TileSource> TileSources { get { return tileSources; } }
    }
}
