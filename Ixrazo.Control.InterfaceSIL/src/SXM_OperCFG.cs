/*
 * Holds an operating configuration byte as eight settable Boolean options, serialized through Data
 * and convertible back to Byte. Through their setters, PowerDown and PowerPeriodic_4_16_OnOff keep
 * one rule: the periodic flag cannot stay on while power-down is off.
 */
using System;

using System.Runtime.Serialization;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.InterfaceSIL
{
	[DataContract()]
	public class SXM_OperCFG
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
		public BYTE Data
		{
			get { lock (syncObj) { return data; } }
			set { lock (syncObj) { data = value; } }
		}
		private BYTE data;
		/// <summary>
		/// A new default instance starts from byte value 5 rather than zero.
		/// </summary>
		public SXM_OperCFG()
		{
			data = new BYTE(5);
		}
		public SXM_OperCFG(Byte extValue)
		{
			data = new BYTE(extValue);
		}

		public Boolean PowerDown
		{
			get { lock (syncObj) { return data[0]; } }
			set
			{
				lock (syncObj)
				{
					data[0] = value;
					// Clearing power-down also clears the periodic flag. That setter acts only on
					// true, so this call does not loop back, and the nested lock on the same
					// object is re-entrant.
					if (!PowerDown)
						PowerPeriodic_4_16_OnOff = false;
				}
			}
		}
		public Boolean ShowAllMessages
		{
			get { lock (syncObj) { return data[1]; } }
			set { lock (syncObj) { data[1] = value; } }
		}
		public Boolean PowerPeriodic_4_16_OnOff
		{
			get { lock (syncObj) { return data[2]; } }
			set
			{
				lock (syncObj)
				{
					data[2] = value;
					// Turning the periodic flag on forces power-down on, so setting it true on a
					// zero byte leaves both flags true.
					if (PowerPeriodic_4_16_OnOff)
						PowerDown = true;
				}
			}
		}
		public Boolean CheckBordersActive
		{
			get { lock (syncObj) { return data[3]; } }
			set { lock (syncObj) { data[3] = value; } }
		}
		public Boolean OutOfBordersAsAlarm
		{
			get { lock (syncObj) { return data[4]; } }
			set { lock (syncObj) { data[4] = value; } }
		}
		public Boolean CumulatedPeriodicMessages
		{
			get { lock (syncObj) { return data[5]; } }
			set { lock (syncObj) { data[5] = value; } }
		}
		public Boolean SXM2x_SEndPeriodicMessagesToInternet
		{
			get { lock (syncObj) { return data[6]; } }
			set { lock (syncObj) { data[6] = value; } }
		}
		public Boolean SendAutoMessageOnlyOnRun
		{
			get { lock (syncObj) { return data[7]; } }
			set { lock (syncObj) { data[7] = value; } }
		}

		public static implicit operator Byte(SXM_OperCFG extOperCFG)
		{
			return (Byte)(extOperCFG.Data);
		}
	}
}
