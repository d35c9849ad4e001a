/*
 * Pairs a basic Teltonika AVL record with a set of optional CAN readings. Each reading is
 * nullable, so a missing reading stays null instead of showing up as zero. The CAN properties read
 * and write under the inherited syncObj lock, while the wrapped record is a plain field. The full
 * constructor requires a record, but the parameterless constructor and the AvlRecord setter both
 * allow it to be null.
 */
using Ixrazo.Control.Interface.MILAVIK;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class TeltonikaMappedAvlRecord : BusinessObjectBase
    {
        /// <summary>
        /// This holds a reference to the wrapped record, and the getter returns that same
        /// reference.
        /// </summary>
        private TeltonikaBasicAvlRecord _avlRecord;
        /// <summary>
        /// The field types bound the values: the long? fields hold up to about 9.2e18, the short?
        /// fields up to 32767 and the byte? fields up to 255. A null means no reading was assigned.
        /// </summary>
        private long? _can_TachoM;
        private long? _can_FuelConsumptionTotal;
        private short? _can_FuelTankLevelL;
        private byte? _can_FuelTankLevelPercent;
        private short? _can_EngineRPM;
        private short? _can_SpeedKmH;
        private byte? _can_AcceleratorPedalPostionPercent;

        public TeltonikaMappedAvlRecord()
            : base()
        {
        }

        public TeltonikaMappedAvlRecord(TeltonikaBasicAvlRecord extAvlRecord)
            : base()
        {
            // Rejecting null here guarantees a record for objects built this way; later
            // assignments through AvlRecord are not checked.
            if (extAvlRecord == null)
            {
                throw new ArgumentNullException("extAvlRecord");
            }
            this._avlRecord = extAvlRecord;
        }

        public virtual TeltonikaBasicAvlRecord AvlRecord
        {
            get
            {
                return _avlRecord;
            }
            // This setter takes no lock and makes no null check, unlike the CAN setters below.
            set
            {
                _avlRecord = value;
            }
        }

        public virtual long? CAN_TachoM
        {
            get
            {
                long? ret;

                // The lock keeps a nullable long read whole: the 64-bit value and its HasValue
                // flag could otherwise be read torn during a concurrent write.
                lock (syncObj)
                {
                    ret = _can_TachoM;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_TachoM = value;
                }
            }
        }

        public virtual long? CAN_FuelConsumptionTotal
        {
            get
            {
                long? ret;

                lock (syncObj)
                {
                    ret = _can_FuelConsumptionTotal;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelConsumptionTotal = value;
                }
            }
        }

        public virtual short? CAN_FuelTankLevelL
        {
            get
            {
                short? ret;

                lock (syncObj)
                {
                    ret = _can_FuelTankLevelL;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelTankLevelL = value;
                }
            }
        }

        public virtual byte? CAN_FuelTankLevelPercent
        {
            get
            {
                // Nothing caps the percent fields at 100, so any byte from 0 to 255 is stored.
                byte? ret;

                lock (syncObj)
                {
                    ret = _can_FuelTankLevelPercent;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelTankLevelPercent = value;
                }
            }
        }

        public virtual short? CAN_EngineRPM
        {
            get
            {
                short? ret;

                lock (syncObj)
                {
                    ret = _can_EngineRPM;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_EngineRPM = value;
                }
            }
        }

        public virtual short? CAN_SpeedKmH
        {
            get
            {
                short? ret;

                lock (syncObj)
                {
                    ret = _can_SpeedKmH;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_SpeedKmH = value;
                }
            }
        }

        /// <summary>
        /// This follows the same lock pattern as the other CAN properties. Each read or write is
        /// atomic on its own, so reading several fields in turn can mix values from different
        /// updates.
        /// </summary>
        public virtual byte? CAN_AcceleratorPedalPostionPercent
        {
            get
            {
                byte? ret;

                lock (syncObj)
                {
                    ret = _can_AcceleratorPedalPostionPercent;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _can_AcceleratorPedalPostionPercent = value;
                }
            }
        }
    }
}
