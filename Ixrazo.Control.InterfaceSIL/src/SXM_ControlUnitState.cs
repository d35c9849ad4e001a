/*
 * Decodes a 16-bit control unit status word, built from a low and a high byte, into read-only
 * Boolean flags. The word is the serialized Data member and converts implicitly to WORD or UInt16.
 * The flags change only when the constructor or the Data setter supplies a new word.
 */
using System;

using System.Runtime.Serialization;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.InterfaceSIL
{
	[DataContract()]
	public class SXM_ControlUnitState
	{
		private Object _syncObj;
		private Object syncObj
		{
			get
			{
				lock (this)
				{
					if (_syncObj == null)
						_syncObj = new Object();
					return _syncObj;
				}
			}
		}
	
		[DataMember()]
		public WORD Data
		{
			get { lock (syncObj) { return data; } }
			set { lock (syncObj) { data = value; } }
		}
		private WORD data;
		public SXM_ControlUnitState()
		{
		}
		/// <summary>
		/// The low byte is passed first, and WORD combines the two bytes into one value.
		/// </summary>
		public SXM_ControlUnitState(Byte extCUStateLo, Byte extCUStateHi)
		{
			data = new WORD(extCUStateLo, extCUStateHi);
		}

		public bool MainAcuError// SI70
		{
			get { lock (syncObj) { return data[0]; } }
		}
		public bool BackupAcuError // SI71
		{
			get { lock (syncObj) { return data[1]; } }
		}
		public bool OutOfPrimaryBorders // SI72
		{
			get { lock (syncObj) { return data[2]; } }
		}
		/// <summary>
		/// IsPosition, GSPAccess, RegisteredInGSM and GPSCommunicate negate their index, so a set
		/// index 3 makes IsPosition false and a clear one makes it true.
		/// </summary>
		public bool IsPosition // SI73
		{
			get { lock (syncObj) { return (!data[3]); } }
		}
		/// <summary>
		/// Index 4 is skipped because no property reads it, so GSPAccess takes index 5.
		/// </summary>
		public bool GSPAccess // SI75
		{
			get { lock (syncObj) { return (!data[5]); } }
		}
		public bool Reset
		{
			get { lock (syncObj) { return data[6]; } }
		}
		public bool DisplayMsg // SI77
		{
			get { return data[7]; }
		}
		public bool LowGSMSignal 
		{
			get { lock (syncObj) { return data[8]; } }
		}
		public bool RegisteredInGSM // SI79
		{
			get { lock (syncObj) { return (!data[9]); } }
		}
		public bool EEPROM_ERROR // SI80
		{
			get { lock (syncObj) { return data[10]; } }
		}
		public bool EPROM_ERROR // SI81
		{
			get { lock (syncObj) { return data[11]; } }
		}
		public bool Alarm // SI82
		{
			get { lock (syncObj) { return data[12]; } }
		}
		public bool GPSCommunicate // SI83
		{
			get { lock (syncObj) { return (!data[13]); } }
		}
		public bool LogisticNumber2Valid // NSLOM
		{
			get { lock (syncObj) { return data[14]; } }
		}
		public bool InternetNumber2Valid // NSINT
		{
			get { lock (syncObj) { return data[15]; } }
		}

		/// <summary>
		/// Both conversions go through Data, so they take the same lock as the flag getters.
		/// </summary>
		public static implicit operator UInt16(SXM_ControlUnitState extState)
		{
			return (UInt16)(extState.Data);
		}
		public static implicit operator WORD(SXM_ControlUnitState extState)
		{
			return extState.Data;
		}

	}
}
