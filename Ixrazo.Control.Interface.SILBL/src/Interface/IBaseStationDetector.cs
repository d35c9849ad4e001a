using System;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.Interface.SILBL.Interface
{
    /// <summary>
    /// Decides whether a device's new state places it inside a configured base station.
    /// </summary>
    public interface IBaseStationDetector
    {
        /// <summary>
        /// Detects if the vehicle/device has left or entered a base station
        /// </summary>
        /// <param name="extCfg">Device configuration for this device, or null if this is not a watched device</param>
        /// <param name="extState">New state of this device</param>
        /// <param name="extBaseStationIndex">Index of base station left or entered, -1 if no luck</param>
        bool InsideBaseStation(WatchedDeviceConfig extCfg, IWatchedDeviceState extState, out short extBaseStationIndex);
    }
}
