/*
 * Extended configuration record fixed to device type SXMxx. The parameterless constructor passes
 * Guid.Empty as the device ID, and the other passes the given ID.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class SXMWatchedDeviceExtendedConfig : WatchedDeviceExtendedConfig
    {
        public SXMWatchedDeviceExtendedConfig()
            : base(Guid.Empty)
        {
        }

        public SXMWatchedDeviceExtendedConfig(Guid extDeviceID)
            : base(extDeviceID)
        {
        }


        public override WatchedDeviceType DeviceType
        {
            get { return WatchedDeviceType.SXMxx; }
        }
    }
}
