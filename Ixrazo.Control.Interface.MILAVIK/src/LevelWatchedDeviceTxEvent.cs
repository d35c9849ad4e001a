/*
 * Carries one message-index byte on top of the shared watched-device transmit event. The full
 * constructor fixes the device type to WatchedDeviceType.LevelGC_072. Reads and writes of the
 * index are serialized on the syncObj inherited from the base class, so the value is guarded by
 * the same lock as the rest of the event.
 */
using System;
using System.Threading;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Business Object for Watched Device Level Information Transmition/Event.
	/// </summary>
	public class LevelWatchedDeviceTxEvent : WatchedDeviceTxEvent
	{
		#region Private Attributes

		private byte _msgIndex;

		#endregion  // Private Attributes

		#region Public Properties

		/// <summary>
		/// Public Property. 
		/// Device User Defined Modification Index ID.
		/// </summary>
		public virtual byte MsgIndex
		{ 
			get 
			{ 
				// Timeout.Infinite makes TryEnter wait until the lock is held, so acquiredLock is
				// true before the field is touched. The flag lets the finally block release only a
				// lock that was really taken, even if TryEnter throws.
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					return _msgIndex;
				} 
				finally 
				{ 
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj); 
				} 
			} 
			set 
			{ 
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					_msgIndex = value;
				} 
				finally 
				{ 
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj); 
				} 
			} 
		}

		#endregion  // Public Properties

		#region Constructors

		/// <summary>
		/// Public paramaterless constructor.
		/// </summary>
		public LevelWatchedDeviceTxEvent()
			: 
			base()
		{
		}
		
		/// <summary>
		/// Public complete constructor.
		/// </summary>
		public LevelWatchedDeviceTxEvent(EventType extEventType, Guid extDeviceID, CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime, byte extMsgIndex)
			: 
			base(extEventType, extDeviceID, WatchedDeviceType.LevelGC_072, extCommMedium, extIP, extIPProviderID, extEventTime)
		{
			// The value goes through the locked setter rather than straight into the field.
			this.MsgIndex = extMsgIndex;
		}

		#endregion Constructors
	}
}
