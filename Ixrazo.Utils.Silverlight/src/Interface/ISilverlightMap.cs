/*
 * Describes the state a map view binds to: device tracks, devices, circles, the visible region,
 * the centre point and the highlighted, centred or selected items.
 */
using Ixrazo.Utils.Silverlight.Interface;
using System.Collections.Specialized;

namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface ISilverlightMap
	{
		System.Collections.ObjectModel.ObservableCollection<MapDeviceTrack> DeviceTracks { get; set; }
		MapLocationRectangle MapViewRegion { get; set; }
		HighlightedTrackItemInfo HighlightedTrackItem { get; set; }
		/// <summary>
		/// Unlike the other collections, this is typed only as INotifyCollectionChanged, so callers
		/// can rely on change notifications but not on list access.
		/// </summary>
		INotifyCollectionChanged Devices { get; set; }
		HighlightedDeviceInfo HighlightedDevice { get; set; }
		MapLocation MapCenteredPoint { get; set; }
		MapDevice CenteredDevice { get; set; }
		System.Collections.ObjectModel.ObservableCollection<MapCircle> Circles { get; set; }
		MapCircle SelectedCircle { get; set; }
	}
}
