/*
 * Receive message that carries a device's IMEI as a long. The full constructor passes the message
 * type, origination time, IP address and provider ID to LxxWatchesRxMsg, which fixes the device
 * type to Lxx and the medium to Data, then stores the IMEI. The IMEI is guarded by the inherited
 * syncObj with the blocking TryEnter pattern.
 */
using System;
using System.Threading;
using System.Security.Permissions;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Business Object for LXX Smart Watches IMEI receive message.
    /// </summary>
    public class LxxWatchesRxIMEImsg : LxxWatchesRxMsg
    {
        #region Private Fields

        /// <summary>
        /// International Mobile Equipment Identity number.
        /// </summary>
        private long _imei;

        #endregion // Private Fields

        #region Public Properties

        /// <summary>
        /// Public Property. 
        /// IMEI number.
        /// </summary>
        public virtual long IMEI
        {
            // Reads under the lock. Before a value is set, including after the parameterless
            // constructor, this returns 0.
            get
            {
                int lockTimeout = System.Threading.Timeout.Infinite;
                bool acquiredLock = false;
                try
                {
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
                // An infinite timeout makes TryEnter wait. acquiredLock ensures the finally block
                // releases only a lock that was actually acquired.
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
        public LxxWatchesRxIMEImsg() : base()
        {
        }

        /// <summary>
        /// Public complete constructor.
        /// </summary>
        public LxxWatchesRxIMEImsg(long extIMEI,
            LxxWatchesRxMsgType extMsgType, DateTime extOriginationTimeUTC, IPAddress extIPAddress, Guid extIPProviderID)
            :
            base(extMsgType, extOriginationTimeUTC, extIPAddress, extIPProviderID)
        {
            // Assigned last, through the locked setter, after the base type has recorded the
            // message metadata.
            this.IMEI = extIMEI;
        }

        #endregion Constructors
    }
}
