/*
 * Contract for a context menu attached to a single map track item, with open state, items and data
 * context.
 */
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Utils.SilverlightMap.Interface
{
    public interface ITrackItemContextMenu
    {
        MapDeviceTrackItem TrackItem { get; set; }
        bool IsOpen { get; set; }
        ItemCollection Items { get; }
        object DataContext { get; set; }
    }
}
