/*
 * Holds the editable settings of an SXMxx device, a type the constructor passes to the base class:
 * modem, phone number, GSM operator, input and output descriptions, requested output states,
 * message periods, operating flags and engine counter calibration factors. Every property reads
 * and writes its backing field inside lock (syncObj), so gets and sets on one instance don't run
 * at the same time. String properties never hand out null and cut over-long input to a column
 * length limit. Numeric and boolean values are stored exactly as given. SearchKeywords adds the
 * modem ID to the base keyword text.
 */
using System.Linq;
using System.Text;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// All properties are virtual, so a derived class can change how any value is stored or
    /// checked.
    /// </summary>
    public class SXMWatchedDeviceConfig : WatchedDeviceConfig
    {
        #region Private fields

        /// <summary>
        /// Modem number. The setter accepts any short, zero and negative values included, and
        /// SearchKeywords prints it in decimal.
        /// </summary>
        private short _modemID;
        /// <summary>
        /// The constructor sets this to empty and both accessors replace null with empty, so after
        /// construction it is never null and never longer than TlfNumColumnLength.
        /// </summary>
        private string _tlfNumber;
        private GSMOperator _gsmOperator;

		/// <summary>
		/// Null until the first get or set of the matching property. From then on the accessors
		/// keep it non-null and no longer than IODescriptionColumnLength.
		/// </summary>
		private string input1Description;
		private string input2Description;
		private string input3Description;
		private string input4Description;
		private string input5Description;
		private string input6Description;
        private string input7Description;
        private string input8Description;
        /// <summary>
        /// A plain flag. Nothing in this class links it to Input6Description or to the calibration
        /// factors.
        /// </summary>
        private bool _in6IsEngineCounter;

        /// <summary>
        /// The output descriptions follow the same null and length rules as the input descriptions.
        /// </summary>
        private string _output1Description;
        private string _output2Description;
        private string _output3Description;

        /// <summary>
        /// Six independent flags, an On and an AlwaysOn for each of three outputs. They are stored
        /// as given, and no combination is checked, so AlwaysOn can be true while On is false.
        /// </summary>
        private bool _outputs_Out1On_Requested;
        private bool _outputs_Out1AlwaysOn_Requested;
        private bool _outputs_Out2On_Requested;
        private bool _outputs_Out2AlwaysOn_Requested;
        private bool _outputs_Out3On_Requested;
        private bool _outputs_Out3AlwaysOn_Requested;

        /// <summary>
        /// Raw shorts, so any value from -32768 to 32767 is kept, zero and negative values
        /// included. No minimum or unit conversion is applied here.
        /// </summary>
        private short _autoMsgPeriodMin_Requested;
        private short _AlarmMsgPeriodSec_Requested;

        /// <summary>
        /// Independent operating flags. Setting one never changes another.
        /// </summary>
        private bool _operCFG_CheckBordersActive_Requested;
        private bool _operCFG_OutOfBordersAsAlarm_Requested;
        private bool _operCFG_ShowAllMessages_Requested;
        private bool _operCFG_PowerDown_Requested;
        private bool _operCFG_PowerPeriodic_4_16_OnOff_Requested;

        /// <summary>
        /// Calibration factors for engine counters 2 to 6. The constructor starts each at 1.0,
        /// because a float field otherwise starts at 0.
        /// </summary>
        private float _engineCounter2Calibration;
        private float _engineCounter3Calibration;
        private float _engineCounter4Calibration;
        private float _engineCounter5Calibration;
        private float _engineCounter6Calibration;

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor receives WatchedDeviceType.SXMxx, so every instance of this class
        /// reports that device type.
        /// </summary>
        public SXMWatchedDeviceConfig()
            : base(WatchedDeviceType.SXMxx)
		{
            // This goes through the setter, so the phone number starts as an empty string, not
            // null.
            TlfNumber = string.Empty;

            // Each factor is set explicitly to 1.0. Left alone, each would default to 0.0f.
            EngineCounter2Calibration = 1.0f;
            EngineCounter3Calibration = 1.0f;
            EngineCounter4Calibration = 1.0f;
            EngineCounter5Calibration = 1.0f;
            EngineCounter6Calibration = 1.0f;
		}
        #endregion

        #region Properties

        /// <summary>
        /// Builds the keywords from the base keywords, followed by the modem ID and a trailing
        /// space.
        /// </summary>
        public override string SearchKeywords
        {
            get
            {
                // 100 is only an initial capacity. The builder grows if the base text is longer.
                StringBuilder sb = new StringBuilder(100);
                sb.Append(base.SearchKeywords);

                // Append(short) writes the number in decimal. With ModemID 42 the result is the
                // base text followed by "42 ".
                sb.Append(ModemID);
                sb.Append(" ");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Both the get and the set run inside the lock, so the modem ID is read and written the
        /// same way as every other setting.
        /// </summary>
        public virtual short ModemID
        {
            get
            {
                lock (syncObj) { return _modemID; }
            }
            set
            {
                lock (syncObj)
                {
                    _modemID = value;
                }
            }
        }

        /// <summary>
        /// Phone number, capped at StringPropertiesLengthLimits.TlfNumColumnLength characters.
        /// </summary>
        public virtual string TlfNumber
        {
            get
            {
                lock (syncObj)
                {
                    // The null repair runs inside the lock, so the getter always returns a
                    // non-null string, even if the field was cleared some other way.
                    if (_tlfNumber == null)
                        _tlfNumber = string.Empty;
                    return _tlfNumber;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is stored as empty. A longer string keeps only its first
                    // TlfNumColumnLength characters, while a string of exactly that length is kept
                    // whole. With a limit of 20, a 25-character number keeps characters 0 to 19.
                    if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
                            _tlfNumber = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                        else
                            _tlfNumber = value;
                    else
                        _tlfNumber = string.Empty;
                }
            }
        }



        /// <summary>
        /// Stored and returned exactly as given under the lock. No null or range check is made.
        /// </summary>
        public virtual GSMOperator GSMOperator
        {
            get
            {
                lock (syncObj)
                {
                   return _gsmOperator;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _gsmOperator = value;
                }
            }
        }
        

		/// <summary>
		/// Follows the same null and truncation rules as TlfNumber, but the cap is
		/// IODescriptionColumnLength.
		/// </summary>
		public virtual string Input1Description
		{
			get
			{
				lock (syncObj)
				{
					// Replaces a field that was never set, so callers never receive null.
					if (input1Description == null)
						input1Description = string.Empty;
					return input1Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					// Over-long text is cut with Substring(0, limit). With a limit of 3, "Pump A"
					// would become "Pum".
					if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
							input1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						else
							input1Description = value;
					else
						input1Description = string.Empty;
				}
			}
		}



		/// <summary>
		/// Same null and length rules as Input1Description, applied to its own field.
		/// </summary>
		public virtual string Input2Description
		{
			get
			{
				lock (syncObj)
				{
					if (input2Description == null)
						input2Description = string.Empty;
					return input2Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
							input2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						else
							input2Description = value;
					else
						input2Description = string.Empty;
				}
			}		
		}


		/// <summary>
		/// Same rules again. Each description has its own field, so setting one never affects
		/// another.
		/// </summary>
		public virtual string Input3Description
		{
			get
			{
				lock (syncObj)
				{
					if (input3Description == null)
						input3Description = string.Empty;
					return input3Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
							input3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						else
							input3Description = value;
					else
						input3Description = string.Empty;
				}
			}
		}



		/// <summary>
		/// Getter and setter hold the lock for the whole check-and-assign, so a null replacement
		/// can't interleave with a set.
		/// </summary>
		public virtual string Input4Description
		{
			get
			{
				lock (syncObj)
				{
					if (input4Description == null)
						input4Description = string.Empty;
					return input4Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
							input4Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						else
							input4Description = value;
					else
						input4Description = string.Empty;
				}
			}
		}



		/// <summary>
		/// Same null-to-empty and IODescriptionColumnLength truncation as the other input
		/// descriptions.
		/// </summary>
		public virtual string Input5Description
		{
			get
			{
				lock (syncObj)
				{
					if (input5Description == null)
						input5Description = string.Empty;
					return input5Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
							input5Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						else
							input5Description = value;
					else
						input5Description = string.Empty;
				}
			}
		}



		/// <summary>
		/// Stored independently of In6IsEngineCounter. The flag does not clear or change this text.
		/// </summary>
		public virtual string Input6Description {
			get
			{
				lock (syncObj)
				{
					if (input6Description == null)
						input6Description = string.Empty;
					return input6Description;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
							input6Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
						else
							input6Description = value;
					else
						input6Description = string.Empty;
				}
			}
		}

        /// <summary>
        /// Same rules as the other input descriptions. An empty string is stored as an empty
        /// string.
        /// </summary>
        public virtual string Input7Description
        {
            get
            {
                lock (syncObj)
                {
                    if (input7Description == null)
                        input7Description = string.Empty;
                    return input7Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input7Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input7Description = value;
                    else
                        input7Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Last of the input descriptions, with the same null and length rules.
        /// </summary>
        public virtual string Input8Description
        {
            get
            {
                lock (syncObj)
                {
                    if (input8Description == null)
                        input8Description = string.Empty;
                    return input8Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input8Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input8Description = value;
                    else
                        input8Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only stored and returned. This class doesn't change any other setting when the flag
        /// changes.
        /// </summary>
        public virtual bool In6IsEngineCounter
        {
            get
            {
                lock (syncObj)
                {
                    return _in6IsEngineCounter;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in6IsEngineCounter = value;
                }
            }
        }

        /// <summary>
        /// Output descriptions share the input descriptions' cap, IODescriptionColumnLength, not
        /// the phone number's cap.
        /// </summary>
        public virtual string Output1Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_output1Description == null)
                        _output1Description = string.Empty;
                    return _output1Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null becomes empty. Text over the limit is cut to its first
                    // IODescriptionColumnLength characters.
                    if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _output1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _output1Description = value;
                    else
                        _output1Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same rules as Output1Description.
        /// </summary>
        public virtual string Output2Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_output2Description == null)
                        _output2Description = string.Empty;
                    return _output2Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _output2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _output2Description = value;
                    else
                        _output2Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same rules as Output1Description, applied to its own field.
        /// </summary>
        public virtual string Output3Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_output3Description == null)
                        _output3Description = string.Empty;
                    return _output3Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _output3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _output3Description = value;
                    else
                        _output3Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Requested On state for output 1. It is stored apart from the AlwaysOn flag for the same
        /// output.
        /// </summary>
        public virtual bool Outputs_Out1On_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _outputs_Out1On_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _outputs_Out1On_Requested = value;
                }
            }
        }

        /// <summary>
        /// No coupling to Outputs_Out1On_Requested. Setting this flag leaves that one unchanged.
        /// </summary>
        public virtual bool Outputs_Out1AlwaysOn_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _outputs_Out1AlwaysOn_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _outputs_Out1AlwaysOn_Requested = value;
                }
            }
        }

        /// <summary>
        /// Stored as given, like the output 1 flags.
        /// </summary>
        public virtual bool Outputs_Out2On_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _outputs_Out2On_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _outputs_Out2On_Requested = value;
                }
            }
        }

        /// <summary>
        /// Independent of Outputs_Out2On_Requested.
        /// </summary>
        public virtual bool Outputs_Out2AlwaysOn_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _outputs_Out2AlwaysOn_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _outputs_Out2AlwaysOn_Requested = value;
                }
            }
        }

        /// <summary>
        /// Stored as given, like the other output flags.
        /// </summary>
        public virtual bool Outputs_Out3On_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _outputs_Out3On_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _outputs_Out3On_Requested = value;
                }
            }
        }

        /// <summary>
        /// Independent of Outputs_Out3On_Requested.
        /// </summary>
        public virtual bool Outputs_Out3AlwaysOn_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _outputs_Out3AlwaysOn_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _outputs_Out3AlwaysOn_Requested = value;
                }
            }
        }

        /// <summary>
        /// Any short is kept, including 0 or a negative value. No clamping is done here.
        /// </summary>
        public virtual short AutoMsgPeriodMin_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _autoMsgPeriodMin_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _autoMsgPeriodMin_Requested = value;
                }
            }
        }

        /// <summary>
        /// Same as AutoMsgPeriodMin_Requested: stored without any range check.
        /// </summary>
        public virtual short AlarmMsgPeriodSec_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _AlarmMsgPeriodSec_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _AlarmMsgPeriodSec_Requested = value;
                }
            }
        }


        /// <summary>
        /// A plain flag. It doesn't change OperCFG_OutOfBordersAsAlarm_Requested.
        /// </summary>
        public virtual bool OperCFG_CheckBordersActive_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _operCFG_CheckBordersActive_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _operCFG_CheckBordersActive_Requested = value;
                }
            }
        }

        /// <summary>
        /// Stored independently of OperCFG_CheckBordersActive_Requested, so it can be true while
        /// that flag is false.
        /// </summary>
        public virtual bool OperCFG_OutOfBordersAsAlarm_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _operCFG_OutOfBordersAsAlarm_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _operCFG_OutOfBordersAsAlarm_Requested = value;
                }
            }
        }

        /// <summary>
        /// Stored as given, under the lock.
        /// </summary>
        public virtual bool OperCFG_ShowAllMessages_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _operCFG_ShowAllMessages_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _operCFG_ShowAllMessages_Requested = value;
                }
            }
        }

        /// <summary>
        /// Stored as given. This class doesn't check it against
        /// OperCFG_PowerPeriodic_4_16_OnOff_Requested.
        /// </summary>
        public virtual bool OperCFG_PowerDown_Requested
        {
            get 
            {
                lock (syncObj)
                {
                    return _operCFG_PowerDown_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _operCFG_PowerDown_Requested = value;
                }
            }
        }

        /// <summary>
        /// Stored as given, independent of every other operating flag.
        /// </summary>
        public virtual bool OperCFG_PowerPeriodic_4_16_OnOff_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _operCFG_PowerPeriodic_4_16_OnOff_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _operCFG_PowerPeriodic_4_16_OnOff_Requested = value;
                }
            }
        }


        /// <summary>
        /// Any float is accepted, including 0, negative values, infinity or NaN. The only value
        /// this class imposes is the constructor's 1.0.
        /// </summary>
        public virtual float EngineCounter2Calibration {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter2Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter2Calibration = value;
                }
            }
        }

        /// <summary>
        /// Same as EngineCounter2Calibration, backed by its own field.
        /// </summary>
        public virtual float EngineCounter3Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter3Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter3Calibration = value;
                }
            }
        }

        /// <summary>
        /// Same as EngineCounter2Calibration.
        /// </summary>
        public virtual float EngineCounter4Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter4Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter4Calibration = value;
                }
            }
        }

        /// <summary>
        /// Same as EngineCounter2Calibration.
        /// </summary>
        public virtual float EngineCounter5Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter5Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter5Calibration = value;
                }
            }
        }

        /// <summary>
        /// Same as EngineCounter2Calibration. It starts at 1.0 like the others.
        /// </summary>
        public virtual float EngineCounter6Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter6Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter6Calibration = value;
                }
            }
        }

        #endregion
    }
}
