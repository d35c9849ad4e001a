/*
 * Holds the per-device settings of one device kind, passed to the base as
 * WatchedDeviceType.Cytedor: identifiers, a phone number, an operator, a ride-end flag, IO
 * descriptions and two engine-counter calibrations. Every property reads and writes its field
 * under the inherited syncObj lock, so single reads and writes from several threads don't
 * interleave. The string properties never hand out null, and each is cut to a column length limit
 * on write. SearchKeywords extends the base keyword string with the modem ID and IMEI.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class CytedorWatchedDeviceConfig : WatchedDeviceConfig
	{
		
		private long _imei;
		private short _redistributionModemID;
		private string _tlfNumber;
		private GSMOperator _gsmOperator;
		private bool _automaticRideEndEnabled;
		private string input1Description;
		private string input2Description;
		private string input3Description;
		private string _output1Description;
		private float _engineCounter2Calibration;
		private float _engineCounter3Calibration;
		
		public CytedorWatchedDeviceConfig() : base(WatchedDeviceType.Cytedor)
		{
			// Calibrations start at 1 rather than the float default of 0, and a new config keeps
			// that value until it is set.
			EngineCounter2Calibration = 1;
			EngineCounter3Calibration = 1;
		}
		
		public override string SearchKeywords
		{
			get
			{
				// The result is the base keywords followed directly by the modem ID and the IMEI,
				// each trailed by a space; with ID 7 and IMEI 123 it ends in "7 123 ". No
				// separator is put between the base text and the ID, so any spacing there comes
				// from the base string.
				System.Text.StringBuilder result = new System.Text.StringBuilder(100);
				result.Append(base.SearchKeywords);
				result.Append(this.RedistributionModemID);
				result.Append(" ");
				result.Append(this.IMEI);
				result.Append(" ");
				return result.ToString();
			}
		}

        /// <summary>
        /// IMEI
        /// </summary>
        public virtual long IMEI {
			get { lock (syncObj) { return _imei; } }
			set { lock (syncObj) { _imei = value; } }
		}
		
		public virtual short RedistributionModemID {
			get { lock (syncObj) { return _redistributionModemID; } }
			set { lock (syncObj) { _redistributionModemID = value; } }
		}
		
		public virtual string TlfNumber {
			get
			{
				lock(syncObj)
				{
					// A null field is turned into an empty string inside the lock, because this
					// getter writes the field as well as reading it.
					if (_tlfNumber == null) { _tlfNumber = string.Empty; }
					return _tlfNumber;
				}
			}
			set
			{
				lock (syncObj)
				{
					// Null is stored as an empty string, and anything longer than the limit keeps
					// only its first TlfNumColumnLength characters; if the limit were 20, a
					// 25-character value would be stored as its first 20.
					if (value!=null)
					{
						if (value.Length <= StringPropertiesLengthLimits.TlfNumColumnLength)
						{
							_tlfNumber = value;
						}
						else
						{
							_tlfNumber = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
						}
					}
					else
					{
						_tlfNumber = string.Empty;
					}
				}
			}
		}
		
		public virtual GSMOperator GSMOperator {
			get { lock (syncObj) { return _gsmOperator; } }
			set { lock (syncObj) { _gsmOperator = value; } }
		}
		public virtual bool AutomaticRideEndEnabled {
			get { lock (syncObj) { return _automaticRideEndEnabled; } }
			set { lock (syncObj) { _automaticRideEndEnabled = value; } }
		}
		
		public virtual string Input1Description
		{
			get
			{
				lock(syncObj)
				{
					// This follows the same null-to-empty rule as TlfNumber. The three input
					// descriptions and Output1Description all use IODescriptionColumnLength as
					// their cut-off.
					if (input1Description == null) { input1Description = string.Empty; }
					return input1Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					// Truncation is silent: no exception or flag tells the caller that the stored
					// text is shorter than what was passed.
					if (value!=null)
					{
						if (value.Length <= StringPropertiesLengthLimits.IODescriptionColumnLength)
						{
							input1Description = value;
						}
						else
						{
							input1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						}
					}
					else
					{
						input1Description = string.Empty;
					}
				}
			}
		}
		
		public virtual string Input2Description
		{
			get
			{
				lock(syncObj)
				{
					if (input2Description == null) { input2Description = string.Empty; }
					return input2Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value!=null)
					{
						if (value.Length <= StringPropertiesLengthLimits.IODescriptionColumnLength)
						{
							input2Description = value;
						}
						else
						{
							input2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						}
					}
					else
					{
						input2Description = string.Empty;
					}
				}
			}
		}
		
		public virtual string Input3Description
		{
			get
			{
				lock(syncObj)
				{
					if (input3Description == null) { input3Description = string.Empty; }
					return input3Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value!=null)
					{
						if (value.Length <= StringPropertiesLengthLimits.IODescriptionColumnLength)
						{
							input3Description = value;
						}
						else
						{
							input3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						}
					}
					else
					{
						input3Description = string.Empty;
					}
				}
			}
		}
		
		public virtual string Output1Description
		{
			get
			{
				lock(syncObj)
				{
					if (_output1Description == null) { _output1Description = string.Empty; }
					return _output1Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value!=null)
					{
						if (value.Length <= StringPropertiesLengthLimits.IODescriptionColumnLength)
						{
							_output1Description = value;
						}
						else
						{
							_output1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						}
					}
					else
					{
						_output1Description = string.Empty;
					}
				}
			}
		}

        /// <summary>
        /// Engine counter calibration
        /// </summary>
        public virtual float EngineCounter2Calibration
        {
			// Float reads and writes go through the lock like the other fields. No range check is
			// made, so zero or negative values are stored as given.
			get { lock (syncObj) { return _engineCounter2Calibration; } }
			set { lock (syncObj) { _engineCounter2Calibration = value; } }
		}

        /// <summary>
        /// Engine counter calibration
        /// </summary>
        public virtual float EngineCounter3Calibration
        {
			get { lock (syncObj) { return _engineCounter3Calibration; } }
			set { lock (syncObj) { _engineCounter3Calibration = value; } }
		}
	}
}
