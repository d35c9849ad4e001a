using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.SILBL.Interface
{
    /// <summary>
    /// Classifies a ride as private or business from device inputs and configuration.
    /// </summary>
    public interface IRideTypeDetector
    {
        /// <summary>
        /// Detects the ride type for extDeviceConfg using input data from extDeviceState
        /// </summary>
        /// <param name="extDeviceConfg">Ride type detection configuration parameters</param>
        /// <param name="extDeviceState">Input device state</param>
        /// <returns>Detected ride type</returns>
        RideType DetectRideType(WatchedDeviceConfig extDeviceConfg, IWatchedDeviceState extDeviceState);
    }
}
