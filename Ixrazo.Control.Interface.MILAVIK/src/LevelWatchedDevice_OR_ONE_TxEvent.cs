/*
 * Represents a request to a LevelGC_072 device to download the records lying between a begin
 * address and an end address, built on the shared watched-device transmit event. The two addresses
 * are separate long fields, each read and written under the base class's syncObj. Values are
 * stored exactly as passed, with no ordering or range check between begin and end.
 */
using System;
using System.Threading;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Business Object for Level Watched Device Operational Records One Download Command (Fast Download) Transmition/Event to Device.
	/// </summary>
	public class LevelWatchedDevice_OR_ONE_TxEvent : WatchedDeviceTxEvent
	{
		#region Private Attributes

		/// <summary>
		/// Defaults to 0 until set. A request for records 100 to 199 sets this to 100 and the end
		/// field to 199.
		/// </summary>
		private long _requestedBeginAddress;
		private long _requestedEndAddress;

		#endregion  // Private Attributes

		#region Public Properties

		/// <summary>
		/// Public Property. 
		/// Begin record requested download address on Device.
		/// </summary>
		public long RequestedBeginAddress 
		{ 
			get 
			{ 
				// The infinite timeout makes TryEnter block until the lock is held. acquiredLock
				// then guards the release in finally, so Monitor.Exit is never called for a lock
				// this thread does not own.
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					return _requestedBeginAddress;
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
					_requestedBeginAddress = value;
				} 
				finally 
				{ 
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj); 
				} 
			} 
		}

		/// <summary>
		/// Public Property. 
		/// End record requested download address on Device.
		/// </summary>
		public long RequestedEndAddress 
		{ 
			get 
			{ 
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					return _requestedEndAddress;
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
					_requestedEndAddress = value;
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
		public LevelWatchedDevice_OR_ONE_TxEvent()
			: 
			base()
		{
		}
		
		/// <summary>
		/// Public complete constructor.
		/// </summary>
		public LevelWatchedDevice_OR_ONE_TxEvent(EventType extEventType, Guid extDeviceID, CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime, 
			long extRequestedBeginAddress, long extRequestedEndAddress)
			: 
			base(extEventType, extDeviceID, WatchedDeviceType.LevelGC_072, extCommMedium, extIP, extIPProviderID, extEventTime)
		{
			// Begin is assigned before end. Each goes through its own locked setter, so the two
			// writes are separate lock sections rather than one.
			this.RequestedBeginAddress = extRequestedBeginAddress;
			this.RequestedEndAddress = extRequestedEndAddress;
		}

		#endregion Constructors
	}
}
