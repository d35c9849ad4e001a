/*
 * Transmit event that asks a watch of the Lxx family to send RRI data at a given interval in
 * seconds. The full constructor takes the interval first and hands the IMEI and the usual event
 * fields to LxxWatchesTxEvent. The caller supplies the device type, which is not fixed here. The
 * interval is read and written under the inherited syncObj.
 */
using System;
using System.Threading;
using System.Security.Permissions;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Business Object for Device Watched LXX watches RRI interval transfer command.
    /// </summary>
    public class LxxWatchesRRIintervalTxEvent : LxxWatchesTxEvent
    {
        #region Private Attributes
        /// <summary>
        /// Interval in seconds, stored as given. No range check applies, so 0 or a negative number
        /// reaches the event unchanged.
        /// </summary>
        private int _requestedRRIintervalS;
        #endregion  // Private Attributes

        #region Public Properties

        /// <summary>
        /// Public Property. 
        /// Requested RRI data sending interval in seconds.
        /// </summary>
		public virtual int RequestedRRIintervalS
		{
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					// Timeout.Infinite means the call waits for the lock. The flag guarantees Exit
					// runs only after a successful enter.
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _requestedRRIintervalS;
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
					_requestedRRIintervalS = value;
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
        public LxxWatchesRRIintervalTxEvent()
            : 
            base()
        {
        }
        
        /// <summary>
        /// Public complete constructor.
        /// </summary>
        public LxxWatchesRRIintervalTxEvent(int extRequestedRRIintervalS,
            long extIMEI,
            EventType extEventType, Guid extDeviceID, WatchedDeviceType extDeviceType, 
			CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime)
            : 
            base(extIMEI, extEventType, extDeviceID, extDeviceType, extCommMedium, extIP, extIPProviderID, extEventTime)
        {
            // Set after the base constructor has stored the IMEI and event fields, using the
            // locked setter.
            this.RequestedRRIintervalS = extRequestedRRIintervalS;
        }

        #endregion Constructors
    }
}
