using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// When device has no driver registered, there is need to check ride without driver.
    /// This class holds info on that check.
    /// </summary>
	public class NotLoggedInDriverCheckState
	{
		#region Protected Object Fields

		/// <summary>
		/// Lock for this object's fields; exposed through SyncObj so callers can hold it across
		/// several property calls.
		/// </summary>
		protected object syncObj = new object();

		#endregion

		#region Public Properties

		public object SyncObj
		{
			get
			{
				return syncObj;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Public paramaterless constructor.
		/// </summary>
        public NotLoggedInDriverCheckState()
		{
		}

		#endregion Constructors
		/// <summary>
		/// Supporting field for public property.
		/// </summary>
		private DateTime? _lastDriveStartTime;
		/// <summary>
		/// Supporting field for public property.
		/// </summary>
		private bool _alreadyReported;

		/// <summary>
		/// Public Property. 
		/// Last drive start time.
		/// </summary>
		public virtual DateTime? LastDriveStartTime
		{
			get
			{
				// lock is equivalent to the Monitor pattern used elsewhere, with Exit guaranteed
				// on exit from the block.
				lock (syncObj)
				{
					// Null means no drive start has been recorded.
					return _lastDriveStartTime;
				}
			}
			set
			{
				lock (syncObj)
				{
					_lastDriveStartTime = value;
				}
			}
		}

		/// <summary>
		/// Public Property. 
		/// Already reported.
		/// </summary>
		public virtual bool AlreadyReported
		{
			get
			{
				lock (syncObj)
				{
					return _alreadyReported;
				}
			}
			set
			{
				lock (syncObj)
				{
					_alreadyReported = value;
				}
			}
		}

		/// <summary>
		/// Builds a new state with a fresh lock object; the copied values are value types.
		/// </summary>
		public virtual NotLoggedInDriverCheckState DeepCopy()
		{
			NotLoggedInDriverCheckState retVal = new NotLoggedInDriverCheckState()
			{
				LastDriveStartTime = this.LastDriveStartTime,
				AlreadyReported = this.AlreadyReported
			};

			return retVal;
		}
	}
}
