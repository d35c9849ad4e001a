/*
 * Holds the configuration of one LevelGC_072 watched device: modem IDs, SIM phone number and GSM
 * operators, the UDP/IP connection data, descriptions of inputs, outputs, power inputs and
 * extended functions, impulse counter calibrations, requested output and function flags, and SMS
 * notification settings. Every property except SearchKeywords reads and writes its private backing
 * field inside a lock on syncObj. That lock comes from WatchedDeviceConfig and is shared with it,
 * so each single read or write is atomic, but a run of several property calls is not. String
 * properties never hand out null: setters turn null into an empty string or a default and cut long
 * values to a length limit, and getters replace a null field when it is first read. IP combines
 * IPAddress and IPPort into one object on request, and SearchKeywords adds the two modem IDs to
 * the base keywords.
 */
using System;
using System.Linq;
using System.Text;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// syncObj is not declared in this class, so it comes from WatchedDeviceConfig. Any code there
    /// that holds that lock also blocks every accessor below, and any code here that holds it
    /// blocks the base.
    /// </summary>
    public class LevelWatchedDeviceConfig : WatchedDeviceConfig
    {

        #region CONSTANTS

        /// <summary>
        /// Zaklad vychoziho popisu vstupu pro napajeni
        /// </summary>
        public const string DEFAULT_ExternalPowerVoltageDescription = "PWR1";

        /// <summary>
        /// Zaklad vychoziho popisu vstupu pro zalohovaci napajeni
        /// </summary>
        public const string DEFAULT_BackupPowerVoltageDescription = "PWR2";

        #endregion

        #region INTERNAL STORED PROPERTIES DECLARATION

        /// <summary>
        /// Backing field of LevelModemID. This field, and every field below, is read and written
        /// only by its own property under lock (syncObj), so new code in this class should use the
        /// properties or take the same lock.
        /// </summary>
        private int _levelModemID;

        /// <summary>
        /// Int16, so RedistributionModemID holds -32768 to 32767, unlike the int LevelModemID.
        /// SearchKeywords writes both as decimal text.
        /// </summary>
        private Int16 _redistributionModemID;

        /// <summary>
        /// Stays null until TlfNumber is first read or set. The getter then stores an empty string
        /// here, so even a read can write this field.
        /// </summary>
        private string _tlfNumber;

        private GSMOperator _gsmOperator;

        /// <summary>
        /// Kept apart from _gsmOperator, so the operator for AWB protocol redistribution can differ
        /// from the device's own operator.
        /// </summary>
        private GSMOperator _awbProtocolRedistributionGSMOperator;

        private bool _receiveAwbProtocolThroughReport;

        private Guid _udpProviderID;

        /// <summary>
        /// Holds the trimmed address, cut to IPAddressColumnLength characters. When it is empty, IP
        /// returns null whatever the port is.
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// The constructor sets this to 0 through IPPort. The setter checks no range, so any int is
        /// stored as given.
        /// </summary>
        private Int32 _ipPort;

        private bool _automaticRideEndEnabled;

        /// <summary>
        /// The input description fields have no underscore prefix, unlike the rest. Each is cut to
        /// IODescriptionColumnLength and reads as empty instead of null.
        /// </summary>
        private string input1Description;

        private string input2Description;

        private string input3Description;

        private string input4Description;

        private string input5Description;

        private string _output1Description;

        private string _output2Description;

        private bool _readAndCompleteReport;

        /// <summary>
        /// Backing field of StoreReportToREDs. The property and the field have different names but
        /// hold one setting, so search for both when tracing it.
        /// </summary>
        private bool _storeRecorderReadedDataOnlineReport;

        /// <summary>
        /// Cut to DevicePasswordColumnLength, a different limit from the description fields. It
        /// reads as empty instead of null.
        /// </summary>
        private string _authenticationPassword;

        private bool _can_InUse;

        /// <summary>
        /// Keeps the enum's default value until set, because neither the constructor nor any other
        /// member assigns a starting value.
        /// </summary>
        private CAN_FuelTankLevelUnits _can_FuelTankLevelUnits;

        private int _fuelTankVolumeML;

        private bool _engineIdleTimeDetectByNeutralGear;

        private bool _transferOutOfRouteOnAwbProtocolRedistribution;

        private bool _deactivateOutputsForOldPCORedistribution;



        /// <summary>
        /// The getter never returns null or empty for this field; it swaps in
        /// DEFAULT_ExternalPowerVoltageDescription and stores it here.
        /// _backupPowerVoltageDescription works the same way with its own default.
        /// </summary>
        private string _externalPowerVoltageDescription;

        private string _backupPowerVoltageDescription;

        private bool _backupPowerLiPolAcu;

        /// <summary>
        /// The four calibration fields start at 1.0F, set by the constructor, rather than the float
        /// default of 0.
        /// </summary>
        private float _engineCounter2Calibration;

        private float _engineCounter3Calibration;

        private float _engineCounter4Calibration;

        private float _engineCounter5Calibration;

        private string _extendedFunction6Description;

        private string _extendedFunction7Description;

        private string _extendedFunction8Description;



        /// <summary>
        /// The _Requested flags from here on are separate booleans with no rule linking them. For
        /// example, Out1On and Out1AlwaysOn can both be true, and nothing in this class decides
        /// between them.
        /// </summary>
        private bool _io_Outputs_Out1On_Requested;

        private bool _awbEF_Out1AlwaysOn_Requested;

        private bool _io_Outputs_Out2On_Requested;

        private bool _awbEF_Out2AlwaysOn_Requested;

        private bool _awbEF_PrimaryBordersCheckActive_Requested;

        private bool _awbEF_SendRidesBookDataActive_Requested;

        private bool _awbEF_ServiceModeActive_Requested;

        private bool _awbEF_EURoamingActive_Requested;

        private bool _awbEF_StandPlaceCheckActive_Requested;

        private bool _awbEF_Input2Block_Requested;

        private bool _awbEF_Input3Block_Requested;

        private bool _awbEF_Input4Block_Requested;

        private bool _awbEF_Input5Block_Requested;

        private bool _awbEF_Input6Block_Requested;

        private bool _awbEF_Input7Block_Requested;

        private bool _awbEF_Input8Block_Requested;

        private bool _awbEF_CardReaderBlock_Requested;


        /// <summary>
        /// Per their summaries, this is the number for the two SendUserSmsNotification flags. It is
        /// cut to TlfNumColumnLength, the same limit as _tlfNumber.
        /// </summary>
        private string _userSmsNotificationTlfNum;

        private bool _sendUserSmsNotificationAlarm;

        private bool _sendUserSmsNotificationOutOfPrimaryBorders;

        #endregion


        /// <summary>
        /// The base type is fixed to WatchedDeviceType.LevelGC_072. Defaults are set through the property
        /// setters, so they follow the same locking as any later change.
        /// </summary>
        public LevelWatchedDeviceConfig()
            : base(WatchedDeviceType.LevelGC_072)
        {

            // 0 equals the int default, so this writes the value the field already holds. IP
            // carries port 0 until IPPort is changed.
            IPPort = 0;

            // The calibrations go through the setters, so even at construction they are written
            // under syncObj. An instance whose calibrations are never set keeps 1.0 for counters 2
            // to 5.
            this.EngineCounter2Calibration = 1.0F;

            this.EngineCounter3Calibration = 1.0F;

            this.EngineCounter4Calibration = 1.0F;

            this.EngineCounter5Calibration = 1.0F;

        }


        /// <summary>
        /// Klicove slova pro indexaci a prohledavani konfigurace
        /// </summary>
        public override string SearchKeywords
        {
            // The getter takes no lock as a whole. Each ID getter locks syncObj by itself, so
            // another thread may change one ID between the two reads.
            get
            {
                // 100 is only the starting capacity; the StringBuilder grows if the base keywords
                // are longer.
                System.Text.StringBuilder s = new System.Text.StringBuilder(100);
                s.Append(base.SearchKeywords);

                // The ID is appended straight after the base text, with no separator before it.
                // For example, base text "abc" with RedistributionModemID 12 and LevelModemID 345
                // gives "abc12 345 ".
                s.Append(RedistributionModemID);
                s.Append(" ");

                s.Append(LevelModemID);
                s.Append(" ");		

                // The result always ends with a space, because the last append is " ".
                return s.ToString();
            }
        }



        /// <summary>
        /// Identifikacni cislo modemu HF hladiny
        /// ID je pridelovano zejmena HFP/TXD protokolem
        /// </summary>
        public virtual int LevelModemID
        {
            get
            {
                // The lock is taken even for a single int read, so all fields in this class are
                // read and written one at a time under the shared syncObj. A thread that already
                // holds it may call another property, because a C# lock can be re-entered by the
                // thread that owns it.
                lock (syncObj)
                {
                    return _levelModemID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _levelModemID = value;
                }
            }
        }



        /// <summary>
        /// Identifikacni cislo modemu pro REMOTE-REDISTRIBUTION mezi monitory
        /// </summary>
        public virtual Int16 RedistributionModemID
        {
            get
            {
                lock (syncObj)
                {
                    return _redistributionModemID;
                }
            }
            // To assign an int value, the caller needs an explicit cast to Int16. In an unchecked
            // context an out-of-range value wraps; in a checked context it throws
            // OverflowException before this setter runs.
            set
            {
                lock (syncObj)
                {
                    _redistributionModemID = value;
                }
            }
        }


        /// <summary>
        /// Telefonni cislo spravovaneho zarizeni (SIM)
        /// </summary>
        public virtual string TlfNumber
        {
            get
            {
                lock (syncObj)
                {
                    // A never-set field becomes an empty string here. Callers never get null, and
                    // later reads skip this branch.
                    if (_tlfNumber == null) _tlfNumber = string.Empty;

                    return _tlfNumber;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is stored as empty. Setting null and then reading gives an empty
                    // string, so "never set" and "set to null" look the same.
                    if (value != null)
                    {
                        // Long values are cut, not rejected. If TlfNumColumnLength is N, a value
                        // of N+3 characters keeps its first N and silently drops the last 3. A
                        // value of exactly N is kept whole.
                        if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
                            _tlfNumber = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                        else
                            _tlfNumber = value;
                    }
                    else
                        _tlfNumber = string.Empty;

                }
            }
        }



        /// <summary>
        /// GSM operator
        /// </summary>
        public virtual GSMOperator GSMOperator
        {
            // GSMOperator is both this property's name and its type. C# resolves the bare name to
            // the type or the member from context, so both uses compile here.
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
        /// GSM operator pouzitelny pro verne preadresovani AWB protokolu naslouchajicimu mobilu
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
            // Independent of GSMOperator; setting one never changes the other.
            set
            {
                lock (syncObj)
                {
                    _awbProtocolRedistributionGSMOperator = value;
                }
            }
        }



        /// <summary>
        /// A plain flag under syncObj with no summary of its own. It starts false because the
        /// constructor does not set it.
        /// </summary>
        public virtual bool ReceiveAwbProtocolThroughReport
        {
            get
            {
                lock (syncObj)
                {
                    return _receiveAwbProtocolThroughReport;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _receiveAwbProtocolThroughReport = value;
                }
            }
        }


        /// <summary>
        /// Identifikace poskytovatele UPD spojeni
        /// </summary>
        public virtual Guid UDPProviderID
        {
            // Guid is a struct, so the getter returns a copy, and a caller cannot change the
            // stored ID through the returned value.
            get
            {
                lock (syncObj)
                {
                    return _udpProviderID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _udpProviderID = value;
                }
            }
        }

        /// <summary>
        /// Parametry pripojeni UDP/IP spojeni
        /// </summary>
        public virtual IPAddress IP
        {
            // Read-only and computed: each call builds a new IPAddress object from the current
            // IPAddress string and IPPort. Changes to the returned object do not flow back into
            // this configuration.
            get
            {
                // Holding syncObj across both reads makes the address and port come from one
                // state. The IPAddress and IPPort getters lock again, which works because the
                // thread already owns the lock.
                lock (syncObj)
                {
                    // Here IPAddress is the string property, while new IPAddress(...) below names
                    // the type. Because the setter trims, an address of only spaces is stored as
                    // empty and this returns null.
                    if (IPAddress.Length > 0)
                    {
                        return new IPAddress(IPAddress, IPPort);
                    }
                    else
                    {
                        // Callers must handle null, which is returned whenever no address is set,
                        // even if IPPort is non-zero.
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// IP Adresa
        /// </summary>
        public virtual string IPAddress
        {
            get
            {
                lock (syncObj)
                {
                    if (_ipAddress == null) _ipAddress = string.Empty;

                    return _ipAddress;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Trimming comes before the length check, so surrounding spaces don't
                        // count against IPAddressColumnLength. This is the only string setter in
                        // the class that trims.
                        value = value.Trim();

                        if (value.Length > StringPropertiesLengthLimits.IPAddressColumnLength)
                            _ipAddress = value.Substring(0, StringPropertiesLengthLimits.IPAddressColumnLength);
                        else
                            _ipAddress = value;
                    }
                    else
                        _ipAddress = string.Empty;
                }
            }
        }

        /// <summary>
        /// IP Port
        /// </summary>
        public virtual Int32 IPPort
        {
            get
            {
                lock (syncObj)
                {
                    return _ipPort;
                }
            }
            set
            {
                // Any int is accepted, including negative numbers and values above 65535. Nothing
                // here checks it against a valid port range.
                lock (syncObj)
                {
                    _ipPort = value;
                }
            }
        }


        /// <summary>
        /// Zda-li je povolen automaticky zapis jizdy podle motoru/pohybu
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
            // Starts false; the constructor leaves it unset.
            set
            {
                lock (syncObj)
                {
                    _automaticRideEndEnabled = value;
                }
            }
        }




        /// <summary>
        /// Popis prvniho Input
        /// </summary>
        public virtual string Input1Description
        {
            get
            {
                lock (syncObj)
                {
                    // Same null-to-empty and truncation pattern as TlfNumber, but the limit is
                    // IODescriptionColumnLength. All input, output and extended function
                    // descriptions share that limit.
                    if (input1Description == null) input1Description = string.Empty;

                    return input1Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input1Description = value;
                    }
                    else
                        input1Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis druheho Input
        /// </summary>
        public virtual string Input2Description
        {
            get
            {
                lock (syncObj)
                {
                    if (input2Description == null) input2Description = string.Empty;

                    return input2Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // A string of exactly IODescriptionColumnLength characters is kept whole;
                        // only longer strings are cut.
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input2Description = value;
                    }
                    else
                        input2Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis tretiho Input
        /// </summary>
        public virtual string Input3Description
        {
            get
            {
                lock (syncObj)
                {
                    if (input3Description == null) input3Description = string.Empty;

                    return input3Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // An empty string passes the null check and is stored as empty, the same
                    // result as null.
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input3Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input3Description = value;
                    }
                    else
                        input3Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis ctvrteho Input
        /// </summary>
        public virtual string Input4Description
        {
            get
            {
                lock (syncObj)
                {
                    if (input4Description == null) input4Description = string.Empty;

                    return input4Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Substring counts UTF-16 code units. If the limit falls inside a
                        // surrogate pair, only its first half is kept at the end.
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input4Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input4Description = value;
                    }
                    else
                        input4Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis petheho Input
        /// </summary>
        public virtual string Input5Description
        {
            get
            {
                lock (syncObj)
                {
                    if (input5Description == null) input5Description = string.Empty;

                    return input5Description;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Whitespace is kept as given; unlike IPAddress, description setters do
                        // not trim.
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            input5Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            input5Description = value;
                    }
                    else
                        input5Description = string.Empty;
                }
            }
        }


        /// <summary>
        /// Popis prvniho Outputu
        /// </summary>
        public virtual string Output1Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_output1Description == null) _output1Description = string.Empty;

                    return _output1Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null becomes empty here, so output descriptions never fall back to a
                    // default, unlike the power input descriptions further down.
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _output1Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _output1Description = value;
                    }
                    else
                        _output1Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis druheho Outputu
        /// </summary>
        public virtual string Output2Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_output2Description == null) _output2Description = string.Empty;

                    return _output2Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Limited by IODescriptionColumnLength, the same limit as the input
                        // descriptions.
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _output2Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _output2Description = value;
                    }
                    else
                        _output2Description = string.Empty;
                }
            }
        }



        /// <summary>
        /// Priznak, kvytvoreni reportu odectenim a aplikace neagregovanych dat do reportu
        /// </summary>
        public virtual bool ReadAndCompleteReport
        {
            get
            {
                lock (syncObj)
                {
                    return _readAndCompleteReport;
                }
            }
            // Set independently of StoreReportToREDs; both flags can be true at once.
            set
            {
                lock (syncObj)
                {
                    _readAndCompleteReport = value;
                }
            }
        }


        /// <summary>
        /// Ma se vytvorit nove online report pri ukladani neagregovanych dat recorderu
        /// </summary>
        public virtual bool StoreReportToREDs
        {
            // Reads _storeRecorderReadedDataOnlineReport, which is named differently from this
            // property.
            get
            {
                lock (syncObj)
                {
                    return _storeRecorderReadedDataOnlineReport;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _storeRecorderReadedDataOnlineReport = value;
                }
            }
        }



        /// <summary>
        /// Heslo platne v ramci celeho autentifikovaneho systemu
        /// </summary>
        public virtual string AuthenticationPassword
        {
            get
            {
                lock (syncObj)
                {
                    // Never returns null. An unset password reads as empty, so a caller cannot
                    // tell "never set" from "set to empty".
                    if (_authenticationPassword == null)
                        _authenticationPassword = string.Empty;

                    return _authenticationPassword;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // A password longer than DevicePasswordColumnLength is cut silently. The
                        // stored password then differs from the one given, with no error.
                        if (value.Length > StringPropertiesLengthLimits.DevicePasswordColumnLength)
                            _authenticationPassword = value.Substring(0, StringPropertiesLengthLimits.DevicePasswordColumnLength);
                        else
                            _authenticationPassword = value;
                    }
                    else
                        _authenticationPassword = string.Empty;
                }
            }
        }



        /// <summary>
        /// Je pouzivano CAN rozhrani
        /// </summary>
        public virtual bool CAN_InUse
        {
            get
            {
                lock (syncObj)
                {
                    return _can_InUse;
                }
            }
            // Does not clear or check CAN_FuelTankLevelUnits or FuelTankVolumeML; the three
            // settings change independently.
            set
            {
                lock (syncObj)
                {
                    _can_InUse = value;
                }
            }
        }

        /// <summary>
        /// Jednotky zobrazovani stavu hladiny CAN systemu
        /// </summary>
        public virtual CAN_FuelTankLevelUnits CAN_FuelTankLevelUnits
        {
            get
            {
                lock (syncObj)
                {
                    return _can_FuelTankLevelUnits;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _can_FuelTankLevelUnits = value;
                }
            }
        }

        /// <summary>
        /// Celkovy objem v millilitrech
        /// </summary>
        public virtual int FuelTankVolumeML
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelTankVolumeML;
                }
            }
            // Any int is stored, including 0 and negatives. The largest volume it can hold is
            // int.MaxValue millilitres, about 2147483 litres.
            set
            {
                lock (syncObj)
                {
                    _fuelTankVolumeML = value;
                }
            }
        }



        /// <summary>
        /// Zda-li je nutny pro evidenci voleznho bezi (odliseni od stani) dostupny neutral gear (RUN/IDLE)
        /// </summary>
        public virtual bool EngineIdleTimeDetectByNeutralGear
        {
            get
            {
                lock (syncObj)
                {
                    return _engineIdleTimeDetectByNeutralGear;
                }
            }
            // Starts false until set; no other member of this class reads it.
            set
            {
                lock (syncObj)
                {
                    _engineIdleTimeDetectByNeutralGear = value;
                }
            }
        }


        /// <summary>
        /// Zda-li preadresovat AWB protokol do ciziho tranzitu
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
            // Stored as given; it has no tie to AwbProtocolRedistributionGSMOperator in this
            // class.
            set
            {
                lock (syncObj)
                {
                    _transferOutOfRouteOnAwbProtocolRedistribution = value;
                }
            }
        }

        /// <summary>
        /// Zda-li deaktivovat vystupy pri preadresovani protokolu Na PCO
        /// </summary>
        public virtual bool DeactivateOutputsForOldPCORedistribution
        {
            get
            {
                lock (syncObj)
                {
                    return _deactivateOutputsForOldPCORedistribution;
                }
            }
            // Stored as given; it does not change the IO_Outputs or AlwaysOn flags below.
            set
            {
                lock (syncObj)
                {
                    _deactivateOutputsForOldPCORedistribution = value;
                }
            }
        }




        /// <summary>
        /// Popis vstupu pro napajeni
        /// </summary>
        public virtual string ExternalPowerVoltageDescription
        {
            get
            {
                lock (syncObj)
                {
                    // This getter repairs both null and empty, while most other description
                    // getters repair only null. An unset field reads as "PWR1", and that value is
                    // then stored.
                    if ((_externalPowerVoltageDescription == null) || (_externalPowerVoltageDescription.Length < 1))
                        _externalPowerVoltageDescription = DEFAULT_ExternalPowerVoltageDescription;

                    return _externalPowerVoltageDescription;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Empty input selects the default instead of being stored. Setting "" and then
                    // reading returns DEFAULT_ExternalPowerVoltageDescription, so this property
                    // never reads as empty.
                    if ((value != null) && (value.Length > 0))
                    {
                        // A non-empty value is cut to IODescriptionColumnLength. It is not
                        // trimmed, so a single space is kept and does not trigger the default.
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _externalPowerVoltageDescription = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _externalPowerVoltageDescription = value;
                    }
                    else
                        _externalPowerVoltageDescription = DEFAULT_ExternalPowerVoltageDescription;
                }
            }
        }


        /// <summary>
        /// Popis vstupu pro zalohovaci napajeni
        /// </summary>
        public virtual string BackupPowerVoltageDescription
        {
            get
            {
                lock (syncObj)
                {
                    // Same repair as ExternalPowerVoltageDescription, but the fallback is
                    // DEFAULT_BackupPowerVoltageDescription ("PWR2").
                    if ((_backupPowerVoltageDescription == null) || (_backupPowerVoltageDescription.Length < 1))
                        _backupPowerVoltageDescription = DEFAULT_BackupPowerVoltageDescription;

                    return _backupPowerVoltageDescription;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null or "" stores "PWR2". Any other value is kept and cut to
                    // IODescriptionColumnLength.
                    if ((value != null) && (value.Length > 0))
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _backupPowerVoltageDescription = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _backupPowerVoltageDescription = value;
                    }
                    else
                        _backupPowerVoltageDescription = DEFAULT_BackupPowerVoltageDescription;
                }
            }
        }


        /// <summary>
        /// Lithiopolymerova backup baterie
        /// </summary>
        public virtual bool BackupPowerLiPolAcu
        {
            get
            {
                lock (syncObj)
                {
                    return _backupPowerLiPolAcu;
                }
            }
            // Stored as given; it does not change BackupPowerVoltageDescription.
            set
            {
                lock (syncObj)
                {
                    _backupPowerLiPolAcu = value;
                }
            }
        }

        /// <summary>
        /// Kalibrace citace impulsu 2
        /// </summary>
        public virtual float EngineCounter2Calibration
        {
            get
            {
                lock (syncObj)
                {
                    return _engineCounter2Calibration;
                }
            }
            // Any float is accepted, including 0, negatives and NaN. Only the constructor's 1.0F
            // gives it a non-zero start.
            set
            {
                lock (syncObj)
                {
                    _engineCounter2Calibration = value;
                }
            }
        }

        /// <summary>
        /// Kalibrace citace impulsu 3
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
                // Same rules as EngineCounter2Calibration: starts at 1.0F and has no range check.
                lock (syncObj)
                {
                    _engineCounter3Calibration = value;
                }
            }
        }

        /// <summary>
        /// Kalibrace citace impulsu 4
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
                // Same rules as EngineCounter2Calibration: starts at 1.0F and has no range check.
                lock (syncObj)
                {
                    _engineCounter4Calibration = value;
                }
            }
        }

        /// <summary>
        /// Kalibrace citace impulsu 5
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
                // Same rules as EngineCounter2Calibration: starts at 1.0F and has no range check.
                lock (syncObj)
                {
                    _engineCounter5Calibration = value;
                }
            }
        }


        
        /// <summary>
        /// Popis roziseni zarizeni 6
        /// </summary>
        public virtual string ExtendedFunction6Description
        {
            get
            {
                lock (syncObj)
                {
                    // Null is repaired to empty here; unlike the power descriptions, an empty
                    // value gets no default.
                    if (_extendedFunction6Description == null) _extendedFunction6Description = string.Empty;

                    return _extendedFunction6Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _extendedFunction6Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _extendedFunction6Description = value;
                    }
                    else
                        _extendedFunction6Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis roziseni zarizeni 7
        /// </summary>
        public virtual string ExtendedFunction7Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_extendedFunction7Description == null) _extendedFunction7Description = string.Empty;

                    return _extendedFunction7Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Cut to IODescriptionColumnLength, the same limit as the input and output
                    // descriptions.
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _extendedFunction7Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _extendedFunction7Description = value;
                    }
                    else
                        _extendedFunction7Description = string.Empty;
                }
            }
        }

        /// <summary>
        /// Popis roziseni zarizeni 8
        /// </summary>
        public virtual string ExtendedFunction8Description
        {
            get
            {
                lock (syncObj)
                {
                    if (_extendedFunction8Description == null) _extendedFunction8Description = string.Empty;

                    return _extendedFunction8Description;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is stored as empty, so the getter's repair branch runs only for a field
                    // that was never set.
                    if (value != null)
                    {
                        if (value.Length > StringPropertiesLengthLimits.IODescriptionColumnLength)
                            _extendedFunction8Description = value.Substring(0, StringPropertiesLengthLimits.IODescriptionColumnLength);
                        else
                            _extendedFunction8Description = value;
                    }
                    else
                        _extendedFunction8Description = string.Empty;
                }
            }
        }




        /// <summary>
        /// Zda-li Output 1 je zapnut nebo vypnut v prave stavu vystupu v zarizeni
        /// </summary>
        public virtual bool IO_Outputs_Out1On_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _io_Outputs_Out1On_Requested;
                }
            }
            set
            {
                // Stores only the requested state. Nothing in this class sends it anywhere or
                // compares it with AwbEF_Out1AlwaysOn_Requested.
                lock (syncObj)
                {
                    _io_Outputs_Out1On_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li ma mit Output 1 vzdy trvale ZAPNUTO
        /// </summary>
        public virtual bool AwbEF_Out1AlwaysOn_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Out1AlwaysOn_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbEF_Out1AlwaysOn_Requested = value;
                }
            }
        }


        /// <summary>
        /// Zda-li Output 2 je zapnut nebo vypnut v prave stavu vystupu v zarizeni
        /// </summary>
        public virtual bool IO_Outputs_Out2On_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _io_Outputs_Out2On_Requested;
                }
            }
            set
            {
                // Stored independently of AwbEF_Out2AlwaysOn_Requested; the two may disagree.
                lock (syncObj)
                {
                    _io_Outputs_Out2On_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li ma mit Output 2 vzdy trvale ZAPNUTO
        /// </summary>
        public virtual bool AwbEF_Out2AlwaysOn_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Out2AlwaysOn_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbEF_Out2AlwaysOn_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li provadet evidenci "PRIMARY BORDERS" - letiste, hlavni okruh atd.
        /// </summary>
        public virtual bool AwbEF_PrimaryBordersCheckActive_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_PrimaryBordersCheckActive_Requested;
                }
            }
            set
            {
                // Starts false. SendUserSmsNotificationOutOfPrimaryBorders is a separate flag and
                // does not depend on this one.
                lock (syncObj)
                {
                    _awbEF_PrimaryBordersCheckActive_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li aktivovat evidenci pristupovych casu a vzdalenosti na zastavku (RBook)
        /// </summary>
        public virtual bool AwbEF_SendRidesBookDataActive_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_SendRidesBookDataActive_Requested;
                }
            }
            set
            {
                // Stored as given; it starts false because the constructor does not set it.
                lock (syncObj)
                {
                    _awbEF_SendRidesBookDataActive_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivovan servisni rezim
        /// </summary>
        public virtual bool AwbEF_ServiceModeActive_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_ServiceModeActive_Requested;
                }
            }
            set
            {
                // Stored as given; nothing in this class reacts to the change.
                lock (syncObj)
                {
                    _awbEF_ServiceModeActive_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je povolen evropsky roaming
        /// </summary>
        public virtual bool AwbEF_EURoamingActive_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_EURoamingActive_Requested;
                }
            }
            set
            {
                // Stored as given; it is not linked to GSMOperator.
                lock (syncObj)
                {
                    _awbEF_EURoamingActive_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence zastavek (jejich checkpointu)
        /// </summary>
        public virtual bool AwbEF_StandPlaceCheckActive_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_StandPlaceCheckActive_Requested;
                }
            }
            set
            {
                // Stored as given; it is not linked to AwbEF_SendRidesBookDataActive_Requested.
                lock (syncObj)
                {
                    _awbEF_StandPlaceCheckActive_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 2-giveho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input2Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input2Block_Requested;
                }
            }
            set
            {
                // The input block flags start at 2. They are not linked to the five
                // InputNDescription properties, which run from 1 to 5.
                lock (syncObj)
                {
                    _awbEF_Input2Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 3-giveho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input3Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input3Block_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbEF_Input3Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 4-ho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input4Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input4Block_Requested;
                }
            }
            set
            {
                // Stored as given, like the other input block flags.
                lock (syncObj)
                {
                    _awbEF_Input4Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 5-ho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input5Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input5Block_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbEF_Input5Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 6-ho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input6Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input6Block_Requested;
                }
            }
            set
            {
                // Inputs 6 to 8 have block flags here but no matching InputNDescription property.
                lock (syncObj)
                {
                    _awbEF_Input6Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 7-ho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input7Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input7Block_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbEF_Input7Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni evidence 8-ho vstupu (je pritomen)
        /// </summary>
        public virtual bool AwbEF_Input8Block_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_Input8Block_Requested;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _awbEF_Input8Block_Requested = value;
                }
            }
        }

        /// <summary>
        /// Zda-li je aktivni cetecka
        /// </summary>
        public virtual bool AwbEF_CardReaderBlock_Requested
        {
            get
            {
                lock (syncObj)
                {
                    return _awbEF_CardReaderBlock_Requested;
                }
            }
            set
            {
                // Stored as given; it starts false.
                lock (syncObj)
                {
                    _awbEF_CardReaderBlock_Requested = value;
                }
            }
        }


        /// <summary>
        /// Cislo, ktere ma byt informovano o alarmech T88/T81/TBK atd.
        /// </summary>
        public virtual string UserSmsNotificationTlfNum
        {
            get
            {
                lock (syncObj)
                {
                    // Null is repaired to empty on first read, so the getter never returns null.
                    if (_userSmsNotificationTlfNum == null) _userSmsNotificationTlfNum = string.Empty;

                    return _userSmsNotificationTlfNum;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Cut to TlfNumColumnLength, like TlfNumber. Neither setter checks that
                        // the text is a phone number.
                        if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
                            _userSmsNotificationTlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                        else
                            _userSmsNotificationTlfNum = value;
                    }
                    else
                        _userSmsNotificationTlfNum = string.Empty;
                }
            }
        }



        /// <summary>
        /// Zda-li zasilat SMS "alarm" na cislo UserSmsNotificationTlfNum
        /// </summary>
        public virtual bool SendUserSmsNotificationAlarm
        {
            get
            {
                lock (syncObj)
                {
                    return _sendUserSmsNotificationAlarm;
                }
            }
            set
            {
                // Not tied to UserSmsNotificationTlfNum: this flag can be true while that number
                // is empty.
                lock (syncObj)
                {
                    _sendUserSmsNotificationAlarm = value;
                }
            }
        }


        /// <summary>
        /// Zda-li zasilat SMS "OutOfPrimaryBorders (6E)" na cislo UserSmsNotificationTlfNum
        /// </summary>
        public virtual bool SendUserSmsNotificationOutOfPrimaryBorders
        {
            get
            {
                lock (syncObj)
                {
                    return _sendUserSmsNotificationOutOfPrimaryBorders;
                }
            }
            set
            {
                // Independent of SendUserSmsNotificationAlarm; either, both or neither flag may be
                // set.
                lock (syncObj)
                {
                    _sendUserSmsNotificationOutOfPrimaryBorders = value;
                }
            }
        }

    }
}
