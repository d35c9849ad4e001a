/*
 * Carries the password a LevelGC_072 device should accept for server access, as a transmit event
 * on top of the shared watched-device base. The password is kept non-null: the setter maps null to
 * an empty string, and the getter fills in an empty string when no setter has run. Both accessors
 * lock the base class's syncObj.
 */
using System;
using System.Threading;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Business Object for Level Watched Device Server Remote Setup - SET ACCESS Command Transmition/Event to Device.
	/// </summary>
    public class LevelWatchedDevice_SET_ACCESS_TxEvent : WatchedDeviceTxEvent
	{
		#region Private Attributes

		private string _password;

		#endregion  // Private Attributes

		#region Public Properties

		/// <summary>
		/// Public Property. 
		/// Access Password for newly enabled server access
		/// </summary>
		public string Password 
		{ 
			get 
			{ 
				int lockTimeout = System.Threading.Timeout.Infinite; 
				bool acquiredLock = false; 
				try 
				{ 
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock); 
					// The parameterless constructor leaves the field null, so the first read
					// stores string.Empty under the lock before returning it.
					if (this._password == null)
					{
						this._password = string.Empty;
					}

					return this._password;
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
					// Null input becomes "", so passing null to the full constructor gives the
					// same result as passing an empty password.
					if (value != null)
					{
						this._password = value;
					}
					else
					{
						this._password = string.Empty;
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
		public LevelWatchedDevice_SET_ACCESS_TxEvent()
			: 
			base()
		{
		}
		
		/// <summary>
		/// Public complete constructor.
		/// </summary>
		public LevelWatchedDevice_SET_ACCESS_TxEvent(EventType extEventType, Guid extDeviceID, CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime,
			string extPassword)
			: 
			base(extEventType, extDeviceID, WatchedDeviceType.LevelGC_072, extCommMedium, extIP, extIPProviderID, extEventTime)
		{
			this.Password = extPassword;
		}

		#endregion Constructors
	}
}
