/*
 * Forms the abstract base for the watched device types. It lists five concrete types for the
 * data-contract serializer and requires each to supply search keywords, state, config, input
 * descriptions and an engine-counter flag. Setting DeviceType copies the type into the state and
 * config objects.
 */
using System.Runtime.Serialization;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    [KnownType(typeof(CytedorWatchedDevice))]
    [KnownType(typeof(KKMWatchedDevice))]
    [KnownType(typeof(SXMWatchedDevice))]
    [KnownType(typeof(LevelWatchedDevice))]
    [KnownType(typeof(UniversalWatchedDevice))]
    public abstract class WatchedDevice : VersionedBusinessObjectBase, ISearchKeywordsSupport
    {
        public WatchedDevice() : base() { }
        /// <summary>
        /// This setter call reads the subclass's State and Config overrides before the subclass
        /// constructor body runs, so those overrides must already return an object at this point.
        /// </summary>
        public WatchedDevice(WatchedDeviceType extDeviceType)
        {
            DeviceType = extDeviceType;
        }

        public abstract string SearchKeywords { get; }

        public abstract WatchedDeviceState State { get; }
        public abstract WatchedDeviceConfig Config { get; }

        private WatchedDeviceType _deviceType;
        public virtual WatchedDeviceType DeviceType
        {
            get
            {
                lock (syncObj)
                    return _deviceType;
            }
            set
            {
                lock (syncObj)
                {
                    _deviceType = value;
                    // Config and State are written only when their type differs. Where a subclass
                    // getter also locks syncObj, the same thread takes the lock again, which C#
                    // locks allow.
                    if (this.Config.DeviceType != _deviceType)
                        this.Config.DeviceType = _deviceType;
                    if (this.State.DeviceType != _deviceType)
                        this.State.DeviceType = _deviceType;
                }
            }
        }

        public abstract string InputDescription(byte extInputIndex);
        public abstract bool IsEngineCounterOn { get; }        
    }
}
