/*
 * Base record for level report data: it holds the record time, the raw type byte, the data length
 * and the begin address, and derives the enum type and the end address from them. Each accessor
 * locks syncObj, which comes from BusinessObjectBase. A derived record such as
 * LevelReport_CANHIST_Record stamps TypeBinary in its constructor. The KnownType list lets the
 * data contract serializer handle those subclasses when they are held as LevelReportRecord.
 */
using System;
using System.Runtime.Serialization;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// A subclass serialized through a LevelReportRecord reference has to be listed here; otherwise
    /// the data contract serializer rejects it as an unexpected type.
    /// </summary>
    [KnownType(typeof(LevelReport_FMS3D_Record))]
    [KnownType(typeof(LevelReport_CANHIST_Record))]
    [KnownType(typeof(LevelReport_FMSKEY_Record))]
    [KnownType(typeof(LevelReport_USER_DATA_Record))]
    [KnownType(typeof(LevelReport_STATE3_Record))]
    [KnownType(typeof(LevelReport_RDEVT_Record))]
    [KnownType(typeof(LevelReport_GPSSMALL_Record))]
    [KnownType(typeof(LevelReport_GPSSMALLIO_Record))]
    public class LevelReportRecord : BusinessObjectBase, ILevelReport_Record
    {
        private DateTime _recordTimeUTC;
        private byte _typeBinary;
        private byte _dataLength;
        private long _beginAddress;
        public LevelReportRecord()
        {
        }

        public virtual DateTime RecordTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _recordTimeUTC;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _recordTimeUTC = value;
                }
            }
        }

        public virtual byte TypeBinary
        {
            get
            {
                lock (syncObj)
                {
                    return _typeBinary;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _typeBinary = value;
                }
            }
        }

        /// <summary>
        /// Casts the raw byte and returns it only when Enum.IsDefined finds a matching member; any
        /// other byte yields UNKNOWN, while TypeBinary still holds the raw value for diagnosis.
        /// </summary>
        public virtual LevelReportRecordType Type
        {
            get
            {
                if (Enum.IsDefined(typeof(LevelReportRecordType), (LevelReportRecordType)TypeBinary))
                    return (LevelReportRecordType)TypeBinary;

                return LevelReportRecordType.UNKNOWN;
            }
        }

        public virtual byte DataLength
        {
            get
            {
                lock (syncObj)
                {
                    return _dataLength;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _dataLength = value;
                }
            }
        }

        public virtual long BeginAddress
        {
            get
            {
                lock (syncObj)
                {
                    return _beginAddress;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _beginAddress = value;
                }
            }
        }

        /// <summary>
        /// Computed, not stored: BeginAddress 1000 with DataLength 24 gives 1024. The outer lock
        /// makes both reads come from one state, and the inner getters take the same lock again,
        /// which Monitor allows for the thread that already owns it.
        /// </summary>
        public virtual long EndAddress
        {
            get
            {
                lock (syncObj)
                {
                    return BeginAddress + DataLength;
                }
            }
        }
    }
}
