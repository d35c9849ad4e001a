/*
 * Wraps one BYTE of eight input states behind a lock, exposing each state as a settable Boolean
 * and the whole byte as the serialized Data member. Every accessor locks the same sync object, so
 * reads and writes of single inputs and of Data do not interleave.
 */
using System;

using System.Runtime.Serialization;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.InterfaceSIL
{
	[DataContract()]
	public class LevelGC072_Inputs
	{
		private Object _syncObj;
		/// <summary>
		/// Created lazily under lock(this) so that concurrent first calls share one object, and so
		/// that it exists even when deserialization bypasses constructors and field initializers.
		/// </summary>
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
		public LevelGC072_Inputs()
		{
		}
		public LevelGC072_Inputs(Byte extValue)
		{
			data = new BYTE(extValue);
		}

		/// <summary>
		/// In1Active to In8Active map to indices 0 to 7 of data and are virtual, so subclasses may
		/// override any of them.
		/// </summary>
		public virtual Boolean In1Active
		{
			get { lock (syncObj) { return data[0]; } }
			set { lock (syncObj) { data[0] = value; } }
		}
		public virtual Boolean In2Active
		{
			get { lock (syncObj) { return data[1]; } }
			set { lock (syncObj) { data[1] = value; } }
		}
		public virtual Boolean In3Active
		{
			get { lock (syncObj) { return data[2]; } }
			set { lock (syncObj) { data[2] = value; } }
		}
		public virtual Boolean In4Active
		{
			get { lock (syncObj) { return data[3]; } }
			set { lock (syncObj) { data[3] = value; } }
		}
		public virtual Boolean In5Active
		{
			get { lock (syncObj) { return data[4]; } }
			set { lock (syncObj) { data[4] = value; } }
		}
		public virtual Boolean In6Active
		{
			get { lock (syncObj) { return data[5]; } }
			set { lock (syncObj) { data[5] = value; } }
		}
		public virtual Boolean In7Active
		{
			get { lock (syncObj) { return data[6]; } }
			set { lock (syncObj) { data[6] = value; } }
		}
		public virtual Boolean In8Active
		{
			get { lock (syncObj) { return data[7]; } }
			set { lock (syncObj) { data[7] = value; } }
		}

	}
}
