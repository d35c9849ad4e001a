/*
 * Holds a received ETLOC50-format message that carries two record indices, a first and a last. The
 * parameterless constructor sets only the device type to ETLOC50. The full constructor passes the
 * header data to the base class and then stores both indices. Each index is read and written under
 * the inherited syncObj lock.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL.Portable;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class Etloc50RecorderInfoRxMsg : Etloc50BaseFormatRxMsg
	{
		private int _firstRecordIndex;
		private int _lastRecordIndex;
		/// <summary>
		/// The message type and both indices keep their defaults here, so both indices read 0 until
		/// they are set.
		/// </summary>
		public Etloc50RecorderInfoRxMsg()
		{
            DeviceType = WatchedDeviceType.ETLOC50;
		}
        /// <summary>
        /// Header fields go to the base constructor first, and then the two indices are stored
        /// exactly as given.
        /// </summary>
        public Etloc50RecorderInfoRxMsg(Etloc50RxMsgType extMsgType, DateTime extOriginationTimeUTC, Utils.CommSIL.CommunicationMedium extMedium
			, IPAddress extIP, Guid extIPProviderID, long extIMEI, int extFirstRecordIndex, int extLastRecordIndex )
			: base (extOriginationTimeUTC, extMedium, extIP, extIPProviderID, extMsgType, extIMEI)
		{
			FirstRecordIndex = extFirstRecordIndex;
			LastRecordIndex = extLastRecordIndex;
		}
		public virtual int FirstRecordIndex
		{
			get
			{
                // Locking on the shared syncObj means a reader on another thread sees the latest
                // value written under the same lock.
                lock (syncObj)
                {
                    return _firstRecordIndex;
                }
			}
			set
			{
                lock (syncObj)
                {
                    _firstRecordIndex = value;
                }
			}
		}
		public virtual int LastRecordIndex
		{
			get
			{
                lock (syncObj)
                {
                    return _lastRecordIndex;
                }
			}
			set
			{
                lock (syncObj)
                {
                    _lastRecordIndex = value;
                }
			}
		}
	}
}
