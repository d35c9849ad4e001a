/*
 * Mercator map mode whose displayed content is one tile layer, created once per instance and
 * returned on every Content read.
 */
using Microsoft.Maps.MapControl.Core;
using Microsoft.Maps.MapControl;
using System.Windows;

namespace Ixrazo.Utils.SilverlightMap
{
    /// <summary>
    /// mercatormode: https://en.wikipedia.org/wiki/Mercator_projection
    /// </summary>

    public class OpenStreetMapMode : MercatorMode
    {
        MapTileLayer tileLayer;

        public OpenStreetMapMode()
        {
            tileLayer = new MapTileLayer();
        }

        public override UIElement Content
        {
            get { return tileLayer; }
        }
    }
}
