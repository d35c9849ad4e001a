/*
 * Stores one fuel-tank figure per device for a given month and year, with a gallons figure derived
 * from the stored litres on every read. Each stored property is guarded by the inherited syncObj
 * lock. Month and year are plain numeric fields with no range checks.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RidesBookDeviceMonthlyFuelTankRest: VersionedBusinessObjectBase
    {
        private System.Guid _deviceID;
        public virtual System.Guid DeviceID
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._deviceID;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._deviceID = value;
                }
            }
        }

        /// <summary>
        /// Being a byte, any value from 0 to 255 is accepted; nothing here limits it to 1–12.
        /// </summary>
        private byte _month;
        public virtual byte Month
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._month;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._month = value;
                }
            }
        }

        private short _year;
        /// <summary>
        /// A short holds years up to 32767, and negative values are not rejected.
        /// </summary>
        public virtual short Year
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._year;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._year = value;
                }
            }
        }

        private double _fuelTankRestL;
        public virtual double FuelTankRestL
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._fuelTankRestL;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._fuelTankRestL = value;
                }
            }
        }

        /// <summary>
        /// Takes no lock of its own; consistency comes from the locked read of FuelTankRestL. Each
        /// read recomputes the value, and it cannot be set.
        /// </summary>
        public virtual double FuelTankRestGal
        {
            get
            {
                return Utils.SysSIL.Portable.Conversion.LitresToImperialGallons(this.FuelTankRestL);
            }
        }

    }
}
