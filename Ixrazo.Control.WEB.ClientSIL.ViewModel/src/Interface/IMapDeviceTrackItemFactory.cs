/*
 * Declares a factory that turns a device state into a map track item and reports a TrackItemEvent.
 * Stop context is carried between calls by ref.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IMapDeviceTrackItemFactory
    {
        MapDeviceTrackItem Create(IWatchedDeviceState extState, WatchedDeviceConfig extConfig, ref MapDeviceTrackItem extPrevVehicleStopItem, bool extAddInfoFlagsToMap, IWatchedDeviceState extPrevState, out TrackItemEvent extTrackItemEvent);
        
        /// <summary>
        /// This overload also carries the matching ignition-on item and state by ref, so callers
        /// must keep these variables alive across successive states.
        /// </summary>
        MapDeviceTrackItem Create(
            // from new state
            IWatchedDeviceState extState, WatchedDeviceConfig extConfig, 
            // from prev ignition on
            ref MapDeviceTrackItem extMatchingIgnOnItem, ref IWatchedDeviceState extMatchingIgnOnState,
            // from prev state
            ref MapDeviceTrackItem extPrevVehicleStopItem, bool extAddInfoFlagsToMap, IWatchedDeviceState extPrevState, out TrackItemEvent extTrackItemEvent);
    }
}
