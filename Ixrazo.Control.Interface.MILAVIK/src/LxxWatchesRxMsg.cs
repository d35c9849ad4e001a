/*
 * Base receive message for watches of the Lxx family. It adds only the received message type to
 * WatchedDeviceRxMsg. Both constructors make the device type Lxx: the full one passes it, with
 * CommunicationMedium.Data, to the base constructor, and the parameterless one assigns it after
 * base(). The KnownType attribute lets data-contract serialization accept LxxWatchesRxRRImsg where
 * this base type is declared.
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
    /// Business Object for LXX Smart Watches receive message base.
    /// </summary>
    [KnownType(typeof(LxxWatchesRxRRImsg))]
    public class LxxWatchesRxMsg : WatchedDeviceRxMsg
    {
        #region Private Fields
        /// <summary>
        /// Holds the enum's default value until the property setter runs.
        /// </summary>
        private LxxWatchesRxMsgType _lxxWatchesRxMsgType;
        #endregion // Private Fields

        #region Public Properties

        /// <summary>
        /// Public Property. 
        /// Type of received message.
        /// </summary>
        public virtual LxxWatchesRxMsgType MsgType
        {
            get
            {
                int lockTimeout = System.Threading.Timeout.Infinite;
                bool acquiredLock = false;
                try
                {
                    // The call waits without limit for the inherited syncObj. acquiredLock tells
                    // the finally block whether Exit is due.
                    System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
                    return _lxxWatchesRxMsgType;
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
                    _lxxWatchesRxMsgType = value;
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
        public LxxWatchesRxMsg()
            :
            base()
        {
            // Runs after base(), so whatever device type the base default sets, a message created
            // for deserialization or by object initializer still reports Lxx.
            this.DeviceType = WatchedDeviceType.Lxx;
        }

        /// <summary>
        /// Public complete constructor.
        /// </summary>
        public LxxWatchesRxMsg(LxxWatchesRxMsgType extMsgType,
            DateTime extOriginationTimeUTC, IPAddress extIPAddress, Guid extIPProviderID)
            :
            base(extOriginationTimeUTC, WatchedDeviceType.Lxx, CommunicationMedium.Data, extIPAddress, extIPProviderID)
        {
            // The message type is stored through the locked setter after the base constructor has
            // set time, device type, medium, address and provider.
            this.MsgType = extMsgType;
        }

        #endregion Constructors
    }
}
