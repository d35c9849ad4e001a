/*
 * Holds the state of an out-of-home-country check: when the device state was last checked and
 * which country code was last seen. Each property locks a per-instance syncObj with C# lock
 * statements. SyncObj exposes that lock, so callers can hold it around several property calls,
 * because Monitor locks are re-entrant. The country code is normalized to upper case and to a
 * maximum length on every write.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Checker infrastructure for out of home country situation.
    /// </summary>
	public class OutOfHomeCountryCheckState
	{
		#region Protected Object Fields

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
		public OutOfHomeCountryCheckState()
		{
			// Starts as "" rather than null, so LastCountryCode never returns null even before any
			// write.
			_lastCountryCode = String.Empty;
		}

		#endregion Constructors

		/// <summary>
		/// Defaults to DateTime.MinValue until first set.
		/// </summary>
		private DateTime _lastStateCheckTime;
		/// <summary>
		/// Public Property. 
		/// Device current status check time..
		/// </summary>
		public virtual DateTime LastStateCheckTime
		{
			get
			{
				lock (syncObj)
				{
					return _lastStateCheckTime;
				}
			}
			set
			{
				lock (syncObj)
				{
					_lastStateCheckTime = value;
				}
			}
		}

		private string _lastCountryCode;
		/// <summary>
		/// Public Property. 
		/// Last reported country code detected.
		/// </summary>
		public virtual string LastCountryCode
		{
			get
			{
				lock (syncObj)
				{
					return _lastCountryCode;
				}
			}
			set
			{
				lock (syncObj)
				{
					// Null resets to "". Longer input keeps only the first CountryCodeColumnLength
					// characters. The result is upper-cased with the current culture. For example,
					// "at" becomes "AT" when the limit is at least 2.
					if (value != null)
					{
						if (value.Length > StringPropertiesLengthLimits.CountryCodeColumnLength)
						{
							_lastCountryCode = value.Substring(0, StringPropertiesLengthLimits.CountryCodeColumnLength).ToUpper();
						}
						else
						{
							_lastCountryCode = value.ToUpper();
						}
					}
					else
					{
						_lastCountryCode = String.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Copies through the public setters into a new instance that has its own lock. The copy
		/// shares no syncObj with the source, and its country code passes the same normalization
		/// again.
		/// </summary>
		public virtual OutOfHomeCountryCheckState DeepCopy()
		{
			return new OutOfHomeCountryCheckState()
			{
				LastStateCheckTime = this.LastStateCheckTime,
				LastCountryCode = this.LastCountryCode
			};
		}
	}
}
