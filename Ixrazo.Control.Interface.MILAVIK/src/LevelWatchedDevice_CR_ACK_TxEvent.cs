/*
 * Describes an acknowledgement sent to a LevelGC_072 device for one stored report record: the
 * record's address plus a password string, layered over the common watched-device transmit event.
 * Both values are guarded by the base class's syncObj with the same blocking TryEnter pattern. The
 * password is normalized in both accessors, so callers never read null.
 */
using System;
using System.Threading;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Business Object for Level Watched Device Cargo Report Acknowledgement Command Transmition/Event to Device.
	/// </summary>
	public class LevelWatchedDevice_CR_ACK_TxEvent : WatchedDeviceTxEvent
	{
		#region Private Attributes

		/// <summary>
		/// The record address is stored as given, with no range check, so zero or negative values
		/// pass through unchanged.
		/// </summary>
		private long _ackReportAddress;
		private string _deviceAuthPassword;

		#endregion  // Private Attributes

		#region Public Properties

		/// <summary>
		/// Public Property. 
		/// Acknowledged CARGO REPORT record absolute address number.
		/// </summary>
		public long AckReportAddress 
		{ 
			get 
			{ 
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					return _ackReportAddress;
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
					_ackReportAddress = value; 
				} 
				finally 
				{ 
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj); 
				} 
			} 
		}

		/// <summary>
		/// Device Authorization Password - needed for special security strategies.
		/// </summary>
		public string DeviceAuthPassword 
		{ 
			get 
			{ 
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					// A null field becomes string.Empty here. This covers instances built by the
					// parameterless constructor, where the setter never ran, so this getter may
					// write as well as read, and it does so under the lock.
					if (this._deviceAuthPassword == null)
					{
						this._deviceAuthPassword = string.Empty;
					}

					return this._deviceAuthPassword;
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
					// Null is stored as string.Empty. So the full constructor given a null
					// password yields "" and later reads skip the lazy fill.
					if (value != null)
					{
						this._deviceAuthPassword = value;
					}
					else
					{
						this._deviceAuthPassword = string.Empty;
					}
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
		public LevelWatchedDevice_CR_ACK_TxEvent()
			: 
			base()
		{
		}
		
		/// <summary>
		/// Public complete constructor.
		/// </summary>
		public LevelWatchedDevice_CR_ACK_TxEvent(EventType extEventType, Guid extDeviceID, CommunicationMedium extCommMedium, IPAddress extDestinationIPAddress, 
			Guid extIPProviderID, DateTime extEventTime, 
			long extAckReportAddress, string extDeviceAuthPassword)
			: 
			base(extEventType, extDeviceID, WatchedDeviceType.LevelGC_072, extCommMedium, extDestinationIPAddress, extIPProviderID, 
			extEventTime)
		{
			// Both assignments go through the property setters, so each write takes the lock and
			// the password keeps the null-to-empty rule.
			this.AckReportAddress = extAckReportAddress;
			this.DeviceAuthPassword = extDeviceAuthPassword;
		}

		#endregion Constructors
	}
}
