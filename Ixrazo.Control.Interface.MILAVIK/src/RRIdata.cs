using System;
using System.Threading;
using System.Security.Permissions;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Business Object for LXX Smart Watches RRI record info.
    /// </summary>
    public class RRIdata : BusinessObjectBase
    {
        #region Private Attributes

        /// <summary>
        /// False marks a record whose RRIValueMs is not to be used as a measurement.
        /// </summary>
        private bool _dataValid;
        /// <summary>
        /// Interval in milliseconds; the value is stored without range checks, so it may fall
        /// outside the usual 800 to 2000 ms.
        /// </summary>
        private int _rriValueMs;

        #endregion  // Private Attributes

        #region Public Properties

        /// <summary>
        /// Public Property. 
        /// If RRI data has valid value. True if this is valid RRI value.
        /// </summary>
		public virtual bool DataValid
		{
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					// Blocks without timeout; released in finally only if acquired.
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _dataValid;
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
					_dataValid = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

        /// <summary>
        /// Public Property. 
        /// RRI value as miliseconds. Usualy can be in the range of 800 - 2000 ms. when data are valid.
        /// </summary>
		public virtual int RRIValueMs
		{
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _rriValueMs;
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
					// Stored as given, whatever DataValid says.
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					_rriValueMs = value;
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
        /// Public paramaterless constructor
        /// </summary>
        public RRIdata() : base()
        {
        }

        /// <summary>
        /// Public complete constructor
        /// </summary>
        public RRIdata(bool extDataValid,
            int extRRIValueMs)
            :
            base()
        {
            // Validity is set before the value; both writes are locked separately.
            this.DataValid = extDataValid;
            this.RRIValueMs = extRRIValueMs;
        }

        #endregion Constructors
    }
}
