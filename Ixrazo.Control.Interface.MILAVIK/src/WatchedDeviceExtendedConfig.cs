/*
 * Abstract base for per-device extended settings: a device ID, a vehicle type and image, and an
 * assigned driver with an optional validity window. The KnownType list lets a data-contract
 * serializer recognise the five concrete subclasses when it meets the base type. Each subclass
 * supplies DeviceType. All fields are read and written under the inherited syncObj lock.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Ixrazo.Control.Interface.MILAVIK
{
    [KnownType(typeof(UniversalWatchedDeviceExtendedConfig))]
    [KnownType(typeof(CytedorWatchedDeviceExtendedConfig))]
    [KnownType(typeof(SXMWatchedDeviceExtendedConfig))]
    [KnownType(typeof(KKMWatchedDeviceExtendedConfig))]
    [KnownType(typeof(LevelWatchedDeviceExtendedConfig))]
    public abstract class WatchedDeviceExtendedConfig : MarkDeletedBusinessObjectBase
    {
        private Guid _deviceID;
        private WatchedDeviceVehicleType _vehicleType;
        private byte[] _vehicleImageData;
        
        private long? _assignedDriver;
        private DateTime? _assignedDriverValidFrom;
        private DateTime? _assignedDriverValidTo;
        
        public WatchedDeviceExtendedConfig()
        {
        }
        
        public WatchedDeviceExtendedConfig(Guid extDeviceID) : this()
        {
            // The ID is set through the property so that the write takes the lock; this runs after
            // the parameterless constructor.
            DeviceID = extDeviceID;
        }
        
        public abstract WatchedDeviceType DeviceType {
            get;
        }
        
        public virtual Guid DeviceID {
            get { lock (syncObj) { return _deviceID; } }
            set { lock (syncObj) { _deviceID = value; } }
        }
        
        public virtual WatchedDeviceVehicleType VehicleType {
            get { lock (syncObj) { return _vehicleType; } }
            set { lock (syncObj) { _vehicleType = value; } }
        }

        public virtual byte[] VehicleImageData {
            get { lock (syncObj) { return _vehicleImageData; } }
            // The lock guards only the array reference. The caller gets the same array back, so
            // changes to its bytes are made without the lock.
            set { lock (syncObj) { _vehicleImageData = value; } }
        }
        
        /// <summary>
        /// The named converter governs the JSON form of this nullable ID.
        /// </summary>
        [JsonConverter(typeof(Int64ToHexStringJsonConverter))]
        public virtual long? AssignedDriver {
            get { lock (syncObj) { return _assignedDriver; } }
            set { lock (syncObj) { _assignedDriver = value; } }
        }
        
        public virtual DateTime? AssignedDriverValidFrom {
            get { lock (syncObj) { return _assignedDriverValidFrom; } }
            set { lock (syncObj) { _assignedDriverValidFrom = value; } }
        }
        
        /// <summary>
        /// From and To are stored independently. Nothing here checks that From comes before To, or
        /// that both are set.
        /// </summary>
        public virtual DateTime? AssignedDriverValidTo {
            get { lock (syncObj) { return _assignedDriverValidTo; } }
            set { lock (syncObj) { _assignedDriverValidTo = value; } }
        }
    }
}
