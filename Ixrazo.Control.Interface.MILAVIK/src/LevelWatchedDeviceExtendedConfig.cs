/*
 * Extended settings for a watched device whose reported type is fixed as LevelGC_072, with the
 * device ID passed to the base config.
 */
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelWatchedDeviceExtendedConfig : WatchedDeviceExtendedConfig
    {
        public LevelWatchedDeviceExtendedConfig() : base(default(System.Guid)) { }


        public LevelWatchedDeviceExtendedConfig(System.Guid extDeviceID) : base(extDeviceID) { }

        public override WatchedDeviceType DeviceType
        {
            // Every instance reports this type, whatever device ID it holds.
            get { return WatchedDeviceType.LevelGC_072; }
        }
    }


}
