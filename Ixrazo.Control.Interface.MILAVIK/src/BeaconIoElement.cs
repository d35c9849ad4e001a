/*
 * Holds beacon readings in two plain data classes, both deriving from BusinessObjectBase. Every
 * property getter and setter locks the same syncObj, so concurrent reads and writes of one object
 * are serialized per property. A group of reads across several properties is not one snapshot
 * unless the caller holds that lock around them.
 */
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Beacon data: RSSI, MAC address and additional data
    /// </summary>
    public class BeaconIoElement : BusinessObjectBase
    {
        /// <summary>
        /// Backing field
        /// </summary>
        private sbyte _rssi;
        public virtual sbyte RSSI
        {
            get { lock (syncObj) { return _rssi; } }
            set { lock (syncObj) { _rssi = value; } }
        }

        /// <summary>
        /// Backing field
        /// </summary>
        private Int64 _macAddress;
        public virtual Int64 MACaddress
        {
            // Locking matters for Int64 values, since C# does not guarantee atomic 64-bit reads
            // and writes on 32-bit runtimes.
            get { lock (syncObj) { return _macAddress; } }
            set { lock (syncObj) { _macAddress = value; } }
        }

        /// <summary>
        /// Backing field
        /// </summary>
        private Int64 _additionalData;
        public virtual Int64 AdditionalData
        {
            get { lock (syncObj) { return _additionalData; } }
            set { lock (syncObj) { _additionalData = value; } }
        }
    }

    /// <summary>
    /// All fields start at their defaults, so DataValid is false and TemperatureStC is 0 until a
    /// setter runs.
    /// </summary>
    public class EyeSensorBeacon : BusinessObjectBase
    {
        /// <summary>
        /// Backing field
        /// </summary>
        private bool _dataValid;
        public virtual bool DataValid
        {
            get { lock (syncObj) { return _dataValid; } }
            set { lock (syncObj) { _dataValid = value; } }
        }

        /// <summary>
        /// Backing field 
        /// </summary>
        private double _temperatureStC;
        public virtual double TemperatureStC
        {
            // The lock also keeps this double from being read half-written on 32-bit runtimes.
            get { lock (syncObj) { return _temperatureStC; } }
            set { lock (syncObj) { _temperatureStC = value; } }
        }

        /// <summary>
        /// Backing field to humidity in percent
        /// </summary>
        private byte _humidityPercent;
        public virtual byte HumidityPercent
        {
            get { lock (syncObj) { return _humidityPercent; } }
            set { lock (syncObj) { _humidityPercent = value; } }
        }

        /// <summary>
        /// Backing field 
        /// </summary>
        private bool _lowBattery;
        public virtual bool LowBattery
        {
            get { lock (syncObj) { return _lowBattery; } }
            set { lock (syncObj) { _lowBattery = value; } }
        }
    }
}
