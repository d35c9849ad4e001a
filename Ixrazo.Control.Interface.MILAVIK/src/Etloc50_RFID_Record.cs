/*
 * Describes an Etloc50 record that carries one RFID value as a long, read and written under
 * syncObj.
 */
using System;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class Etloc50_RFID_Record : Etloc50BaseRecord
    {
        public Etloc50_RFID_Record() : base()
        {
            TypeBinary = (byte)ETLOC50RecordType.RFID;
        }

        /// <summary>
        /// Both constructors fix the record type to RFID: this one passes it to the base, and the
        /// parameterless one assigns it after the base has run.
        /// </summary>
        public Etloc50_RFID_Record(DateTime extRecordTimeUTC, int extPCZ) :
            base((byte)ETLOC50RecordType.RFID, extRecordTimeUTC, extPCZ)
        { }

        private long _rfid;
        public virtual long RFID
        {
            get
            {
                lock (syncObj)
                    return _rfid;
            }
            set
            {
                lock (syncObj)
                    _rfid = value;
            }
        }
    }
}
