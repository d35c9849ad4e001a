/*
 * Aggregates, for one device and one ride reason, the number of rides and their totals for
 * distance, time, fuel and amount. Every property locks the same private syncObj with the blocking
 * TryEnter pattern, so each single read or write is serialized. The lock is not exposed and each
 * property locks on its own, so reading several properties in a row is not one atomic snapshot.
 * There is no logic beyond storage, and the constructor sets nothing.
 */
using System;
using System.Threading;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Used when reporting SPS history summary of rides without driver.
    /// </summary>
	public class RideByRideReasonSummary
	{
		/// <summary>
		/// This lock belongs to the instance and is never handed out, so only these accessors can
		/// synchronize on it.
		/// </summary>
		private object syncObj = new object();

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual Guid DeviceID
		{
			get
			{
				// Timeout.Infinite makes TryEnter wait until the lock is held. acquiredLock then
				// makes the finally block call Exit only when the enter succeeded, and the same
				// pattern repeats in every accessor below.
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _deviceID;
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
					_deviceID = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual RidesBookRideReason Reason
		{
			// Together with DeviceID, this forms the grouping key for the summary. Its default is
			// the enum's zero value.
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _reason;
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
					_reason = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual int RidesCount
		{
			// Stored as given, with no check against negative values. The constructor leaves it at
			// 0.
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _ridesCount;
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
					_ridesCount = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual double KmLength
		{
			// A double total with no rounding applied here. It starts at 0.
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _kmLength;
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
					_kmLength = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual TimeSpan TimeLength
		{
			// Defaults to TimeSpan.Zero. Any accumulation is done by whatever code sets it.
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _timeLength;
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
					_timeLength = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual double FuelConsuptionTotalL
		{
			// Kept under the name FuelConsuptionTotalL as declared. Like the other totals, it
			// starts at 0 and is overwritten, not added to, on each set.
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _fuelConsuptionTotalL;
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
					_fuelConsuptionTotalL = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}

		/// <summary>
		/// Public Property.
		/// </summary>
		public virtual double TotalAmount
		{
			// A plain double total that defaults to 0. The setter applies no sign or range check.
			get
			{
				int lockTimeout = System.Threading.Timeout.Infinite;
				bool acquiredLock = false;
				try
				{
					System.Threading.Monitor.TryEnter(syncObj, lockTimeout, ref acquiredLock);
					return _totalAmount;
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
					_totalAmount = value;
				}
				finally
				{
					if (acquiredLock) System.Threading.Monitor.Exit(syncObj);
				}
			}
		}
		
		/// <summary>
		/// Backing fields sit after the properties. Each is read and written only through its
		/// locked accessor.
		/// </summary>
		private Guid _deviceID;
		private RidesBookRideReason _reason;
		private int _ridesCount;
		private double _kmLength;
		private TimeSpan _timeLength;
		private double _fuelConsuptionTotalL;
		private double _totalAmount;

		/// <summary>
		/// No field is initialized, so a new summary holds Guid.Empty, the enum's default reason,
		/// and zeroes for every count and total until its properties are set.
		/// </summary>
		public RideByRideReasonSummary()
		{
		}
	}
}
