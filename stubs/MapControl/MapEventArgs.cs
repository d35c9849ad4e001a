// Stand-in for the Bing Maps Silverlight control's MapEventArgs (Microsoft.Maps.MapControl), the
// arguments of the map's view-change events.
using System;

namespace Microsoft.Maps.MapControl
{
    public class MapEventArgs : EventArgs
    {
        public MapEventArgs() { }
    }
}
