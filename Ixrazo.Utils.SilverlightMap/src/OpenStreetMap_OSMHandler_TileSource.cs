/*
 * Tile source that builds each tile address by appending zoom, x and y path segments with an .osm
 * extension to a base URI.
 */
using System;
using Microsoft.Maps.MapControl;
using System.Windows;

namespace Ixrazo.Utils.SilverlightMap
{
    public class OpenStreetMap_OSMHandler_TileSource : TileSource
    {
        public OpenStreetMap_OSMHandler_TileSource(Uri extApplicationBaseUri)
        {
            // The base URI text is joined without a separator, so a trailing slash must already be
            // present; zoom 4, x 3, y 5 gives base plus "4/3/5.osm".
            this.UriFormat = extApplicationBaseUri.ToString() + "{2}/{0}/{1}.osm";
        }

        public override Uri GetUri(int x, int y, int zoomLevel)
        {
            return new Uri(String.Format(this.UriFormat, x, y, zoomLevel));
        }
    }
}
