/*
 * Base transmit event for watches of the Lxx family. It adds the device's IMEI to the shared
 * watched-device transmit event. The full constructor takes the IMEI first, passes the remaining
 * event fields, including a caller-chosen device type, to WatchedDeviceTxEvent, and then stores
 * the IMEI. The KnownType attribute registers LxxWatchesRRIintervalTxEvent for data-contract
 * serialization where this base type is declared.
 */
using System;
using System.Threading;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Business Object for Device Watched transmit event base.
    /// </summary>
    [KnownType(typeof(LxxWatchesRRIintervalTxEvent))]
    public class LxxWatchesTxEvent : WatchedDeviceTxEvent
    {
        #region Private Attributes
        /// <summary>
		/// International Mobile Equipment Identity number.
		/// </summary>
		private long _imei;

        #endregion  // Private Attributes

        #region Public Properties

        /// <summary>
        /// Public Property. 
        /// IMEI number.
        /// </summary>
		public virtual long IMEI
		{
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					// Waits without a limit for the inherited syncObj. acquiredLock guards the
					// matching Exit in finally.
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _imei;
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
					_imei = value;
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
        public LxxWatchesTxEvent()
            :
            base()
        {
        }
        
        /// <summary>
        /// Public complete constructor.
        /// </summary>
        public LxxWatchesTxEvent(long extIMEI,
            EventType extEventType, Guid extDeviceID, WatchedDeviceType extDeviceType, CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime)
            : 
            base(extEventType, extDeviceID, extDeviceType, extCommMedium, extIP, extIPProviderID, extEventTime)
        {
            // Assigned after the base constructor, through the locked setter, so the write is
            // serialized with other property access.
            this.IMEI = extIMEI;
        }

        #endregion Constructors
    }
}
