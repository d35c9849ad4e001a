/*
 * Holds one accounting receipt for a device: the device it belongs to, a receipt kind, a short
 * description, when it was issued and a total amount. The fuel subtype adds a fuel volume and pins
 * the kind to FUEL, so it can be handled anywhere the base receipt is expected. Every stored
 * property reads and writes its field under the syncObj lock that the base class provides, so each
 * single get or set is serialized per instance. A sequence of several property calls is not atomic
 * as a whole.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Declaring the subtype as known lets a DataContract serializer read and write a fuel receipt
    /// through a member or collection typed as the base receipt.
    /// </summary>
    [System.Runtime.Serialization.KnownType(typeof(RidesBookDeviceFuelAccountingReceipt))]
    public class RidesBookDeviceAccountingReceipt: VersionedBusinessObjectBase
    {
        /// <summary>
        /// Longer descriptions are cut to this many characters when assigned, not rejected.
        /// </summary>
        public const int LengthLimit_Description = 50;

        #region Новые свойства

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

        private RidesBookDeviceAccountingReceipt_ReceiptKind _kind;
        /// <summary>
        /// Virtual so the fuel subtype can replace it with a fixed value; on the base class any
        /// enum value, including one outside the defined members, is stored as given.
        /// </summary>
        public virtual RidesBookDeviceAccountingReceipt_ReceiptKind Kind
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._kind;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._kind = value;
                }
            }
        }

        /// <summary>
        /// Starts as null, but the getter maps null to an empty string, so callers never receive
        /// null even before any assignment.
        /// </summary>
        private string _description = null;
        public virtual string Description
        {
            get
            {
                lock(this.syncObj)
                {
                    return _description ?? string.Empty;
                }
            }

            // Null is stored as empty and long input is truncated; for example, a 64-character
            // value keeps its first 50 characters.
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > LengthLimit_Description)
                            _description = value.Substring(0, LengthLimit_Description);
                        else
                            _description = value;
                    }
                    else
                        _description = string.Empty;
                }
            }
        }

        private System.DateTime _issued;
        public virtual System.DateTime Issued
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._issued;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._issued = value;
                }
            }
        }      

        /// <summary>
        /// Stored exactly as assigned, with no rounding or sign check.
        /// </summary>
        private double _totalAmount;
        /// <summary>
        /// Сумма в официальной валюте РФ
        /// </summary>
        public virtual double TotalAmount
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._totalAmount;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._totalAmount = value;
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Adds a fuel volume to the receipt and fixes Kind to FUEL.
    /// </summary>
    public class RidesBookDeviceFuelAccountingReceipt: RidesBookDeviceAccountingReceipt
    {
        /// <summary>
        /// The getter always returns FUEL and the setter discards its value, so assignments from
        /// deserialization or copying cannot change the kind; no lock is needed because no field is
        /// read.
        /// </summary>
        public override RidesBookDeviceAccountingReceipt_ReceiptKind Kind
        {
            get
            {
                return RidesBookDeviceAccountingReceipt_ReceiptKind.FUEL;
            }
            set
            {
                //NOOP
            }
        }

        private double _fuelVolumeTotalL;
        /// <summary>
        /// Not checked against TotalAmount or against sign; the value is stored as given.
        /// </summary>
        public virtual double FuelVolumeTotalL
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._fuelVolumeTotalL;
                }
            }
            set
            {
                lock (this.syncObj)
               {
                    this._fuelVolumeTotalL = value;
                }
            }
        }
    }
}
