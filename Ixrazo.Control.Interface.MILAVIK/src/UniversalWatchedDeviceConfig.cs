/*
 * Holds the settings for one watched device: identifiers, phone number and operator, labels for
 * ignition, inputs, outputs, analog inputs and temperature, and flags for web display, engine
 * counters and alarms. It also holds float calibration and CAN factors, card-reader rules, battery
 * voltage thresholds in millivolts and a protocol variant. Each property except SearchKeywords
 * guards its backing field with the inherited syncObj lock, so a single get or set runs entirely
 * under that lock. String setters turn null into String.Empty and cut long text to a limit taken
 * from StringPropertiesLengthLimits. String getters replace a field that was never set with
 * String.Empty. The default constructor seeds every float factor with 1.0f, the second constructor
 * then replaces the device type, and SearchKeywords adds the two identifiers to the base keywords.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;
using Newtonsoft.Json;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Settings for one watched unit. Every property reads and writes its field inside
    /// lock(syncObj), so one getter or setter never sees a half-written value. A sequence of calls
    /// is not atomic as a whole: reading two thresholds one after another can mix values from
    /// different writers.
    /// </summary>
    public class UniversalWatchedDeviceConfig : WatchedDeviceConfig
    {

        /// <summary>
        /// Backing field of CommunicationID. As a long it starts at 0, because no constructor
        /// assigns it. SearchKeywords writes it in plain decimal form after the modem id.
        /// </summary>
        private long _communicationID;
        /// <summary>
        /// Backing field of RedistributionModemID. A short holds only -32768 to 32767, so a caller
        /// with a wider number must cast or check it before assigning. The field starts at 0, and
        /// SearchKeywords also prints it.
        /// </summary>
        private short _redistributionModemID;
        /// <summary>
        /// Starts as false, like every bool field in this class, because neither constructor
        /// assigns it.
        /// </summary>
        private bool _automaticRideEndEnabled;
        /// <summary>
        /// Can be null only until TlfNumber is first read or written. After either call it holds a
        /// non-null string no longer than StringPropertiesLengthLimits.TlfNumColumnLength.
        /// </summary>
        private String _tlfNumber;
        /// <summary>
        /// Backing field of GSMOperator. Neither constructor assigns it, so it keeps the default of
        /// its type until set, and the property stores whatever it is given with no substitution.
        /// </summary>
        private GSMOperator _gsmOperator;
        /// <summary>
        /// Backing field of IgnitionDescription. It follows the same lazy null-to-empty rule as
        /// every other label field here.
        /// </summary>
        private String _ignitionDescription;
        /// <summary>
        /// The ten input label fields lack the leading underscore that the other fields use. Each
        /// one is touched only by its matching InputNDescription property, so renaming a field
        /// means changing only that property's getter and setter.
        /// </summary>
        private String input1Description;
        private String input2Description;
        private String input3Description;
        private String input4Description;
        private String input5Description;
        private String input6Description;
        private String input7Description;
        private String input8Description;
        private String input9Description;
        private String input10Description;
        /// <summary>
        /// Ten output label fields, numbered 1 to 10. Each maps one to one to an OutputNDescription
        /// property that applies the same normalisation as the input labels.
        /// </summary>
        private String _output1Description;
        private String _output2Description;
        private String _output3Description;
        private String _output4Description;
        private String _output5Description;
        private String _output6Description;
        private String _output7Description;
        private String _output8Description;
        private String _output9Description;
        private String _output10Description;
        /// <summary>
        /// Ten analog input labels. Each shares a number with a ShowAnalogInNonWeb flag further
        /// down, but nothing in this class links a label to its flag.
        /// </summary>
        private String _analogIn1Description;
        private String _analogIn2Description;
        private String _analogIn3Description;
        private String _analogIn4Description;
        private String _analogIn5Description;
        private String _analogIn6Description;
        private String _analogIn7Description;
        private String _analogIn8Description;
        private String _analogIn9Description;
        private String _analogIn10Description;
        /// <summary>
        /// Per-analog-input display flags, numbered to match the analog labels above. No
        /// constructor sets them, so all ten start false.
        /// </summary>
        private bool _showAnalogIn1onWeb;
        private bool _showAnalogIn2onWeb;
        private bool _showAnalogIn3onWeb;
        private bool _showAnalogIn4onWeb;
        private bool _showAnalogIn5onWeb;
        private bool _showAnalogIn6onWeb;
        private bool _showAnalogIn7onWeb;
        private bool _showAnalogIn8onWeb;
        private bool _showAnalogIn9onWeb;
        private bool _showAnalogIn10onWeb;
        /// <summary>
        /// Backing field of TemperatureDescription, the only label field that carries no number.
        /// </summary>
        private String _temperatureDescription;
        /// <summary>
        /// Engine-counter flags exist only for inputs 6 to 10. Inputs 1 to 5 have no such field in
        /// this class.
        /// </summary>
        private bool _in6IsEngineCounter;
        private bool _in7IsEngineCounter;
        private bool _in8IsEngineCounter;
        private bool _in9IsEngineCounter;
        private bool _in10IsEngineCounter;
        /// <summary>
        /// Calibration factors exist for counters 2 to 10, a different range from the
        /// engine-counter flags for inputs 6 to 10. No code in this class pairs a flag with a
        /// factor. The default constructor writes 1.0f into each of these nine fields.
        /// </summary>
        private float _engineCounter2Calibration;
        private float _engineCounter3Calibration;
        private float _engineCounter4Calibration;
        private float _engineCounter5Calibration;
        private float _engineCounter6Calibration;
        private float _engineCounter7Calibration;
        private float _engineCounter8Calibration;
        private float _engineCounter9Calibration;
        private float _engineCounter10Calibration;
        /// <summary>
        /// Two CAN switches. Both start false and are stored without any effect on the CAN
        /// coefficients or the tank volume below.
        /// </summary>
        private bool _can_Enabled;
        private bool _can_FuelTankLevelUnitsPercent;
        /// <summary>
        /// Starts at 0 because no constructor sets it, so a config that never receives a volume
        /// reports 0 until one is assigned.
        /// </summary>
        private int _fuelTankVolumeML;
        /// <summary>
        /// Seeded with 1.0f through the property setters in the default constructor, not by a field
        /// initializer. Because the second constructor chains to the first, both ways of building
        /// an instance end with these at 1.0f.
        /// </summary>
        private float _can_FuelConsumptionCoefficient;
        private float _can_FuelTankLevelCoefficient;
        /// <summary>
        /// A second operator value, kept apart from _gsmOperator. Setting one never changes the
        /// other.
        /// </summary>
        private GSMOperator _awbProtocolRedistributionGSMOperator;
        /// <summary>
        /// Starts false. The property stores and returns it unchanged, with no link to the operator
        /// field above.
        /// </summary>
        private bool _transferOutOfRouteOnAwbProtocolRedistribution;
        /// <summary>
        /// Alarm flags cover all ten inputs, unlike the engine-counter flags, which start at input
        /// 6. All start false.
        /// </summary>
        private bool _in1IsAlarm;
        private bool _in2IsAlarm;
        private bool _in3IsAlarm;
        private bool _in4IsAlarm;
        private bool _in5IsAlarm;
        private bool _in6IsAlarm;
        private bool _in7IsAlarm;
        private bool _in8IsAlarm;
        private bool _in9IsAlarm;
        private bool _in10IsAlarm;
        /// <summary>
        /// Card-reader alarm switch. It is stored independently of the allowed-driver list and the
        /// entry delay.
        /// </summary>
        private bool _cardReaderAlarmEnabled;
        /// <summary>
        /// Null only until CardReaderAllowedDriverIDs is first read or written. After a set with a
        /// writable collection, this field refers to the caller's own instance, so the same
        /// collection object can be shared between this config and the caller.
        /// </summary>
        private ICollection<long> _cardReaderAllowedDriverIDs;
        /// <summary>
        /// Entry delay in seconds. It starts at 0 and has no lower or upper bound in this class.
        /// </summary>
        private int _cardReaderEntryDelaySec;
        /// <summary>
        /// The three battery thresholds, main error, main alarm and backup error, are in millivolts
        /// and all start at 0. An int reaches 2,147,483,647, so overflow is not a concern for any
        /// battery voltage.
        /// </summary>
        private int _mainAcuErrorVoltageMV;
        private int _mainAcuAlarmVoltageMV;
        private int _backupAcuErrorVoltageMV;
        private TeltonikaProtocolVariants _teltonikaProtocolVariant;
        /// <summary>
        /// Backing field of AETRprocessingEnabled, the last setting in the class. It starts false.
        /// </summary>
        private bool _aetrProcessingEnabled;


        /// <summary>
        /// The parameterless constructor always passes HexagonBlock to the base. The other
        /// constructor overrides that type afterwards.
        /// </summary>
        public UniversalWatchedDeviceConfig() : base(WatchedDeviceType.HexagonBlock)
        {
            // The calibration factors and CAN coefficients start at 1.0f instead of the float
            // default of 0. Any code that removes these lines gets 0 in every factor until a value
            // is set.
            EngineCounter2Calibration = 1.0f;
            // Each of these assignments goes through a virtual setter, so each takes syncObj. If a
            // subclass overrides one of these setters, the override runs here, before the
            // subclass's own constructor body has started.
            EngineCounter3Calibration = 1.0f;
            EngineCounter4Calibration = 1.0f;
            EngineCounter5Calibration = 1.0f;
            EngineCounter6Calibration = 1.0f;
            EngineCounter7Calibration = 1.0f;
            EngineCounter8Calibration = 1.0f;
            EngineCounter9Calibration = 1.0f;
            // Counter 1 has no calibration factor in this class, so the seeded factors run from 2
            // to 10.
            EngineCounter10Calibration = 1.0f;
            // The two CAN coefficients get the same 1.0f seed as the nine counter factors. A
            // freshly built config therefore has eleven float settings at 1.0f and none at 0.
            CAN_FuelConsumptionCoefficient = 1.0f;
            CAN_FuelTankLevelCoefficient = 1.0f;
        }

        /// <summary>
        /// Chaining to this() runs the 1.0f defaults first. Only then is DeviceType replaced with
        /// the given type, so both constructors share the same calibration defaults.
        /// </summary>
        public UniversalWatchedDeviceConfig(WatchedDeviceType extDeviceType) : this()
        {
            // The base constructor has already run with HexagonBlock, so any work the base did
            // with the type during construction saw HexagonBlock and not extDeviceType. Only from
            // this line on is DeviceType set to the argument.
            DeviceType = extDeviceType;
        }

        // Дополнительные поля для данного типа, формирование расширенного описания и т.д.

        public override string SearchKeywords
        {
            // A new string is built on every read and nothing is cached, so a change to either id
            // shows up in the next call. This getter takes no lock of its own, and each id getter
            // locks separately.
            get
            {
                // The value 100 is only the starting capacity; StringBuilder grows past it as
                // needed.
                StringBuilder keywords = new StringBuilder(100);
                // No separator is added between the base keywords and the modem id. For example,
                // base "bus " with modem id 5 and communication id 1234 gives "bus 5 1234 ", and a
                // base without a trailing space gives "bus5 1234 ".
                keywords.Append(base.SearchKeywords);
                // The short and the long are appended in their default numeric text form, and each
                // is followed by a trailing space.
                keywords.Append(RedistributionModemID);
                keywords.Append(" ");
                // CommunicationID is read through its own locked getter, separately from
                // RedistributionModemID just above. If another thread sets both ids between the
                // two reads, the text can pair the old modem id with the new communication id.
                keywords.Append(CommunicationID);
                keywords.Append(" ");
                // With an empty base string and both ids still 0, this returns "0 0 ". Because
                // both ids are always appended, the result is never an empty string.
                return keywords.ToString();
            }
        }

        /// <summary>
        /// Stored without range checks. Any long is accepted, including 0 and negative values, and
        /// SearchKeywords prints it exactly as stored.
        /// </summary>
        public virtual long CommunicationID
        {
            // The lock matters for a long. C# does not guarantee that 64-bit reads and writes are
            // atomic, so without the lock a 32-bit process could read half of an old value and
            // half of a new one.
            get
            {
                lock (syncObj)
                {
                    return _communicationID;
                }
            }
            // Pairs with the locked getter above. Both must lock syncObj for the whole-value
            // guarantee to hold.
            set
            {
                lock (syncObj)
                {
                    _communicationID = value;
                }
            }
        }

        /// <summary>
        /// Accepts any short, including 0 and negative values. No check is made against
        /// CommunicationID or any other setting.
        /// </summary>
        public virtual short RedistributionModemID
        {
            get
            {
                // A short read is atomic on its own. The lock still makes this read wait for a
                // setter that holds syncObj, so it sees that setter's finished write.
                lock (syncObj)
                {
                    return _redistributionModemID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _redistributionModemID = value;
                }
            }
        }

        /// <summary>
        /// A plain switch. Setting it has no effect on any other property in this class.
        /// </summary>
        public virtual bool AutomaticRideEndEnabled
        {
            get
            {
                lock (syncObj)
                {
                    return _automaticRideEndEnabled;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _automaticRideEndEnabled = value;
                }
            }
        }

        /// <summary>
        /// The phone number is normalised in the same way as the descriptions, but with a limit of
        /// 30 characters instead of 50.
        /// </summary>
        public virtual String TlfNumber
        {
            get
            {
                lock (syncObj)
                {
                    // The field can still be null when it was never assigned through the setter.
                    // The getter stores String.Empty so that later reads also see a non-null
                    // value. This means even a read writes to the field, which is one reason the
                    // getter takes the lock.
                    if ((_tlfNumber == null))
                    {
                        _tlfNumber = String.Empty;
                    }
                    return _tlfNumber;
                }
            }
            // Normalisation happens here, so after any assignment the stored number is non-null
            // and at most TlfNumColumnLength characters long. The content is not checked: letters,
            // spaces and an empty string are all kept.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        // Longer input is silently cut to the first 30 characters, with no error.
                        // For example, a 35-character string keeps characters 0 to 29. An empty
                        // string is stored as it is.
                        if ((value.Length > StringPropertiesLengthLimits.TlfNumColumnLength))
                        {
                            // Truncation can leave a number that no longer matches the one
                            // supplied, and the caller gets no signal that it happened.
                            _tlfNumber = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                        }
                        else
                        {
                            // A value at or below the limit is kept as the same string reference.
                            // No trimming or copying takes place.
                            _tlfNumber = value;
                        }
                    }
                    else
                    {
                        // Null is stored as String.Empty, so the getter and setter together never
                        // expose null.
                        _tlfNumber = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the string properties, this one makes no substitution. Whatever is assigned,
        /// including the default of its type, is stored and later returned unchanged.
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
        /// All the description properties follow one rule: null becomes String.Empty, and values
        /// longer than 50 characters are cut to their first 50. Substring(0, 50) counts UTF-16 code
        /// units, so a surrogate pair that straddles position 50 is split.
        /// </summary>
        public virtual String IgnitionDescription
        {
            // The null branch can only run before the first set, because the setter below never
            // stores null. After that, the getter just returns the field.
            get
            {
                lock (syncObj)
                {
                    if ((_ignitionDescription == null))
                    {
                        _ignitionDescription = String.Empty;
                    }
                    return _ignitionDescription;
                }
            }
            // The same rule runs in every label setter below. Changing
            // StringPropertiesLengthLimits.IODescriptionColumnLength changes the cut-off for all
            // of them at once.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        // For example, a 60-character label keeps its first 50 characters. A label
                        // of exactly 50 characters is kept whole, because the check is > and not
                        // >=.
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            // Substring returns a new string, so the caller's longer original is
                            // left untouched.
                            _ignitionDescription = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _ignitionDescription = value;
                        }
                    }
                    else
                    {
                        // An assigned null ends up as String.Empty, so a cleared label and an
                        // empty label look the same to every reader.
                        _ignitionDescription = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input1Description
        {
            // If two threads read a fresh config at once, before any set, both see String.Empty.
            // The lock lets only one of them do the null check and assignment at a time.
            get
            {
                lock (syncObj)
                {
                    if ((input1Description == null))
                    {
                        input1Description = String.Empty;
                    }
                    return input1Description;
                }
            }
            // Assigning the value returned by the getter back to this setter stores an equal
            // string, so a read-then-write round trip changes nothing.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input1Description = value;
                        }
                    }
                    else
                    {
                        input1Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input2Description
        {
            // Uses input2Description only. None of the ten input labels shares a field with
            // another.
            get
            {
                lock (syncObj)
                {
                    if ((input2Description == null))
                    {
                        input2Description = String.Empty;
                    }
                    return input2Description;
                }
            }
            // An empty string skips the truncation branch and is stored as it is, which reads the
            // same as an assigned null.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input2Description = value;
                        }
                    }
                    else
                    {
                        input2Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input3Description
        {
            // Returns the current reference under the lock. Strings are immutable, so a caller
            // holding the result is not affected by later sets.
            get
            {
                lock (syncObj)
                {
                    if ((input3Description == null))
                    {
                        input3Description = String.Empty;
                    }
                    return input3Description;
                }
            }
            // Whitespace is not trimmed, so leading and trailing spaces count towards the length
            // limit.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input3Description = value;
                        }
                    }
                    else
                    {
                        input3Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input4Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((input4Description == null))
                    {
                        input4Description = String.Empty;
                    }
                    return input4Description;
                }
            }
            // For example, if the limit is 50, a 55-character label for input 4 is stored as its
            // first 50 characters, and the getter later returns those 50.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input4Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input4Description = value;
                        }
                    }
                    else
                    {
                        input4Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input5Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((input5Description == null))
                    {
                        input5Description = String.Empty;
                    }
                    return input5Description;
                }
            }
            // Each call holds syncObj for the whole check-and-store, so a concurrent getter sees
            // either the old label or the new one, never something in between.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input5Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input5Description = value;
                        }
                    }
                    else
                    {
                        input5Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input6Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((input6Description == null))
                    {
                        input6Description = String.Empty;
                    }
                    return input6Description;
                }
            }
            // Input 6 also has an engine-counter flag and an alarm flag, but setting its label
            // touches neither of them.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input6Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input6Description = value;
                        }
                    }
                    else
                    {
                        input6Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input7Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((input7Description == null))
                    {
                        input7Description = String.Empty;
                    }
                    return input7Description;
                }
            }
            // Length is counted in characters of the .NET string, not in bytes, so a label in
            // non-Latin letters is cut at the same character count as an ASCII one.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input7Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input7Description = value;
                        }
                    }
                    else
                    {
                        input7Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input8Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((input8Description == null))
                    {
                        input8Description = String.Empty;
                    }
                    return input8Description;
                }
            }
            // A label made only of spaces is stored unchanged. No check rejects blank labels.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input8Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input8Description = value;
                        }
                    }
                    else
                    {
                        input8Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input9Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((input9Description == null))
                    {
                        input9Description = String.Empty;
                    }
                    return input9Description;
                }
            }
            // No event or notification follows a change. Readers must read the property again to
            // see a new label.
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input9Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input9Description = value;
                        }
                    }
                    else
                    {
                        input9Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as IgnitionDescription.
        /// </summary>
        public virtual String Input10Description
        {
            // Input 10 is the highest input number. There are exactly ten InputNDescription
            // properties in this class.
            get
            {
                lock (syncObj)
                {
                    if ((input10Description == null))
                    {
                        input10Description = String.Empty;
                    }
                    return input10Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            input10Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            input10Description = value;
                        }
                    }
                    else
                    {
                        input10Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Output labels use the same null-to-empty and 50-character truncation rule as the input
        /// labels.
        /// </summary>
        public virtual String Output1Description
        {
            // Output labels are stored apart from input labels with the same number, so
            // Output1Description and Input1Description can differ freely.
            get
            {
                lock (syncObj)
                {
                    if ((_output1Description == null))
                    {
                        _output1Description = String.Empty;
                    }
                    return _output1Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output1Description = value;
                        }
                    }
                    else
                    {
                        _output1Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as Output1Description: null becomes String.Empty on read and on write, and
        /// long values are cut to IODescriptionColumnLength characters.
        /// </summary>
        public virtual String Output2Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output2Description == null))
                    {
                        _output2Description = String.Empty;
                    }
                    return _output2Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output2Description = value;
                        }
                    }
                    else
                    {
                        _output2Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Backed by _output3Description. The getter returns the stored string itself, which was
        /// already normalised when it was set.
        /// </summary>
        public virtual String Output3Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output3Description == null))
                    {
                        _output3Description = String.Empty;
                    }
                    return _output3Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output3Description = value;
                        }
                    }
                    else
                    {
                        _output3Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// For example, assigning null and then reading returns String.Empty, and assigning "Pump"
        /// and then reading returns "Pump".
        /// </summary>
        public virtual String Output4Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output4Description == null))
                    {
                        _output4Description = String.Empty;
                    }
                    return _output4Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output4Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output4Description = value;
                        }
                    }
                    else
                    {
                        _output4Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// No uniqueness check is made, so two outputs may carry the same label.
        /// </summary>
        public virtual String Output5Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output5Description == null))
                    {
                        _output5Description = String.Empty;
                    }
                    return _output5Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output5Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output5Description = value;
                        }
                    }
                    else
                    {
                        _output5Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Truncation for this output uses the same shared limit as all the input, output, analog
        /// and temperature labels.
        /// </summary>
        public virtual String Output6Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output6Description == null))
                    {
                        _output6Description = String.Empty;
                    }
                    return _output6Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output6Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output6Description = value;
                        }
                    }
                    else
                    {
                        _output6Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Each get and set holds syncObj only for a short check-and-store, so it blocks other
        /// properties of this config only briefly.
        /// </summary>
        public virtual String Output7Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output7Description == null))
                    {
                        _output7Description = String.Empty;
                    }
                    return _output7Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output7Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output7Description = value;
                        }
                    }
                    else
                    {
                        _output7Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Setting a label longer than the limit and reading it back gives a shorter string, so
        /// comparing the read value with the assigned one can show them as different.
        /// </summary>
        public virtual String Output8Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output8Description == null))
                    {
                        _output8Description = String.Empty;
                    }
                    return _output8Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output8Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output8Description = value;
                        }
                    }
                    else
                    {
                        _output8Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// An empty label is a legal value here. Code that needs a visible name must handle
        /// String.Empty itself.
        /// </summary>
        public virtual String Output9Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output9Description == null))
                    {
                        _output9Description = String.Empty;
                    }
                    return _output9Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output9Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output9Description = value;
                        }
                    }
                    else
                    {
                        _output9Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The last of ten output labels. No output label beyond Output10Description exists in this
        /// class.
        /// </summary>
        public virtual String Output10Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_output10Description == null))
                    {
                        _output10Description = String.Empty;
                    }
                    return _output10Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _output10Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _output10Description = value;
                        }
                    }
                    else
                    {
                        _output10Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Analog input labels use the same null-to-empty and 50-character truncation rule as the
        /// other descriptions.
        /// </summary>
        public virtual String AnalogIn1Description
        {
            // Whether a label is set has no bearing on ShowAnalogIn1onWeb. The label and the flag
            // are stored independently.
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn1Description == null))
                    {
                        _analogIn1Description = String.Empty;
                    }
                    return _analogIn1Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn1Description = value;
                        }
                    }
                    else
                    {
                        _analogIn1Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Backed by _analogIn2Description, with the same null-to-empty handling in both accessors.
        /// </summary>
        public virtual String AnalogIn2Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn2Description == null))
                    {
                        _analogIn2Description = String.Empty;
                    }
                    return _analogIn2Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn2Description = value;
                        }
                    }
                    else
                    {
                        _analogIn2Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// For example, setting "Tank" stores "Tank", and setting a string one character over the
        /// limit stores all but its last character.
        /// </summary>
        public virtual String AnalogIn3Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn3Description == null))
                    {
                        _analogIn3Description = String.Empty;
                    }
                    return _analogIn3Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn3Description = value;
                        }
                    }
                    else
                    {
                        _analogIn3Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Readers never need a null check on this label, because neither accessor can return null.
        /// </summary>
        public virtual String AnalogIn4Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn4Description == null))
                    {
                        _analogIn4Description = String.Empty;
                    }
                    return _analogIn4Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn4Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn4Description = value;
                        }
                    }
                    else
                    {
                        _analogIn4Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Assignment is the only way to change this label. There is no member that clears all
        /// analog labels together.
        /// </summary>
        public virtual String AnalogIn5Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn5Description == null))
                    {
                        _analogIn5Description = String.Empty;
                    }
                    return _analogIn5Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn5Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn5Description = value;
                        }
                    }
                    else
                    {
                        _analogIn5Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Control characters such as tabs or line breaks are stored as given and count towards the
        /// length.
        /// </summary>
        public virtual String AnalogIn6Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn6Description == null))
                    {
                        _analogIn6Description = String.Empty;
                    }
                    return _analogIn6Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn6Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn6Description = value;
                        }
                    }
                    else
                    {
                        _analogIn6Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Repeated sets of the same value are harmless. Each one just stores the string again
        /// under the lock.
        /// </summary>
        public virtual String AnalogIn7Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn7Description == null))
                    {
                        _analogIn7Description = String.Empty;
                    }
                    return _analogIn7Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn7Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn7Description = value;
                        }
                    }
                    else
                    {
                        _analogIn7Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// A long value loses its tail without warning, so the setter gives no sign that a label
        /// was shortened.
        /// </summary>
        public virtual String AnalogIn8Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn8Description == null))
                    {
                        _analogIn8Description = String.Empty;
                    }
                    return _analogIn8Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn8Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn8Description = value;
                        }
                    }
                    else
                    {
                        _analogIn8Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The checks run in the same order as in every label setter: null first, then length, then
        /// store.
        /// </summary>
        public virtual String AnalogIn9Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn9Description == null))
                    {
                        _analogIn9Description = String.Empty;
                    }
                    return _analogIn9Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn9Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn9Description = value;
                        }
                    }
                    else
                    {
                        _analogIn9Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The last analog label. As with the others, its getter can write String.Empty into the
        /// field on the first read.
        /// </summary>
        public virtual String AnalogIn10Description
        {
            get
            {
                lock (syncObj)
                {
                    if ((_analogIn10Description == null))
                    {
                        _analogIn10Description = String.Empty;
                    }
                    return _analogIn10Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _analogIn10Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _analogIn10Description = value;
                        }
                    }
                    else
                    {
                        _analogIn10Description = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// These flags are plain booleans and start as false, so no analog input is marked for
        /// showing until one is set.
        /// </summary>
        public virtual bool ShowAnalogIn1onWeb
        {
            // A bool read or write is atomic on its own. The lock keeps this accessor ordered with
            // the other users of syncObj.
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn1onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn1onWeb = value;
                }
            }
        }

        /// <summary>
        /// Independent of the label for analog input 2. Either one can be set without the other.
        /// </summary>
        public virtual bool ShowAnalogIn2onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn2onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn2onWeb = value;
                }
            }
        }

        public virtual bool ShowAnalogIn3onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn3onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn3onWeb = value;
                }
            }
        }

        public virtual bool ShowAnalogIn4onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn4onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn4onWeb = value;
                }
            }
        }

        /// <summary>
        /// Setting this flag to true for input 5 leaves the other nine display flags unchanged.
        /// </summary>
        public virtual bool ShowAnalogIn5onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn5onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn5onWeb = value;
                }
            }
        }

        public virtual bool ShowAnalogIn6onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn6onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn6onWeb = value;
                }
            }
        }

        public virtual bool ShowAnalogIn7onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn7onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn7onWeb = value;
                }
            }
        }

        /// <summary>
        /// The flag for input 8 can be true even when AnalogIn8Description is String.Empty, because
        /// nothing here requires a label.
        /// </summary>
        public virtual bool ShowAnalogIn8onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn8onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn8onWeb = value;
                }
            }
        }

        public virtual bool ShowAnalogIn9onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn9onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn9onWeb = value;
                }
            }
        }

        /// <summary>
        /// The tenth and last display flag. There are no flags for analog inputs above 10.
        /// </summary>
        public virtual bool ShowAnalogIn10onWeb
        {
            get
            {
                lock (syncObj)
                {
                    return _showAnalogIn10onWeb;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _showAnalogIn10onWeb = value;
                }
            }
        }

        /// <summary>
        /// This is the same null-to-empty and 50-character truncation rule as the other
        /// descriptions.
        /// </summary>
        public virtual String TemperatureDescription
        {
            // The single temperature label uses the IO label limit and has no length entry of its
            // own.
            get
            {
                lock (syncObj)
                {
                    if ((_temperatureDescription == null))
                    {
                        _temperatureDescription = String.Empty;
                    }
                    return _temperatureDescription;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != null))
                    {
                        if ((value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength))
                        {
                            _temperatureDescription = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        }
                        else
                        {
                            _temperatureDescription = value;
                        }
                    }
                    else
                    {
                        _temperatureDescription = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Only inputs 6 to 10 have an engine-counter flag. All five start as false.
        /// </summary>
        public virtual bool In6IsEngineCounter
        {
            // Setting this flag does not touch any calibration factor. The
            // EngineCounterNCalibration values keep whatever they hold.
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
        /// Independent of In7IsAlarm. One input can have both flags true at once, because nothing
        /// here makes them exclusive.
        /// </summary>
        public virtual bool In7IsEngineCounter
        {
            get
            {
                lock (syncObj)
                {
                    return _in7IsEngineCounter;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in7IsEngineCounter = value;
                }
            }
        }

        public virtual bool In8IsEngineCounter
        {
            get
            {
                lock (syncObj)
                {
                    return _in8IsEngineCounter;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in8IsEngineCounter = value;
                }
            }
        }

        /// <summary>
        /// Stored alone. Turning on several engine-counter flags takes one call per flag, and each
        /// call takes the lock separately.
        /// </summary>
        public virtual bool In9IsEngineCounter
        {
            get
            {
                lock (syncObj)
                {
                    return _in9IsEngineCounter;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in9IsEngineCounter = value;
                }
            }
        }

        /// <summary>
        /// The last engine-counter flag. Input 10 also has EngineCounter10Calibration, but this
        /// class does not tie the two together.
        /// </summary>
        public virtual bool In10IsEngineCounter
        {
            get
            {
                lock (syncObj)
                {
                    return _in10IsEngineCounter;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in10IsEngineCounter = value;
                }
            }
        }

        /// <summary>
        /// The calibration factors are numbered 2 to 10, and none of them is range-checked. Zero,
        /// negative, NaN or infinite values are stored as given. The constructor sets each one to
        /// 1.0f.
        /// </summary>
        public virtual float EngineCounter2Calibration
        {
            // A float read is atomic in C#. The lock still makes the getter wait for a setter that
            // holds syncObj.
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
        /// Starts at 1.0f through the default constructor. Assigning 0 stores 0, and the getter
        /// returns 0 from then on.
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
        /// For example, setting 1.25f and reading it back returns 1.25f exactly, because the float
        /// is stored with no rounding or scaling.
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
        /// Counter 6 has both a factor and an engine-counter flag, while counters 2 to 5 have only
        /// a factor.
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

        public virtual float EngineCounter7Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter7Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter7Calibration = value;
                }
            }
        }

        public virtual float EngineCounter8Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter8Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter8Calibration = value;
                }
            }
        }

        public virtual float EngineCounter9Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter9Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter9Calibration = value;
                }
            }
        }

        /// <summary>
        /// The highest calibration number. Counters 2 to 10 give nine factors in total.
        /// </summary>
        public virtual float EngineCounter10Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter10Calibration;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _engineCounter10Calibration = value;
                }
            }
        }

        /// <summary>
        /// Turning this off does not reset the CAN coefficients or the tank settings. They keep
        /// their values.
        /// </summary>
        public virtual bool CAN_Enabled
        {
            get
            {
                lock (syncObj)
                {
                    return _can_Enabled;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_Enabled = value;
                }
            }
        }

        /// <summary>
        /// Only a bool is stored. Nothing here converts FuelTankVolumeML or a coefficient when this
        /// flag changes.
        /// </summary>
        public virtual bool CAN_FuelTankLevelUnitsPercent
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelTankLevelUnitsPercent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelTankLevelUnitsPercent = value;
                }
            }
        }

        /// <summary>
        /// The fuel tank volume is stored in millilitres as an int, with no check. Negative values
        /// are accepted, and an int holds up to 2,147,483,647 mL.
        /// </summary>
        public virtual int FuelTankVolumeML
        {
            // For example, a 60-litre tank is stored as 60000.
            get
            {
                lock (syncObj)
                {
                    return _fuelTankVolumeML;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _fuelTankVolumeML = value;
                }
            }
        }

        /// <summary>
        /// The constructor sets this to 1.0f. As with the other coefficients, any float is
        /// accepted.
        /// </summary>
        public virtual float CAN_FuelConsumptionCoefficient
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelConsumptionCoefficient;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelConsumptionCoefficient = value;
                }
            }
        }

        /// <summary>
        /// The constructor sets this to 1.0f. As with the other coefficients, any float is
        /// accepted.
        /// </summary>
        public virtual float CAN_FuelTankLevelCoefficient
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelTankLevelCoefficient;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelTankLevelCoefficient = value;
                }
            }
        }

        /// <summary>
        /// Stored independently of GSMOperator, with the same pass-through behaviour: no
        /// substitution for null or default values.
        /// </summary>
        public virtual GSMOperator AwbProtocolRedistributionGSMOperator
        {
            get
            {
                lock (syncObj)
                {
                    return _awbProtocolRedistributionGSMOperator;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbProtocolRedistributionGSMOperator = value;
                }
            }
        }

        /// <summary>
        /// A plain switch with no link to the operator setting above. Each can be changed alone.
        /// </summary>
        public virtual bool TransferOutOfRouteOnAwbProtocolRedistribution
        {
            get
            {
                lock (syncObj)
                {
                    return _transferOutOfRouteOnAwbProtocolRedistribution;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _transferOutOfRouteOnAwbProtocolRedistribution = value;
                }
            }
        }

        /// <summary>
        /// The alarm flags cover inputs 1 to 10 and all start as false.
        /// </summary>
        public virtual bool In1IsAlarm
        {
            // The ten alarm flags are separate fields, so changing several of them takes several
            // calls, each with its own lock.
            get
            {
                lock (syncObj)
                {
                    return _in1IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in1IsAlarm = value;
                }
            }
        }

        public virtual bool In2IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in2IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in2IsAlarm = value;
                }
            }
        }

        public virtual bool In3IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in3IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in3IsAlarm = value;
                }
            }
        }

        public virtual bool In4IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in4IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in4IsAlarm = value;
                }
            }
        }

        /// <summary>
        /// Setting input 5 as an alarm leaves its label and the other alarm flags as they were.
        /// </summary>
        public virtual bool In5IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in5IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in5IsAlarm = value;
                }
            }
        }

        public virtual bool In6IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in6IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in6IsAlarm = value;
                }
            }
        }

        public virtual bool In7IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in7IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in7IsAlarm = value;
                }
            }
        }

        public virtual bool In8IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in8IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in8IsAlarm = value;
                }
            }
        }

        public virtual bool In9IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in9IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in9IsAlarm = value;
                }
            }
        }

        /// <summary>
        /// The last alarm flag. Inputs above 10 have no alarm setting here.
        /// </summary>
        public virtual bool In10IsAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _in10IsAlarm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _in10IsAlarm = value;
                }
            }
        }

        /// <summary>
        /// Does not check that CardReaderAllowedDriverIDs has any entries. An enabled alarm with an
        /// empty list is stored like any other state.
        /// </summary>
        public virtual bool CardReaderAlarmEnabled
        {
            get
            {
                lock (syncObj)
                {
                    return _cardReaderAlarmEnabled;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _cardReaderAlarmEnabled = value;
                }
            }
        }

        /// <summary>
        /// The getter never returns null. If the field is null, it creates and stores an empty
        /// List&lt;long&gt; under the lock, and later calls return that same instance.
        /// </summary>
        public virtual ICollection<long> CardReaderAllowedDriverIDs
        {
            get
            {
                lock (syncObj)
                {
                    if (_cardReaderAllowedDriverIDs == null)
                    {
                        // Because the list is created inside the lock, two first readers on
                        // different threads get the same list and not two separate ones.
                        _cardReaderAllowedDriverIDs = new List<long>();
                    }
                    // This returns the live collection, not a copy. Callers that add or remove IDs
                    // do so outside syncObj, so concurrent changes to the contents are not covered
                    // by the lock.
                    return _cardReaderAllowedDriverIDs;
                }
            }
            // The read-only test decides between copying and sharing. For example, passing a
            // List<long> shares it, while passing a ReadOnlyCollection<long> wrapper stores a new
            // List with the same IDs.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // A read-only collection is copied into a new List<long>, so that the
                        // stored collection can always be changed later. For example, an array of
                        // 3 IDs becomes a List with the same 3 IDs.
                        if (value.IsReadOnly)
                        {
                            // The copy takes the IDs in the order the source yields them,
                            // duplicates included. Later changes to the source do not reach this
                            // config.
                            _cardReaderAllowedDriverIDs = new List<long>(value);
                        }
                        else
                        {
                            // A writable collection is stored by reference. Later changes made by
                            // the caller through its own reference show up in this config, and
                            // changes made here show up for the caller.
                            _cardReaderAllowedDriverIDs = value;
                        }
                    }
                    else
                    {
                        // Null is replaced with an empty list, so the field is not null after any
                        // set. Duplicate IDs are kept as given, because nothing here filters them.
                        _cardReaderAllowedDriverIDs = new List<long>();
                    }
                }
            }
        }

        /// <summary>
        /// The delay is stored in seconds as given. Zero and negative values are not rejected here.
        /// </summary>
        public virtual int CardReaderEntryDelaySec
        {
            // Measured in whole seconds, so a fraction cannot be expressed. A delay of 1.5 s would
            // have to be stored as 1 or 2.
            get
            {
                lock (syncObj)
                {
                    return _cardReaderEntryDelaySec;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _cardReaderEntryDelaySec = value;
                }
            }
        }

        /// <summary>
        /// The voltage thresholds are in millivolts, so 11.5 V is stored as 11500. No ordering
        /// between the error and alarm thresholds is enforced here.
        /// </summary>
        public virtual int MainAcuErrorVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    return _mainAcuErrorVoltageMV;
                }
            }
            // For example, 12.2 V is set as 12200. A value given in volts, such as 12, would be
            // stored as 12 mV without complaint.
            set
            {
                lock (syncObj)
                {
                    _mainAcuErrorVoltageMV = value;
                }
            }
        }

        /// <summary>
        /// This threshold is accepted independently of MainAcuErrorVoltageMV. Nothing here checks
        /// which of the two is higher.
        /// </summary>
        public virtual int MainAcuAlarmVoltageMV
        {
            get
            {
                lock (syncObj)
                {
                    return _mainAcuAlarmVoltageMV;
                }
            }
            // Setting this before or after MainAcuErrorVoltageMV makes no difference, because
            // neither setter reads the other's field.
            set
            {
                lock (syncObj)
                {
                    _mainAcuAlarmVoltageMV = value;
                }
            }
        }

        /// <summary>
        /// This is in millivolts like the main thresholds, and it is stored without validation.
        /// </summary>
        public virtual int BackupAcuErrorVoltageMV
        {
            // There is a single backup threshold. No backup alarm value is kept alongside it.
            get
            {
                lock (syncObj)
                {
                    return _backupAcuErrorVoltageMV;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _backupAcuErrorVoltageMV = value;
                }
            }
        }

        /// <summary>
        /// Поле отвечает за формат, в котором данные из платы будут направляться на гейт
        /// </summary>
        public virtual TeltonikaProtocolVariants TeltonikaProtocolVariant
        {
            // The property starts at the enum's default value, which is 0, until it is set.
            get
            {
                lock (syncObj)
                {
                    return _teltonikaProtocolVariant;
                }
            }
            // The setter stores the variant as given and changes nothing else in the config.
            set
            {
                lock (syncObj)
                {
                    _teltonikaProtocolVariant = value;
                }
            }
        }

        /// <summary>
        /// Starts false and is stored without affecting any other setting.
        /// </summary>
        public virtual bool AETRprocessingEnabled
        {
            get
            {
                lock (syncObj)
                {
                    return _aetrProcessingEnabled;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _aetrProcessingEnabled = value;
                }
            }
        }
    }

}
