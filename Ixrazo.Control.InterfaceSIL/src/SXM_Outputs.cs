/*
 * Holds a serialized output byte. Indices 0 to 2 switch outputs 1 to 3, indices 4 to 6 make each
 * of those outputs always on, and index 7 is a read-only out-of-secondary-borders flag.
 */
using System;

using System.Runtime.Serialization;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.InterfaceSIL
{
	[DataContract()]
	public class SXM_Outputs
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
		public SXM_Outputs()
		{
			data = new BYTE();
		}
		/// <summary>
		/// Index 3, which no property exposes, is cleared after the byte is loaded, so a byte read
		/// through this constructor converts back with index 3 clear unless Data is later replaced.
		/// </summary>
		public SXM_Outputs(Byte extValue)
		{
			data = new BYTE(extValue);
			data[3] = false;
		}

		public Boolean Out1On
		{
			get { lock (syncObj) { return data[0]; } }
			set { lock (syncObj) { data[0] = value; } }
		}
		public Boolean Out1AlwaysOn
		{
			get { lock (syncObj) { return data[4]; } }
			set { lock (syncObj) { data[4] = value; } }
		}
		public Boolean Out2On
		{
			get { lock (syncObj) { return data[1]; } }
			set { lock (syncObj) { data[1] = value; } }
		}
		public Boolean Out2AlwaysOn
		{
			get { lock (syncObj) { return data[5]; } }
			set { lock (syncObj) { data[5] = value; } }
		}
		public Boolean Out3On
		{
			get { lock (syncObj) { return data[2]; } }
			set { lock (syncObj) { data[2] = value; } }
		}
		public Boolean Out3AlwaysOn
		{
			get { lock (syncObj) { return data[6]; } }
			set { lock (syncObj) { data[6] = value; } }
		}
		public Boolean OutOfSecondaryBorders
		{
			get { lock (syncObj) { return data[7]; } }
		}

		/// <summary>
		/// The conversion returns the whole byte, including the read-only index 7.
		/// </summary>
		public static implicit operator Byte(SXM_Outputs extOutState)
		{
			return (Byte)(extOutState.Data);
		}
	}
}
