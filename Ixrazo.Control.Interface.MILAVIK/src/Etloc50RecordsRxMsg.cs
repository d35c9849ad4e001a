/*
 * Holds a received ETLOC50 message whose type is fixed to RECORDS and which carries a collection
 * of records. The Records property never returns null. It creates an empty list on first read,
 * turns a null assignment into an empty list, and copies any read-only collection into a new list
 * so the result can always be added to.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL.Portable;
using System;
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class Etloc50RecordsRxMsg : Etloc50BaseFormatRxMsg
	{
		private ICollection<Etloc50BaseRecord> _records;
		/// <summary>
		/// Both constructors end with RxMsgType set to RECORDS; this one sets it directly and the
		/// other passes it to the base.
		/// </summary>
		public Etloc50RecordsRxMsg():base()
		{
			RxMsgType = Etloc50RxMsgType.RECORDS;
		}
        public Etloc50RecordsRxMsg(DateTime extOriginationTimeUTC, Utils.CommSIL.CommunicationMedium extMedium
			, IPAddress extIP, Guid extIPProviderID, long extIMEI)
			: base (extOriginationTimeUTC, extMedium, extIP, extIPProviderID, Etloc50RxMsgType.RECORDS, extIMEI)
		{
		}
		public virtual ICollection<Etloc50BaseRecord> Records
		{
			get
			{
                lock (syncObj)
                {
                    // The list is created on first read, so callers can add to Records without
                    // assigning it first.
                    if (_records == null)
                        _records = new List<Etloc50BaseRecord>();
                    return _records;
                }
			}
			set
			{
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Arrays report IsReadOnly as true through ICollection<T>, so assigning an
                        // array of three records stores a new List holding those three. A writable
                        // collection is stored by reference, so later changes the caller makes to
                        // it show up here.
                        if (value.IsReadOnly)
                            _records = new List<Etloc50BaseRecord>(value);
                        else
                            _records = value;
                    }
                    else
                        _records = new List<Etloc50BaseRecord>();
                }
			}
		}
	}
}
