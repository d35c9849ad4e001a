/*
 * Base record for ETLOC50 data, holding a type byte, an optional UTC timestamp and an integer PCZ
 * value; the record type is derived from the byte. The KnownType attributes let a data contract
 * serializer accept the three listed record subclasses wherever this base type is declared.
 */
using System;
using System.Runtime.Serialization;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    [KnownType(typeof(Etloc50_RFID_Record))]
    [KnownType(typeof(Etloc50_POSITION_Record))]
    [KnownType(typeof(Etloc50_ALARM_POWER_Record))]
    public class Etloc50BaseRecord : BusinessObjectBase
    {
        private DateTime? _recordTimeUTC;
        private BYTE _typeBinary;
        private int _pcz;

        /// <summary>
        /// Sets the type byte to the UNKNOWN value, so the record carries a defined type byte
        /// before one is received.
        /// </summary>
        public Etloc50BaseRecord()
            : base()
        {
            TypeBinary = (byte)ETLOC50RecordType.UNKNOWN;
        }

        public Etloc50BaseRecord(byte extRecordTypeBinary, DateTime? extRecordTimeUTC, int extPCZ)
            : base()
        {
            TypeBinary = extRecordTypeBinary;
            RecordTimeUTC = extRecordTimeUTC;
            PCZ = extPCZ;
        }

        #region Properties (Serializable)
        public virtual DateTime? RecordTimeUTC
        {
            set
            {
                lock (syncObj)
                {
                    _recordTimeUTC = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _recordTimeUTC;
                }
            }
        }

        public virtual byte TypeBinary
        {
            set
            {
                lock (syncObj)
                {
                    // The byte is wrapped in a BYTE value, which Type indexes to test a single
                    // position; the getter converts it back to a plain byte.
                    _typeBinary = new BYTE(value);
                }
            }

            get
            {
                lock (syncObj)
                {
                    return (byte)_typeBinary;
                }
            }
        }

        public virtual ETLOC50RecordType Type
        {
            get
            {
                lock (syncObj)
                {
                    // Index 0 of the wrapped byte takes precedence: when it reports true, the
                    // record is POSITION whatever the other bits hold.
                    if (true == _typeBinary[0])
                    {
                        return ETLOC50RecordType.POSITION;
                    }

                    // In C#, casting any byte to the enum succeeds even when no member has that
                    // value, so IsDefined is needed; undefined values fall through to UNKNOWN.
                    if (true == Enum.IsDefined(typeof(ETLOC50RecordType), (ETLOC50RecordType)TypeBinary))
                    {
                        return (ETLOC50RecordType)TypeBinary;
                    }

                    return ETLOC50RecordType.UNKNOWN;
                }
            }
        }

        public virtual int PCZ
        {
            set
            {
                lock (syncObj)
                {
                    _pcz = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _pcz;
                }
            }
        }
        #endregion
    }
}
