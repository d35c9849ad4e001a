/*
 * Records one mileage reading for a device: the kilometre value, when it was read, when the record
 * was created and when it last changed, plus a miles figure derived on each read. The record
 * derives from MarkDeletedBusinessObjectBase, and each stored property is guarded by the syncObj
 * lock it inherits. The full constructor seeds Changed from CreationTime, so a new reading starts
 * with those two times equal.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RidesBookDeviceMileage : MarkDeletedBusinessObjectBase
    {
        /// <summary>
        /// Leaves every field at its default: Guid.Empty, DateTime.MinValue and zero kilometres.
        /// </summary>
        public RidesBookDeviceMileage()
        {

        }

        /// <summary>
        /// The reading time and the creation time are kept apart, so a reading can be recorded
        /// later than it was taken.
        /// </summary>
        public RidesBookDeviceMileage(System.Guid extDeviceID,
            System.DateTime extCreationTime,
            System.DateTime extReadingTime,
            float extMileageKm)
        {
            this.DeviceID = extDeviceID;
            this.ReadingTime = extReadingTime;
            // CreationTime must be assigned before the next line reads it; if the two lines were
            // swapped, Changed would take DateTime.MinValue.
            this.CreationTime = extCreationTime;
            this.Changed = this.CreationTime;
            this.MileageKm = extMileageKm;
        }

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

        private float _mileageKm;
        public virtual float MileageKm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._mileageKm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._mileageKm = value;
                }
            }
        }

        /// <summary>
        /// Read-only and has no backing field; it is recomputed from MileageKm on every read. The
        /// nested lock taken by MileageKm is re-entrant, so it cannot deadlock. The double result
        /// of the conversion is narrowed to float.
        /// </summary>
        public virtual float MileageMi
        {
            get
            {
                lock (this.syncObj)
                {
                    return (float)Utils.SysSIL.Portable.Conversion.KmToImperialMiles(this.MileageKm);
                }
            }
        }       

        private System.DateTime _creationTime;
        public virtual System.DateTime CreationTime
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._creationTime;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._creationTime = value;
                }
            }
         }

        private System.DateTime _readingTime;
        public virtual System.DateTime ReadingTime
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._readingTime;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._readingTime = value;
                }
            }
        }

        private System.DateTime _changed;
        /// <summary>
        /// No setter in this class updates Changed automatically; callers must set it when they
        /// modify the record.
        /// </summary>
        public virtual System.DateTime Changed
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._changed;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._changed = value;
                }
            }
        }

        #endregion
    }
}
