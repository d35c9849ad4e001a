/*
 * Holds one serialized input byte and reads it as eight Boolean flags. Indices 0 to 3 show whether
 * inputs 1 to 4 are active, and indices 4 to 7 show whether each of those inputs is flagged as an
 * alarm.
 */
using System;

using System.Runtime.Serialization;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.InterfaceSIL
{
	[DataContract()]
	public class SXM_Inputs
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
		public SXM_Inputs()
		{
		}
		public SXM_Inputs(Byte extValue)
		{
			data = new BYTE(extValue);
		}

		/// <summary>
		/// The flags are read-only, so changing them means replacing Data or building a new
		/// instance from a byte.
		/// </summary>
		public Boolean In1Active
		{
			get { lock (syncObj) { return data[0]; } }
		}
		public Boolean In2Active
		{
			get { lock (syncObj) { return data[1]; } }
		}
		public Boolean In3Active
		{
			get { lock (syncObj) { return data[2]; } }
		}
		public Boolean In4Active
		{
			get { lock (syncObj) { return data[3]; } }
		}
		public Boolean In1IsAlarm 
		{
			get { lock (syncObj) { return data[4]; } }
		}
		public Boolean In2IsAlarm 
		{
			get { lock (syncObj) { return data[5]; } }
		}
		public Boolean In3IsAlarm 
		{
			get { lock (syncObj) { return data[6]; } }
		}
		public Boolean In4IsAlarm 
		{
			get { lock (syncObj) { return data[7]; } }
		}

		/// <summary>
		/// Converts back to the raw byte through the locked Data getter.
		/// </summary>
		public static implicit operator Byte(SXM_Inputs extInputs)
		{
			return (Byte)(extInputs.Data);
		}
	}
}
