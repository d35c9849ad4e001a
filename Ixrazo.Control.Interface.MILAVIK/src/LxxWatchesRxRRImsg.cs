/*
 * Receive message that carries a batch of RRI records from a watch of the Lxx family, plus a flag
 * saying whether the device was moving while recording. The records live in a collection that is
 * never null to callers. The getter creates an empty List on first use. The setter replaces null
 * with a new List and copies read-only collections so later additions work. The full constructor
 * sets only the moving flag, and records are added through RRIData afterwards.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;

using Newtonsoft.Json;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Business Object for LXX Smart Watches RRI receive message base.
    /// </summary>
    public class LxxWatchesRxRRImsg : LxxWatchesRxMsg
    {
        #region Private Fields

        /// <summary>
        /// Defaults to false until set. The full constructor always sets it.
        /// </summary>
        private bool _isMoving;
        private ICollection<RRIdata> _records;

        #endregion // Private Fields

        #region Public Properties

        /// <summary>
        /// Public Property. 
        /// Indication, if device was moving during RRI records recording. If true then OUT of SPS situation was detected.
        /// </summary>
		public virtual bool IsMoving
		{
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					// Blocks until syncObj is held. The flag keeps Exit from running if the enter
					// did not succeed.
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _isMoving;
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
					_isMoving = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}
        
        /// <summary>
        /// Public Property. 
        /// List of RRI records.
        /// </summary>
		public virtual ICollection<RRIdata> RRIData
		{
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					// A null field, as left by both constructors, becomes an empty List on first
					// read. The live collection is returned, not a copy, so callers add records to
					// it after the lock is released.
					if (this._records == null)
					{
						this._records = new List<RRIdata>();
					}

					return this._records;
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
					if (value != null)
					{
						// A read-only input is copied into a new List so the stored collection can
						// still be added to. For example, a RRIdata[] of three items reports
						// IsReadOnly as true and becomes a List holding those three items. A
						// writable collection is kept by reference and stays shared with the
						// caller.
						if (value.IsReadOnly)
						{
							this._records = new List<RRIdata>(value);
						}
						else
						{
							this._records = value;
						}
					}
					else
					{
						// Null becomes an empty List, keeping the never-null rule for the getter.
						this._records = new List<RRIdata>();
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
        public LxxWatchesRxRRImsg()
            :
            base()
        {
        }

        /// <summary>
        /// Public complete constructor.
        /// </summary>
        public LxxWatchesRxRRImsg(LxxWatchesRxMsgType extMsgType,
            DateTime extOriginationTimeUTC, IPAddress extIPAddress, Guid extIPProviderID,
            bool extIsMoving)
            :
            base(extMsgType, extOriginationTimeUTC, extIPAddress, extIPProviderID)
        {
            this.IsMoving = extIsMoving;
        }

        #endregion Constructors
    }
}
