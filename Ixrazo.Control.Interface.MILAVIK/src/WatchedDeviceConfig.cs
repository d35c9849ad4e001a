/*
 * Holds the stored configuration of one watched device: identity and registration text, input and
 * output wiring, web display switches, up to five base stations, external distribution settings,
 * and the notification rules with their on/off flags, recipients and message templates. The
 * parameterless constructor leaves the fields declared here at their .NET defaults. The
 * constructor taking a WatchedDeviceType fills in the values that differ from those defaults,
 * taken from the DEFAULT_ constants and a few literals. Every property except SearchKeywords reads
 * or writes its backing field inside a lock on syncObj, so each single get or set is exclusive,
 * but a run of several calls is not one snapshot. Most string setters cut the value to a column
 * length and turn null into an empty string, and SearchKeywords joins several of these values into
 * one space-separated search text.
 */
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Ixrazo.Control.Interface.MILAVIK
{
    // tato tida je rozsirena na tridu v BL - pokud se zde neco zmeni, je nutno to zmenit i v BL tride !!!
    // v BL je ulozena jako WatchedDeviceConfigJson - pokud bude potreba menit/pridavat tridy/serialized items v podtride UniversalWatchedDuviceConfig,
    // je treba zmenit i v BL (Ixrazo.BL.Configs.WatchedDevices.WatchedDeviceConfig) !!!
    [KnownType(typeof(UniversalWatchedDeviceConfig))]
    [KnownType(typeof(CytedorWatchedDeviceConfig))]
    [KnownType(typeof(SXMWatchedDeviceConfig))]
    [KnownType(typeof(KKMWatchedDeviceConfig))]
    [KnownType(typeof(LevelWatchedDeviceConfig))]
    public class WatchedDeviceConfig : MarkDeletedBusinessObjectBase, ISearchKeywordsSupport
    {
        /// <summary>
        /// Default Windows time zone identifier. The typed constructor assigns it, and the
        /// TimeZoneId setter falls back to it when given null, so a device never stores a null zone
        /// through the setter.
        /// </summary>
        public const string DEFAULT_TIME_ZONE_ID = "Central Europe Standard Time";
        /// <summary>
        /// Default message templates follow. Each uses numbered {n} placeholders; the number of
        /// placeholders differs by notification kind (three here, one in the alarm e-mail subject,
        /// four for speed and the EV3/EV4 e-mails, five for the border templates). The setters
        /// store any custom template without checking which placeholders it contains.
        /// </summary>
        public const string DEFAULT_UserAlarmNotificationSMSTemplate = "Alarm {0} {1} {2}";
        /// <summary>
        /// Only one placeholder, unlike the three in the matching SMS and e-mail body defaults, so
        /// anything that fills these templates has to cope with different placeholder counts per
        /// template.
        /// </summary>
        public const string DEFAULT_UserAlarmNotificationEmailSubjectTemplate = "Alarm {0}";
        public const string DEFAULT_UserAlarmNotificationEmailBodyTemplate = "{0} {1} {2}";
        /// <summary>
        /// The four user event SMS defaults for events 2 to 5 are the same text as the alarm SMS
        /// default. They are separate constants, so each can be changed on its own without touching
        /// the others.
        /// </summary>
        public const string DEFAULT_UserEvent_2_NotificationSMSTemplate = "Alarm {0} {1} {2}";
        public const string DEFAULT_UserEvent_3_NotificationSMSTemplate = "Alarm {0} {1} {2}";
        public const string DEFAULT_UserEvent_4_NotificationSMSTemplate = "Alarm {0} {1} {2}";
        public const string DEFAULT_UserEvent_5_NotificationSMSTemplate = "Alarm {0} {1} {2}";
        /// <summary>
        /// Speed limit e-mail subject and body share the same four-placeholder default, so a new
        /// device gets identical text in both until a user edits one of them.
        /// </summary>
        public const string DEFAULT_SpeedLimitNotificationEmailSubjectTemplate = "Speed {0} {1} {2} {3}";
        public const string DEFAULT_SpeedLimitNotificationEmailBodyTemplate = "Speed {0} {1} {2} {3}";
        /// <summary>
        /// Only events 3 and 4 have e-mail template defaults. Events 2 and 5 have SMS settings
        /// only, which matches the properties declared further down.
        /// </summary>
        public const string DEFAULT_UserEvent_3_NotificationEmailSubjectTemplate = "EV3 {0} {1} {2} {3}";
        public const string DEFAULT_UserEvent_3_NotificationEmailBodyTemplate = "EV3 {0} {1} {2} {3}";
        public const string DEFAULT_UserEvent_4_NotificationEmailSubjectTemplate = "EV4 {0} {1} {2} {3}";
        public const string DEFAULT_UserEvent_4_NotificationEmailBodyTemplate = "EV4 {0} {1} {2} {3}";
        /// <summary>
        /// The border-crossing templates carry five placeholders, the most of any default here. The
        /// SMS, e-mail subject and e-mail body defaults are all the same text.
        /// </summary>
        public const string DEFAULT_OutOfHomeCountrySMSTemplate = "Borders {0} {1} {2} {3} {4}";
        public const string DEFAULT_OutOfHomeCountryEmailSubjectTemplate = "Borders {0} {1} {2} {3} {4}";
        public const string DEFAULT_OutOfHomeCountryEmailBodyTemplate = "Borders {0} {1} {2} {3} {4}";
        /// <summary>
        /// Defaults for the missing driver card notifications. The SMS template has three
        /// placeholders, the e-mail subject has one and the e-mail body has three, following the
        /// same pattern as the user alarm defaults.
        /// </summary>
        public const string DEFAULT_NotificationNoDriverIdSMSTemplate = "No driver card: {0} {1} {2}";
        public const string DEFAULT_NotificationNoDriverIdEmailSubjectTemplate = "No driver card: {0}";
        public const string DEFAULT_NotificationNoDriverIdEmailBodyTemplate = "{0} {1} {2}";
        /// <summary>
        /// Ride start and stop chat message defaults, each with two placeholders. The typed
        /// constructor writes them through setters that cut at 1000 characters, a limit these short
        /// strings never reach.
        /// </summary>
        public const string DEFAULT_RideBegin_NotificationTelegramMsgTemplate = "START: {0} - {1}";
        public const string DEFAULT_RideEnd_NotificationTelegramMsgTemplate = "STOP: {0} - {1}";
        /// <summary>
        /// Default speed threshold that the typed constructor copies into SpeedLimitKmH. The
        /// SpeedLimitKmH setter itself accepts any int with no range check.
        /// </summary>
        public const int DEFAULT_SpeedLimitKmH = 150;
        /// <summary>
        /// Default for MergeRelatedRidesIntervalS. The typed constructor assigns it, but the
        /// MergeRelatedRides switch itself stays false, so the interval exists without being
        /// enabled.
        /// </summary>
        public const int DEFAULT_MergeRelatedRidesIntervalS = 120;

        /// <summary>
        /// Leaves every field declared here at its language default: strings null, numbers 0, bools
        /// false, enums at their zero value, Guid.Empty and a minimum DateTime. Most string getters
        /// turn a null field into an empty string on first read. HomeCountryCode and TimeZoneId
        /// have no such getter, so they read back as null until something assigns them.
        /// </summary>
        public WatchedDeviceConfig()
        {
        }

        /// <summary>
        /// Builds the starting configuration for a newly created device of the given type. All
        /// assignments go through the public setters, so every value is also cut to its column
        /// limit and stored under the syncObj lock like any later edit. Any field not assigned here
        /// keeps its zero, false or null default.
        /// </summary>
        public WatchedDeviceConfig(WatchedDeviceType extDeviceType)
        {
            // hodnoty, ktere se testuji v uiF - sem musi pouze to, co se vytvari pri vytvoreni zarizeni a co je ruzne od .NET/SIL inicializace (0, [], null, false)
            this.DeviceType = extDeviceType;
            // Both assignments store false, which is already the field default. They change
            // nothing for a fresh object, but make the intended starting value explicit.
            this.Redistribute = false;
            this.DistributeToIntegrationServices = false;
            // Passes through the setter, which cuts the code to CountryCodeColumnLength. This is
            // the only place a non-null home country is given, because the field has no
            // null-to-empty getter.
            this.HomeCountryCode = "CZ";
            this.ShowPrivateRidesOnWeb = true;
            // Uses the shared default constant rather than null. The TimeZoneId getter returns the
            // field exactly as stored, so a device made with the parameterless constructor reads
            // null here instead.
            this.TimeZoneId = DEFAULT_TIME_ZONE_ID;
            // Only input 1 starts visible on the web. Inputs 2 to 10 and all ten outputs stay
            // false until set.
            this.ShowInput1onWeb = true;

            // Stored through the setter, so it is cut to TlfNumColumnLength.
            // OutOfRouteSMSNotificationEnabled stays false, so this number is stored but not
            // switched on by the constructor.
            this.OutOfRouteSMSNotificationDestinationTlfNum = "420000000000";


            // A literal with no matching DEFAULT_ constant, so this line is the only place the
            // starting interval is defined. The GeneratePositionChangeWithIgnitionOff switch
            // itself stays false.
            this.GeneratePositionChangeWithIgnitionOffIntervalS = 300;

            // Each template default is routed through its setter, which cuts it to the matching
            // column-length limit. If a limit were ever shorter than a default, the stored text
            // would be silently shortened rather than raise an error.
            this.UserAlarmNotificationSMSTemplate = DEFAULT_UserAlarmNotificationSMSTemplate;
            this.UserAlarmNotificationEmailSubjectTemplate = DEFAULT_UserAlarmNotificationEmailSubjectTemplate;
            this.UserAlarmNotificationEmailBodyTemplate = DEFAULT_UserAlarmNotificationEmailBodyTemplate;
            this.UserEvent_2_NotificationSMSTemplate = DEFAULT_UserEvent_2_NotificationSMSTemplate;
            this.UserEvent_3_NotificationSMSTemplate = DEFAULT_UserEvent_3_NotificationSMSTemplate;
            this.UserEvent_4_NotificationSMSTemplate = DEFAULT_UserEvent_4_NotificationSMSTemplate;
            this.UserEvent_5_NotificationSMSTemplate = DEFAULT_UserEvent_5_NotificationSMSTemplate;
            // Sets only the interval; the MergeRelatedRides flag keeps its false default.
            this.MergeRelatedRidesIntervalS = DEFAULT_MergeRelatedRidesIntervalS;
            // The speed threshold is set, but SpeedLimitNotificationEmailEnabled stays false and
            // both recipient addresses stay empty, so no speed e-mail is configured yet.
            this.SpeedLimitKmH = DEFAULT_SpeedLimitKmH;
            this.SpeedLimitNotificationEmailSubjectTemplate = DEFAULT_SpeedLimitNotificationEmailSubjectTemplate;
            this.SpeedLimitNotificationEmailBodyTemplate = DEFAULT_SpeedLimitNotificationEmailBodyTemplate;
            this.UserEvent_3_NotificationEmailSubjectTemplate = DEFAULT_UserEvent_3_NotificationEmailSubjectTemplate;
            this.UserEvent_3_NotificationEmailBodyTemplate = DEFAULT_UserEvent_3_NotificationEmailBodyTemplate;
            this.UserEvent_4_NotificationEmailSubjectTemplate = DEFAULT_UserEvent_4_NotificationEmailSubjectTemplate;
            this.UserEvent_4_NotificationEmailBodyTemplate = DEFAULT_UserEvent_4_NotificationEmailBodyTemplate;
            this.OutOfHomeCountrySMSTemplate = DEFAULT_OutOfHomeCountrySMSTemplate;
            this.OutOfHomeCountryEmailSubjectTemplate = DEFAULT_OutOfHomeCountryEmailSubjectTemplate;
            this.OutOfHomeCountryEmailBodyTemplate = DEFAULT_OutOfHomeCountryEmailBodyTemplate;
            this.NotificationNoDriverIdSMSTemplate = DEFAULT_NotificationNoDriverIdSMSTemplate;
            this.NotificationNoDriverIdEmailSubjectTemplate = DEFAULT_NotificationNoDriverIdEmailSubjectTemplate;
            this.NotificationNoDriverIdEmailBodyTemplate = DEFAULT_NotificationNoDriverIdEmailBodyTemplate;
            // These two setters use a literal 1000-character cut instead of a
            // StringPropertiesLengthLimits entry. The chat ids stay null and the user names empty
            // after construction.
            this.RideBegin_NotificationTelegramMsgTemplate = DEFAULT_RideBegin_NotificationTelegramMsgTemplate;
            this.RideEnd_NotificationTelegramMsgTemplate = DEFAULT_RideEnd_NotificationTelegramMsgTemplate;
        }




        #region ISearchKeywordsSupport implementation


        /// <summary>
        /// Builds a single search string from the identity fields. Each value that is written is
        /// followed by a space, and the string also begins with one, so every token is bordered by
        /// spaces on both sides. Example: VisualId "A1", empty Description, RegNo "XY", type T and
        /// state S give " A1 T XY S ".
        /// </summary>
        public virtual string SearchKeywords
        {
            get
            {
                // 100 is only the starting capacity. StringBuilder grows if the combined values
                // are longer, so long descriptions are not cut here.
                StringBuilder sb = new StringBuilder(100);
                // The leading space together with the trailing space after each part puts a space
                // on both sides of every token, including the first and the last.
                sb.Append(' ');
                // Each read goes through the VisualId getter, which takes the lock and turns a
                // null field into an empty string. The null check is therefore a second guard, and
                // the length check skips empty values so no double space appears.
                if (this.VisualId != null && this.VisualId.Length > 0) { sb.Append(this.VisualId); sb.Append(' '); }
                // DeviceType is always written, even when every text field is empty. Enum ToString
                // gives the member name, or the number when no named member matches.
                sb.Append(this.DeviceType.ToString());
                sb.Append(' ');
                // Description and RegNo follow the same rule as VisualId: they are appended with a
                // space only when they are non-empty. Each is read through its locked getter
                // separately.
                if (this.Description != null && this.Description.Length > 0) { sb.Append(this.Description); sb.Append(' '); }
                if (this.RegNo != null && this.RegNo.Length > 0) { sb.Append(this.RegNo); sb.Append(' '); }
                // UseState is always appended, with a trailing space. Because each property locks
                // on its own, a setter running in parallel can change one value between these
                // reads, so the result is not one consistent snapshot.
                sb.Append(this.UseState.ToString());
                sb.Append(' ');
                // With all text fields empty the result is just the space, the device type, a
                // space, the use state and a final space.
                return sb.ToString();
            }
        }
        #endregion ISearchKeywordsSupport implementation




        #region Public properties
        /// <summary>
        /// The lock makes reads and writes of this 64-bit value whole even where a long is not
        /// written in one step, and it also orders them with the other property accesses that lock
        /// syncObj.
        /// </summary>
        public virtual long ExternalDBKey
        {
            get { lock (syncObj) { return _externalDBKey; } }
            set { lock (syncObj) { _externalDBKey = value; } }
        }




        /// <summary>
        /// Unlike most string properties, the length cap here is a literal 30 rather than a
        /// StringPropertiesLengthLimits entry.
        /// </summary>
        public virtual string VisualId
        {
            // Replaces a null field with an empty string on first read and keeps that empty
            // string. After this, the getter never returns null, even for an object that skipped
            // the constructors.
            get { lock (syncObj) { if (_visualId == null) { _visualId = String.Empty; } return _visualId; } }
            // A 35-character value keeps its first 30 characters, while a value of exactly 30 is
            // stored whole. Null becomes an empty string, so clearing the value never stores null.
            set { lock (syncObj) { if (value != null) { if (value.Length > 30) { _visualId = value.Substring(0, 30); } else { _visualId = value; } } else { _visualId = String.Empty; } } }
        }




        /// <summary>
        /// Set by the typed constructor. The parameterless constructor leaves it at the enum's zero
        /// value, which SearchKeywords will still write into the search text.
        /// </summary>
        public virtual WatchedDeviceType DeviceType
        {
            get { lock (syncObj) { return _deviceType; } }
            set { lock (syncObj) { _deviceType = value; } }
        }




        /// <summary>
        /// Cut to DeviceDescriptionColumnLength; null is stored as empty. Description is one of the
        /// values included in SearchKeywords.
        /// </summary>
        public virtual string Description
        {
            get { lock (syncObj) { if (_description == null) { _description = String.Empty; } return _description; } }
            // The setter does not touch DescriptionChangedByUser. Anything that changes
            // Description because of a user edit has to set that flag separately.
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.DeviceDescriptionColumnLength) { _description = value.Substring(0, StringPropertiesLengthLimits.DeviceDescriptionColumnLength); } else { _description = value; } } else { _description = String.Empty; } } }
        }





        /// <summary>
        /// By default this value is false;
        /// The value must be set to true after the user changes the Description of the device afterCreation of the device
        /// </summary>
        public virtual bool DescriptionChangedByUser
        {
            // A plain locked flag. No code in this class sets it, including the Description
            // setter, and it starts false under both constructors.
            get { lock (syncObj) { return _descriptionChangedByUser; } }
            set { lock (syncObj) { _descriptionChangedByUser = value; } }
        }





        /// <summary>
        /// Cut to RegNoColumnLength, with null stored as empty. RegNo is also included in
        /// SearchKeywords when it is non-empty.
        /// </summary>
        public virtual string RegNo
        {
            get { lock (syncObj) { if (_regNo == null) { _regNo = String.Empty; } return _regNo; } }
            // Same truncation pattern as Description. Writing RegNo leaves RegNoChangedByUser
            // unchanged.
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.RegNoColumnLength) { _regNo = value.Substring(0, StringPropertiesLengthLimits.RegNoColumnLength); } else { _regNo = value; } } else { _regNo = String.Empty; } } }
        }



        /// <summary>
        /// By default this value is false;
        /// The value must be set to true after the user changes the RegNo ob the device afterCreation of the device
        /// </summary>
        public virtual bool RegNoChangedByUser
        {
            // Paired with RegNo the same way DescriptionChangedByUser is paired with Description.
            // It is independent of the value and must be maintained by callers.
            get { lock (syncObj) { return _regNoChangedByUser; } }
            set { lock (syncObj) { _regNoChangedByUser = value; } }
        }


        /// <summary>
        /// Set false by the typed constructor, which is the same as the field default.
        /// </summary>
        public virtual bool Redistribute
        {
            get { lock (syncObj) { return _redistribute; } }
            set { lock (syncObj) { _redistribute = value; } }
        }





        /// <summary>
        /// Switch paired with RecorderReadedDataDir. The two are stored independently, so the
        /// directory can be empty while this flag is true.
        /// </summary>
        public virtual bool StoreRecorderReadedData
        {
            get { lock (syncObj) { return _storeRecorderReadedData; } }
            set { lock (syncObj) { _storeRecorderReadedData = value; } }
        }




        /// <summary>
        /// Null becomes empty and long values are cut to PathColumnLength. The value is kept as
        /// given, with no check that it is a valid or existing path.
        /// </summary>
        public virtual string RecorderReadedDataDir
        {
            get { lock (syncObj) { if (_recorderReadedDataDir == null) { _recorderReadedDataDir = String.Empty; } return _recorderReadedDataDir; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.PathColumnLength) { _recorderReadedDataDir = value.Substring(0, StringPropertiesLengthLimits.PathColumnLength); } else { _recorderReadedDataDir = value; } } else { _recorderReadedDataDir = String.Empty; } } }
        }




        /// <summary>
        /// In2IsEngineCounter to In5IsEngineCounter are four independent flags for inputs 2 to 5.
        /// None of them is set by either constructor, and no flag exists here for input 1.
        /// </summary>
        public virtual bool In2IsEngineCounter
        {
            get { lock (syncObj) { return _in2IsEngineCounter; } }
            set { lock (syncObj) { _in2IsEngineCounter = value; } }
        }




        public virtual bool In3IsEngineCounter
        {
            get { lock (syncObj) { return _in3IsEngineCounter; } }
            set { lock (syncObj) { _in3IsEngineCounter = value; } }
        }




        public virtual bool In4IsEngineCounter
        {
            get { lock (syncObj) { return _in4IsEngineCounter; } }
            set { lock (syncObj) { _in4IsEngineCounter = value; } }
        }




        public virtual bool In5IsEngineCounter
        {
            get { lock (syncObj) { return _in5IsEngineCounter; } }
            set { lock (syncObj) { _in5IsEngineCounter = value; } }
        }




        /// <summary>
        /// Works together with PrivateBusinessRideInput and InputActiveIsPrivateRide; this class
        /// stores the three values separately and does not check that they agree.
        /// </summary>
        public virtual bool DistinguishPrivateBusinessRide
        {
            get { lock (syncObj) { return _distinguishPrivateBusinessRide; } }
            set { lock (syncObj) { _distinguishPrivateBusinessRide = value; } }
        }




        /// <summary>
        /// A byte, so any input number from 0 to 255 is accepted. No check ties it to the inputs
        /// that actually exist.
        /// </summary>
        public virtual byte PrivateBusinessRideInput
        {
            get { lock (syncObj) { return _privateBusinessRideInput; } }
            set { lock (syncObj) { _privateBusinessRideInput = value; } }
        }




        /// <summary>
        /// Stored as given. The value 0 (false) is the default under both constructors.
        /// </summary>
        public virtual bool InputActiveIsPrivateRide
        {
            get { lock (syncObj) { return _inputActiveIsPrivateRide; } }
            set { lock (syncObj) { _inputActiveIsPrivateRide = value; } }
        }




        /// <summary>
        /// Stored as a float with no range check, so zero or negative values are kept as they are.
        /// Defaults to 0 under both constructors.
        /// </summary>
        public virtual float FuelVolumePerOneTickCm3
        {
            get { lock (syncObj) { return _fuelVolumePerOneTickCm3; } }
            set { lock (syncObj) { _fuelVolumePerOneTickCm3 = value; } }
        }




        /// <summary>
        /// Set false by the typed constructor, which is also the default.
        /// </summary>
        public virtual bool DistributeToIntegrationServices
        {
            get { lock (syncObj) { return _distributeToIntegrationServices; } }
            set { lock (syncObj) { _distributeToIntegrationServices = value; } }
        }




        /// <summary>
        /// A separate flag from the DevicePermissions collection. Setting either one leaves the
        /// other unchanged.
        /// </summary>
        public virtual bool DevicePermissionsValid
        {
            get { lock (syncObj) { return _devicePermissionsValid; } }
            set { lock (syncObj) { _devicePermissionsValid = value; } }
        }




        /// <summary>
        /// The getter returns the stored collection itself, not a copy. Callers that add or remove
        /// items do so outside the syncObj lock.
        /// </summary>
        public virtual ICollection<DevicePermision> DevicePermissions
        {
            // Creates an empty List on the first read when the field is null, so the getter never
            // returns null.
            get { lock (syncObj) { if (_devicePermissions == null) { _devicePermissions = new List<DevicePermision>(); } return _devicePermissions; } }
            // A read-only collection, such as an array, is copied into a new List so later
            // additions work. A writable collection is stored by reference, so later changes made
            // through the caller's reference also appear here. Null becomes a new empty List.
            set { lock (syncObj) { if (value != null) { if (value.IsReadOnly) { _devicePermissions = new List<DevicePermision>(value); } else { _devicePermissions = value; } } else { _devicePermissions = new List<DevicePermision>(); } } }
        }



        /// <summary>
        /// Read by SearchKeywords. It starts at the enum's zero value under both constructors.
        /// </summary>
        public virtual DeviceUseState UseState
        {
            get { lock (syncObj) { return this.useState; } }
            set { lock (syncObj) { this.useState = value; } }
        }






        /// <summary>
        /// Neither constructor sets it, so it starts false. It is independent of
        /// RidesBookProcessingActiveFrom.
        /// </summary>
        public virtual bool RidesBookProcessingActive
        {
            get { lock (syncObj) { return _ridesBookProcessingActive; } }
            set { lock (syncObj) { _ridesBookProcessingActive = value; } }
        }




        /// <summary>
        /// Starts at default(DateTime), the minimum value, unless assigned. The setter stores any
        /// value without checking it against the current time.
        /// </summary>
        public virtual DateTime RidesBookProcessingActiveFrom
        {
            get { lock (syncObj) { return _ridesBookProcessingActiveFrom; } }
            set { lock (syncObj) { _ridesBookProcessingActiveFrom = value; } }
        }




        /// <summary>
        /// The getter has no null-to-empty step, so after the parameterless constructor this
        /// returns null until set. The typed constructor stores "CZ" through the setter.
        /// </summary>
        public virtual string HomeCountryCode
        {
            get { lock (syncObj) { return _homeCountryCode; } }
            // Null is stored as an empty string. Values longer than CountryCodeColumnLength are
            // cut to that length.
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.CountryCodeColumnLength) { _homeCountryCode = value.Substring(0, StringPropertiesLengthLimits.CountryCodeColumnLength); } else { _homeCountryCode = value; } } else { _homeCountryCode = String.Empty; } } }
        }



        /// <summary>
        /// Stored as given. It starts at the SupportedLanguages zero value because neither
        /// constructor sets it.
        /// </summary>
        public virtual SupportedLanguages Language
        {
            get { lock (syncObj) { return _language; } }
            set { lock (syncObj) { _language = value; } }
        }


        /// <summary>
        /// Five base stations follow, each built from a Valid flag, latitude, longitude and
        /// distance. Each property is locked separately, so setting a whole station takes four
        /// separate calls and another thread can read a partly updated station in between.
        /// </summary>
        public virtual bool BaseStation1_Valid
        {
            get { lock (syncObj) { return _baseStation1_Valid; } }
            set { lock (syncObj) { _baseStation1_Valid = value; } }
        }




        /// <summary>
        /// Stored as an int with no range check. The value stays in place whether or not
        /// BaseStation1_Valid is true.
        /// </summary>
        public virtual int BaseStation1_LatitudeMs
        {
            get { lock (syncObj) { return _baseStation1_LatitudeMs; } }
            set { lock (syncObj) { _baseStation1_LatitudeMs = value; } }
        }




        public virtual int BaseStation1_LongitudeMs
        {
            get { lock (syncObj) { return _baseStation1_LongitudeMs; } }
            set { lock (syncObj) { _baseStation1_LongitudeMs = value; } }
        }




        /// <summary>
        /// Any int is accepted, including zero or negative values. It defaults to 0.
        /// </summary>
        public virtual int BaseStation1_DistanceM
        {
            get { lock (syncObj) { return _baseStation1_distanceM; } }
            set { lock (syncObj) { _baseStation1_distanceM = value; } }
        }




        /// <summary>
        /// Station 2 repeats the same four-property pattern as station 1, with its own backing
        /// fields.
        /// </summary>
        public virtual bool BaseStation2_Valid
        {
            get { lock (syncObj) { return _baseStation2_Valid; } }
            set { lock (syncObj) { _baseStation2_Valid = value; } }
        }




        public virtual int BaseStation2_LatitudeMs
        {
            get { lock (syncObj) { return _baseStation2_LatitudeMs; } }
            set { lock (syncObj) { _baseStation2_LatitudeMs = value; } }
        }




        public virtual int BaseStation2_LongitudeMs
        {
            get { lock (syncObj) { return _baseStation2_LongitudeMs; } }
            set { lock (syncObj) { _baseStation2_LongitudeMs = value; } }
        }




        public virtual int BaseStation2_DistanceM
        {
            get { lock (syncObj) { return _baseStation2_distanceM; } }
            set { lock (syncObj) { _baseStation2_distanceM = value; } }
        }




        /// <summary>
        /// Station 3 follows the same pattern: Valid, LatitudeMs, LongitudeMs and DistanceM.
        /// </summary>
        public virtual bool BaseStation3_Valid
        {
            get { lock (syncObj) { return _baseStation3_Valid; } }
            set { lock (syncObj) { _baseStation3_Valid = value; } }
        }




        public virtual int BaseStation3_LatitudeMs
        {
            get { lock (syncObj) { return _baseStation3_LatitudeMs; } }
            set { lock (syncObj) { _baseStation3_LatitudeMs = value; } }
        }




        public virtual int BaseStation3_LongitudeMs
        {
            get { lock (syncObj) { return _baseStation3_LongitudeMs; } }
            set { lock (syncObj) { _baseStation3_LongitudeMs = value; } }
        }




        public virtual int BaseStation3_DistanceM
        {
            get { lock (syncObj) { return _baseStation3_distanceM; } }
            set { lock (syncObj) { _baseStation3_distanceM = value; } }
        }




        /// <summary>
        /// Station 4 follows the same pattern, with all values 0 or false by default.
        /// </summary>
        public virtual bool BaseStation4_Valid
        {
            get { lock (syncObj) { return _baseStation4_Valid; } }
            set { lock (syncObj) { _baseStation4_Valid = value; } }
        }




        public virtual int BaseStation4_LatitudeMs
        {
            get { lock (syncObj) { return _baseStation4_LatitudeMs; } }
            set { lock (syncObj) { _baseStation4_LatitudeMs = value; } }
        }




        public virtual int BaseStation4_LongitudeMs
        {
            get { lock (syncObj) { return _baseStation4_LongitudeMs; } }
            set { lock (syncObj) { _baseStation4_LongitudeMs = value; } }
        }




        public virtual int BaseStation4_DistanceM
        {
            get { lock (syncObj) { return _baseStation4_distanceM; } }
            set { lock (syncObj) { _baseStation4_distanceM = value; } }
        }




        /// <summary>
        /// Station 5 is the last one. All five stations start invalid with zero coordinates under
        /// both constructors.
        /// </summary>
        public virtual bool BaseStation5_Valid
        {
            get { lock (syncObj) { return _baseStation5_Valid; } }
            set { lock (syncObj) { _baseStation5_Valid = value; } }
        }




        public virtual int BaseStation5_LatitudeMs
        {
            get { lock (syncObj) { return _baseStation5_LatitudeMs; } }
            set { lock (syncObj) { _baseStation5_LatitudeMs = value; } }
        }




        public virtual int BaseStation5_LongitudeMs
        {
            get { lock (syncObj) { return _baseStation5_LongitudeMs; } }
            set { lock (syncObj) { _baseStation5_LongitudeMs = value; } }
        }




        public virtual int BaseStation5_DistanceM
        {
            get { lock (syncObj) { return _baseStation5_distanceM; } }
            set { lock (syncObj) { _baseStation5_distanceM = value; } }
        }



        /// <summary>
        /// The typed constructor sets this to true; the parameterless constructor leaves it false.
        /// </summary>
        public virtual bool ShowPrivateRidesOnWeb
        {
            get { lock (syncObj) { return _showPrivateRidesOnWeb; } }
            set { lock (syncObj) { _showPrivateRidesOnWeb = value; } }
        }



        /// <summary>
        /// Unlike the other string properties, a null assignment does not become an empty string.
        /// </summary>
        public virtual string TimeZoneId
        {
            // Returns the field as it is, with no null replacement. A device made with the
            // parameterless constructor reads null until something assigns a value.
            get { lock (syncObj) { return _timeZoneId; } }
            // Null is replaced by DEFAULT_TIME_ZONE_ID, and values longer than
            // TimeZoneIdColumnLength are cut. The stored text is not checked against the system's
            // list of time zones.
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TimeZoneIdColumnLength) { _timeZoneId = value.Substring(0, StringPropertiesLengthLimits.TimeZoneIdColumnLength); } else { _timeZoneId = value; } } else { _timeZoneId = DEFAULT_TIME_ZONE_ID; } } }
        }




        /// <summary>
        /// Switch stored apart from HuGoId and HuGoSecurityKey. This class does not require the two
        /// strings to be filled when the switch is on.
        /// </summary>
        public virtual bool DistributeToHuGo
        {
            get { lock (syncObj) { return _distributeToHuGo; } }
            set { lock (syncObj) { _distributeToHuGo = value; } }
        }


        /// <summary>
        /// Null becomes empty on both read and write. Long values are cut to HuGoIdColumnLength.
        /// </summary>
        public virtual string HuGoId
        {
            get { lock (syncObj) { if (_huGoId == null) { _huGoId = String.Empty; } return _huGoId; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.HuGoIdColumnLength) { _huGoId = value.Substring(0, StringPropertiesLengthLimits.HuGoIdColumnLength); } else { _huGoId = value; } } else { _huGoId = String.Empty; } } }
        }




        /// <summary>
        /// Stored and returned as plain text, cut to HuGoSecurityKeyColumnLength. The getter
        /// returns the same string it stored.
        /// </summary>
        public virtual string HuGoSecurityKey
        {
            get { lock (syncObj) { if (_huGoSecurityKey == null) { _huGoSecurityKey = String.Empty; } return _huGoSecurityKey; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.HuGoSecurityKeyColumnLength) { _huGoSecurityKey = value.Substring(0, StringPropertiesLengthLimits.HuGoSecurityKeyColumnLength); } else { _huGoSecurityKey = value; } } else { _huGoSecurityKey = String.Empty; } } }
        }





        /// <summary>
        /// ShowInput1onWeb to ShowInput10onWeb are ten independent display flags. Only input 1
        /// starts true, and only under the typed constructor.
        /// </summary>
        public virtual bool ShowInput1onWeb
        {
            get { lock (syncObj) { return _showInput1onWeb; } }
            set { lock (syncObj) { _showInput1onWeb = value; } }
        }


        /// <summary>
        /// Inputs 2 to 10 start false under both constructors and change only through their
        /// setters.
        /// </summary>
        public virtual bool ShowInput2onWeb
        {
            get { lock (syncObj) { return _showInput2onWeb; } }
            set { lock (syncObj) { _showInput2onWeb = value; } }
        }




        public virtual bool ShowInput3onWeb
        {
            get { lock (syncObj) { return _showInput3onWeb; } }
            set { lock (syncObj) { _showInput3onWeb = value; } }
        }




        public virtual bool ShowInput4onWeb
        {
            get { lock (syncObj) { return _showInput4onWeb; } }
            set { lock (syncObj) { _showInput4onWeb = value; } }
        }




        public virtual bool ShowInput5onWeb
        {
            get { lock (syncObj) { return _showInput5onWeb; } }
            set { lock (syncObj) { _showInput5onWeb = value; } }
        }




        public virtual bool ShowInput6onWeb
        {
            get { lock (syncObj) { return _showInput6onWeb; } }
            set { lock (syncObj) { _showInput6onWeb = value; } }
        }




        public virtual bool ShowInput7onWeb
        {
            get { lock (syncObj) { return _showInput7onWeb; } }
            set { lock (syncObj) { _showInput7onWeb = value; } }
        }




        public virtual bool ShowInput8onWeb
        {
            get { lock (syncObj) { return _showInput8onWeb; } }
            set { lock (syncObj) { _showInput8onWeb = value; } }
        }




        public virtual bool ShowInput9onWeb
        {
            get { lock (syncObj) { return _showInput9onWeb; } }
            set { lock (syncObj) { _showInput9onWeb = value; } }
        }




        public virtual bool ShowInput10onWeb
        {
            get { lock (syncObj) { return _showInput10onWeb; } }
            set { lock (syncObj) { _showInput10onWeb = value; } }
        }


        /// <summary>
        /// ShowOutput1onWeb to ShowOutput10onWeb are ten output display flags. All start false
        /// under both constructors.
        /// </summary>
        public virtual bool ShowOutput1onWeb
        {
            get { lock (syncObj) { return _showOutput1onWeb; } }
            set { lock (syncObj) { _showOutput1onWeb = value; } }
        }




        public virtual bool ShowOutput2onWeb
        {
            get { lock (syncObj) { return _showOutput2onWeb; } }
            set { lock (syncObj) { _showOutput2onWeb = value; } }
        }




        public virtual bool ShowOutput3onWeb
        {
            get { lock (syncObj) { return _showOutput3onWeb; } }
            set { lock (syncObj) { _showOutput3onWeb = value; } }
        }




        public virtual bool ShowOutput4onWeb
        {
            get { lock (syncObj) { return _showOutput4onWeb; } }
            set { lock (syncObj) { _showOutput4onWeb = value; } }
        }




        public virtual bool ShowOutput5onWeb
        {
            get { lock (syncObj) { return _showOutput5onWeb; } }
            set { lock (syncObj) { _showOutput5onWeb = value; } }
        }




        public virtual bool ShowOutput6onWeb
        {
            get { lock (syncObj) { return _showOutput6onWeb; } }
            set { lock (syncObj) { _showOutput6onWeb = value; } }
        }




        public virtual bool ShowOutput7onWeb
        {
            get { lock (syncObj) { return _showOutput7onWeb; } }
            set { lock (syncObj) { _showOutput7onWeb = value; } }
        }




        public virtual bool ShowOutput8onWeb
        {
            get { lock (syncObj) { return _showOutput8onWeb; } }
            set { lock (syncObj) { _showOutput8onWeb = value; } }
        }




        public virtual bool ShowOutput9onWeb
        {
            get { lock (syncObj) { return _showOutput9onWeb; } }
            set { lock (syncObj) { _showOutput9onWeb = value; } }
        }




        public virtual bool ShowOutput10onWeb
        {
            get { lock (syncObj) { return _showOutput10onWeb; } }
            set { lock (syncObj) { _showOutput10onWeb = value; } }
        }




        /// <summary>
        /// The getter returns the stored GuardedRouteConfig object itself. Changes made through
        /// that reference alter this configuration without passing through the syncObj lock.
        /// </summary>
        public virtual GuardedRouteConfig GuardedRoute
        {
            // Lazily creates an empty GuardedRouteConfig on the first read when none is stored, so
            // callers never get null.
            get { lock (syncObj) { if (_guardedRoute == null) { _guardedRoute = new GuardedRouteConfig(); } return _guardedRoute; } }
            // Assigning null replaces the stored route with a fresh empty GuardedRouteConfig
            // instead of clearing it.
            set { lock (syncObj) { if (value != null) { _guardedRoute = value; } else { _guardedRoute = new GuardedRouteConfig(); } } }
        }




        /// <summary>
        /// Guid.Empty is the default under both constructors. This class gives no special meaning
        /// to that value.
        /// </summary>
        public virtual Guid CustomPlaceNamingUserID
        {
            get { lock (syncObj) { return _customPlaceNamingUserID; } }
            set { lock (syncObj) { _customPlaceNamingUserID = value; } }
        }




        /// <summary>
        /// Locked flag with a false default; neither constructor sets it.
        /// </summary>
        public virtual bool ApplyManualMileageReadingForNewRides
        {
            get { lock (syncObj) { return _applyManualMileageReadingForNewRides; } }
            set { lock (syncObj) { _applyManualMileageReadingForNewRides = value; } }
        }



        /// <summary>
        /// Locked flag with a false default under both constructors.
        /// </summary>
        public virtual bool DeleteMileagesByUserEnabled
        {
            get { lock (syncObj) { return _deleteMileagesByUserEnabled; } }
            set { lock (syncObj) { _deleteMileagesByUserEnabled = value; } }
        }




        /// <summary>
        /// Starts false, even though the typed constructor does fill in a destination number.
        /// </summary>
        public virtual bool OutOfRouteSMSNotificationEnabled
        {
            get { lock (syncObj) { return _outOfRouteSMSNotificationEnabled; } }
            set { lock (syncObj) { _outOfRouteSMSNotificationEnabled = value; } }
        }


        /// <summary>
        /// This is the only string whose non-empty starting value comes from a literal in the typed
        /// constructor, not from a DEFAULT_ constant.
        /// </summary>
        public virtual string OutOfRouteSMSNotificationDestinationTlfNum
        {
            // Returns an empty string rather than null when nothing is stored.
            get { lock (syncObj) { if (_outOfRouteSMSNotificationDestinationTlfNum == null) { _outOfRouteSMSNotificationDestinationTlfNum = String.Empty; } return _outOfRouteSMSNotificationDestinationTlfNum; } }
            // Cut to TlfNumColumnLength. The number format is not checked, so any text within the
            // length is accepted.
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _outOfRouteSMSNotificationDestinationTlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _outOfRouteSMSNotificationDestinationTlfNum = value; } } else { _outOfRouteSMSNotificationDestinationTlfNum = String.Empty; } } }
        }




        /// <summary>
        /// Starts false; the typed constructor sets only the matching interval, to 300.
        /// </summary>
        public virtual bool GeneratePositionChangeWithIgnitionOff
        {
            get { lock (syncObj) { return _generatePositionChangeWithIgnitionOff; } }
            set { lock (syncObj) { _generatePositionChangeWithIgnitionOff = value; } }
        }




        /// <summary>
        /// Any int is accepted, including 0 or negative values. Only the typed constructor sets a
        /// non-zero starting value.
        /// </summary>
        public virtual int GeneratePositionChangeWithIgnitionOffIntervalS
        {
            get { lock (syncObj) { return _generatePositionChangeWithIgnitionOffIntervalS; } }
            set { lock (syncObj) { _generatePositionChangeWithIgnitionOffIntervalS = value; } }
        }




        /// <summary>
        /// Enum mode that starts at its zero value. The three string settings below are stored
        /// separately from it.
        /// </summary>
        public virtual BoschHiLocateDistributionMode BoschHiLocateMode
        {
            get { lock (syncObj) { return _boschHiLocateMode; } }
            set { lock (syncObj) { _boschHiLocateMode = value; } }
        }




        /// <summary>
        /// Null becomes empty, and long values are cut to BoschHiLocateUserNameColumnLength.
        /// </summary>
        public virtual string BoschHiLocateUserName
        {
            get { lock (syncObj) { if (_boschHiLocateUserName == null) { _boschHiLocateUserName = String.Empty; } return _boschHiLocateUserName; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.BoschHiLocateUserNameColumnLength) { _boschHiLocateUserName = value.Substring(0, StringPropertiesLengthLimits.BoschHiLocateUserNameColumnLength); } else { _boschHiLocateUserName = value; } } else { _boschHiLocateUserName = String.Empty; } } }
        }


        /// <summary>
        /// Stored as plain text, cut to BoschHiLocateUserPasswordColumnLength, and returned
        /// unchanged by the getter.
        /// </summary>
        public virtual string BoschHiLocateUserPassword
        {
            get { lock (syncObj) { if (_boschHiLocateUserPassword == null) { _boschHiLocateUserPassword = String.Empty; } return _boschHiLocateUserPassword; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.BoschHiLocateUserPasswordColumnLength) { _boschHiLocateUserPassword = value.Substring(0, StringPropertiesLengthLimits.BoschHiLocateUserPasswordColumnLength); } else { _boschHiLocateUserPassword = value; } } else { _boschHiLocateUserPassword = String.Empty; } } }
        }




        /// <summary>
        /// Null is stored as empty and long values are cut to BoschHiLocateDeviceIDColumnLength.
        /// </summary>
        public virtual string BoschHiLocateDeviceID
        {
            get { lock (syncObj) { if (_boschHiLocateDeviceID == null) { _boschHiLocateDeviceID = String.Empty; } return _boschHiLocateDeviceID; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.BoschHiLocateDeviceIDColumnLength) { _boschHiLocateDeviceID = value.Substring(0, StringPropertiesLengthLimits.BoschHiLocateDeviceIDColumnLength); } else { _boschHiLocateDeviceID = value; } } else { _boschHiLocateDeviceID = String.Empty; } } }
        }




        /// <summary>
        /// Starts at 0 under both constructors. No code here counts sent messages or compares
        /// anything against this value.
        /// </summary>
        public virtual int NotificationSMSMonthlyLimit
        {
            get { lock (syncObj) { return _notificationSMSMonthlyLimit; } }
            set { lock (syncObj) { _notificationSMSMonthlyLimit = value; } }
        }




        /// <summary>
        /// User alarm SMS group: an enable flag, a template and two phone numbers. The typed
        /// constructor fills only the template; the flag stays false and both numbers stay empty.
        /// </summary>
        public virtual bool UserAlarmNotificationSMSEnabled
        {
            get { lock (syncObj) { return _userAlarmNotificationSMSEnabled; } }
            set { lock (syncObj) { _userAlarmNotificationSMSEnabled = value; } }
        }


        /// <summary>
        /// Template getter with a null-to-empty step. The typed constructor stores
        /// DEFAULT_UserAlarmNotificationSMSTemplate here.
        /// </summary>
        public virtual string UserAlarmNotificationSMSTemplate
        {
            get { lock (syncObj) { if (_userAlarmNotificationSMSTemplate == null) { _userAlarmNotificationSMSTemplate = String.Empty; } return _userAlarmNotificationSMSTemplate; } }
            // Every SMS template setter cuts to SmsTemplateColumnLength, so a long custom template
            // loses its tail without any error.
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _userAlarmNotificationSMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _userAlarmNotificationSMSTemplate = value; } } else { _userAlarmNotificationSMSTemplate = String.Empty; } } }
        }


        /// <summary>
        /// Both recipient numbers are cut to TlfNumColumnLength, and null is stored as empty. An
        /// empty number is stored like any other value.
        /// </summary>
        public virtual string UserAlarmNotificationSMSTlfNumber1
        {
            get { lock (syncObj) { if (_userAlarmNotificationSMSTlfNumber1 == null) { _userAlarmNotificationSMSTlfNumber1 = String.Empty; } return _userAlarmNotificationSMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userAlarmNotificationSMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userAlarmNotificationSMSTlfNumber1 = value; } } else { _userAlarmNotificationSMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserAlarmNotificationSMSTlfNumber2
        {
            get { lock (syncObj) { if (_userAlarmNotificationSMSTlfNumber2 == null) { _userAlarmNotificationSMSTlfNumber2 = String.Empty; } return _userAlarmNotificationSMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userAlarmNotificationSMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userAlarmNotificationSMSTlfNumber2 = value; } } else { _userAlarmNotificationSMSTlfNumber2 = String.Empty; } } }
        }




        /// <summary>
        /// User event 2 SMS group. It follows the same flag, template and two-number layout as the
        /// alarm group, and event 2 has no e-mail settings.
        /// </summary>
        public virtual bool UserEvent_2_NotificationSMSEnabled
        {
            get { lock (syncObj) { return _userEvent_2_NotificationSMSEnabled; } }
            set { lock (syncObj) { _userEvent_2_NotificationSMSEnabled = value; } }
        }


        /// <summary>
        /// Starts as DEFAULT_UserEvent_2_NotificationSMSTemplate under the typed constructor and as
        /// an empty string otherwise.
        /// </summary>
        public virtual string UserEvent_2_NotificationSMSTemplate
        {
            get { lock (syncObj) { if (_userEvent_2_NotificationSMSTemplate == null) { _userEvent_2_NotificationSMSTemplate = String.Empty; } return _userEvent_2_NotificationSMSTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _userEvent_2_NotificationSMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _userEvent_2_NotificationSMSTemplate = value; } } else { _userEvent_2_NotificationSMSTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_2_NotificationSMSTlfNumber1
        {
            get { lock (syncObj) { if (_userEvent_2_NotificationSMSTlfNumber1 == null) { _userEvent_2_NotificationSMSTlfNumber1 = String.Empty; } return _userEvent_2_NotificationSMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_2_NotificationSMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_2_NotificationSMSTlfNumber1 = value; } } else { _userEvent_2_NotificationSMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserEvent_2_NotificationSMSTlfNumber2
        {
            get { lock (syncObj) { if (_userEvent_2_NotificationSMSTlfNumber2 == null) { _userEvent_2_NotificationSMSTlfNumber2 = String.Empty; } return _userEvent_2_NotificationSMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_2_NotificationSMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_2_NotificationSMSTlfNumber2 = value; } } else { _userEvent_2_NotificationSMSTlfNumber2 = String.Empty; } } }
        }




        /// <summary>
        /// Event 3 SMS group, laid out the same way. Event 3 also has a separate e-mail group
        /// further down.
        /// </summary>
        public virtual bool UserEvent_3_NotificationSMSEnabled
        {
            get { lock (syncObj) { return _userEvent_3_NotificationSMSEnabled; } }
            set { lock (syncObj) { _userEvent_3_NotificationSMSEnabled = value; } }
        }


        public virtual string UserEvent_3_NotificationSMSTemplate
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationSMSTemplate == null) { _userEvent_3_NotificationSMSTemplate = String.Empty; } return _userEvent_3_NotificationSMSTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _userEvent_3_NotificationSMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _userEvent_3_NotificationSMSTemplate = value; } } else { _userEvent_3_NotificationSMSTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_3_NotificationSMSTlfNumber1
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationSMSTlfNumber1 == null) { _userEvent_3_NotificationSMSTlfNumber1 = String.Empty; } return _userEvent_3_NotificationSMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_3_NotificationSMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_3_NotificationSMSTlfNumber1 = value; } } else { _userEvent_3_NotificationSMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserEvent_3_NotificationSMSTlfNumber2
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationSMSTlfNumber2 == null) { _userEvent_3_NotificationSMSTlfNumber2 = String.Empty; } return _userEvent_3_NotificationSMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_3_NotificationSMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_3_NotificationSMSTlfNumber2 = value; } } else { _userEvent_3_NotificationSMSTlfNumber2 = String.Empty; } } }
        }




        /// <summary>
        /// Event 4 SMS group. Like event 3, it has a matching e-mail group.
        /// </summary>
        public virtual bool UserEvent_4_NotificationSMSEnabled
        {
            get { lock (syncObj) { return _userEvent_4_NotificationSMSEnabled; } }
            set { lock (syncObj) { _userEvent_4_NotificationSMSEnabled = value; } }
        }


        public virtual string UserEvent_4_NotificationSMSTemplate
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationSMSTemplate == null) { _userEvent_4_NotificationSMSTemplate = String.Empty; } return _userEvent_4_NotificationSMSTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _userEvent_4_NotificationSMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _userEvent_4_NotificationSMSTemplate = value; } } else { _userEvent_4_NotificationSMSTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_4_NotificationSMSTlfNumber1
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationSMSTlfNumber1 == null) { _userEvent_4_NotificationSMSTlfNumber1 = String.Empty; } return _userEvent_4_NotificationSMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_4_NotificationSMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_4_NotificationSMSTlfNumber1 = value; } } else { _userEvent_4_NotificationSMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserEvent_4_NotificationSMSTlfNumber2
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationSMSTlfNumber2 == null) { _userEvent_4_NotificationSMSTlfNumber2 = String.Empty; } return _userEvent_4_NotificationSMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_4_NotificationSMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_4_NotificationSMSTlfNumber2 = value; } } else { _userEvent_4_NotificationSMSTlfNumber2 = String.Empty; } } }
        }




        /// <summary>
        /// Event 5 SMS group. It is the last of the numbered event groups and has no e-mail
        /// counterpart.
        /// </summary>
        public virtual bool UserEvent_5_NotificationSMSEnabled
        {
            get { lock (syncObj) { return _userEvent_5_NotificationSMSEnabled; } }
            set { lock (syncObj) { _userEvent_5_NotificationSMSEnabled = value; } }
        }


        public virtual string UserEvent_5_NotificationSMSTemplate
        {
            get { lock (syncObj) { if (_userEvent_5_NotificationSMSTemplate == null) { _userEvent_5_NotificationSMSTemplate = String.Empty; } return _userEvent_5_NotificationSMSTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _userEvent_5_NotificationSMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _userEvent_5_NotificationSMSTemplate = value; } } else { _userEvent_5_NotificationSMSTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_5_NotificationSMSTlfNumber1
        {
            get { lock (syncObj) { if (_userEvent_5_NotificationSMSTlfNumber1 == null) { _userEvent_5_NotificationSMSTlfNumber1 = String.Empty; } return _userEvent_5_NotificationSMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_5_NotificationSMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_5_NotificationSMSTlfNumber1 = value; } } else { _userEvent_5_NotificationSMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserEvent_5_NotificationSMSTlfNumber2
        {
            get { lock (syncObj) { if (_userEvent_5_NotificationSMSTlfNumber2 == null) { _userEvent_5_NotificationSMSTlfNumber2 = String.Empty; } return _userEvent_5_NotificationSMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userEvent_5_NotificationSMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userEvent_5_NotificationSMSTlfNumber2 = value; } } else { _userEvent_5_NotificationSMSTlfNumber2 = String.Empty; } } }
        }




        /// <summary>
        /// User alarm e-mail group: an enable flag, subject and body templates, and two addresses.
        /// The flag starts false.
        /// </summary>
        public virtual bool UserAlarmNotificationEmailEnabled
        {
            get { lock (syncObj) { return _userAlarmNotificationEmailEnabled; } }
            set { lock (syncObj) { _userAlarmNotificationEmailEnabled = value; } }
        }


        /// <summary>
        /// E-mail subjects are cut to EmailSubjectTemplateColumnLength, which is a separate limit
        /// from the SMS template limit.
        /// </summary>
        public virtual string UserAlarmNotificationEmailSubjectTemplate
        {
            get { lock (syncObj) { if (_userAlarmNotificationEmailSubjectTemplate == null) { _userAlarmNotificationEmailSubjectTemplate = String.Empty; } return _userAlarmNotificationEmailSubjectTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength) { _userAlarmNotificationEmailSubjectTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength); } else { _userAlarmNotificationEmailSubjectTemplate = value; } } else { _userAlarmNotificationEmailSubjectTemplate = String.Empty; } } }
        }


        /// <summary>
        /// Body templates use EmailBodyTemplateColumnLength. Null is stored as empty.
        /// </summary>
        public virtual string UserAlarmNotificationEmailBodyTemplate
        {
            get { lock (syncObj) { if (_userAlarmNotificationEmailBodyTemplate == null) { _userAlarmNotificationEmailBodyTemplate = String.Empty; } return _userAlarmNotificationEmailBodyTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailBodyTemplateColumnLength) { _userAlarmNotificationEmailBodyTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailBodyTemplateColumnLength); } else { _userAlarmNotificationEmailBodyTemplate = value; } } else { _userAlarmNotificationEmailBodyTemplate = String.Empty; } } }
        }


        /// <summary>
        /// Addresses are cut to EMailAddressColumnLength. Their format is not checked.
        /// </summary>
        public virtual string UserAlarmNotificationEmail1
        {
            get { lock (syncObj) { if (_userAlarmNotificationEmail1 == null) { _userAlarmNotificationEmail1 = String.Empty; } return _userAlarmNotificationEmail1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userAlarmNotificationEmail1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userAlarmNotificationEmail1 = value; } } else { _userAlarmNotificationEmail1 = String.Empty; } } }
        }


        public virtual string UserAlarmNotificationEmail2
        {
            get { lock (syncObj) { if (_userAlarmNotificationEmail2 == null) { _userAlarmNotificationEmail2 = String.Empty; } return _userAlarmNotificationEmail2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userAlarmNotificationEmail2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userAlarmNotificationEmail2 = value; } } else { _userAlarmNotificationEmail2 = String.Empty; } } }
        }




        /// <summary>
        /// Enables speed e-mails. The threshold, templates and addresses are separate properties,
        /// and only the threshold and templates get starting values.
        /// </summary>
        public virtual bool SpeedLimitNotificationEmailEnabled
        {
            get { lock (syncObj) { return _speedLimitNotificationEmailEnabled; } }
            set { lock (syncObj) { _speedLimitNotificationEmailEnabled = value; } }
        }


        /// <summary>
        /// The typed constructor sets this to DEFAULT_SpeedLimitKmH; the parameterless one leaves
        /// it at 0. Any int is accepted.
        /// </summary>
        public virtual int SpeedLimitKmH
        {
            get { lock (syncObj) { return _speedLimitKmH; } }
            set { lock (syncObj) { _speedLimitKmH = value; } }
        }


        /// <summary>
        /// The subject template uses the same limit as the other e-mail subjects and starts as the
        /// four-placeholder default.
        /// </summary>
        public virtual string SpeedLimitNotificationEmailSubjectTemplate
        {
            get { lock (syncObj) { if (_speedLimitNotificationEmailSubjectTemplate == null) { _speedLimitNotificationEmailSubjectTemplate = String.Empty; } return _speedLimitNotificationEmailSubjectTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength) { _speedLimitNotificationEmailSubjectTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength); } else { _speedLimitNotificationEmailSubjectTemplate = value; } } else { _speedLimitNotificationEmailSubjectTemplate = String.Empty; } } }
        }




        public virtual string SpeedLimitNotificationEmailBodyTemplate
        {
            get { lock (syncObj) { if (_speedLimitNotificationEmailBodyTemplate == null) { _speedLimitNotificationEmailBodyTemplate = String.Empty; } return _speedLimitNotificationEmailBodyTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailBodyTemplateColumnLength) { _speedLimitNotificationEmailBodyTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailBodyTemplateColumnLength); } else { _speedLimitNotificationEmailBodyTemplate = value; } } else { _speedLimitNotificationEmailBodyTemplate = String.Empty; } } }
        }


        /// <summary>
        /// Two recipient addresses that both start empty. Each is cut to EMailAddressColumnLength.
        /// </summary>
        public virtual string SpeedLimitNotificationEmailAddress1
        {
            get { lock (syncObj) { if (_speedLimitNotificationEmailAddress1 == null) { _speedLimitNotificationEmailAddress1 = String.Empty; } return _speedLimitNotificationEmailAddress1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _speedLimitNotificationEmailAddress1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _speedLimitNotificationEmailAddress1 = value; } } else { _speedLimitNotificationEmailAddress1 = String.Empty; } } }
        }


        public virtual string SpeedLimitNotificationEmailAddress2
        {
            get { lock (syncObj) { if (_speedLimitNotificationEmailAddress2 == null) { _speedLimitNotificationEmailAddress2 = String.Empty; } return _speedLimitNotificationEmailAddress2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _speedLimitNotificationEmailAddress2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _speedLimitNotificationEmailAddress2 = value; } } else { _speedLimitNotificationEmailAddress2 = String.Empty; } } }
        }




        /// <summary>
        /// Event 3 e-mail group, with the same layout as the speed group but no threshold.
        /// </summary>
        public virtual bool UserEvent_3_NotificationEmailEnabled
        {
            get { lock (syncObj) { return _userEvent_3_NotificationEmailEnabled; } }
            set { lock (syncObj) { _userEvent_3_NotificationEmailEnabled = value; } }
        }


        public virtual string UserEvent_3_NotificationEmailSubjectTemplate
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationEmailSubjectTemplate == null) { _userEvent_3_NotificationEmailSubjectTemplate = String.Empty; } return _userEvent_3_NotificationEmailSubjectTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength) { _userEvent_3_NotificationEmailSubjectTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength); } else { _userEvent_3_NotificationEmailSubjectTemplate = value; } } else { _userEvent_3_NotificationEmailSubjectTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_3_NotificationEmailBodyTemplate
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationEmailBodyTemplate == null) { _userEvent_3_NotificationEmailBodyTemplate = String.Empty; } return _userEvent_3_NotificationEmailBodyTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailBodyTemplateColumnLength) { _userEvent_3_NotificationEmailBodyTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailBodyTemplateColumnLength); } else { _userEvent_3_NotificationEmailBodyTemplate = value; } } else { _userEvent_3_NotificationEmailBodyTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_3_NotificationEmailAddress1
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationEmailAddress1 == null) { _userEvent_3_NotificationEmailAddress1 = String.Empty; } return _userEvent_3_NotificationEmailAddress1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userEvent_3_NotificationEmailAddress1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userEvent_3_NotificationEmailAddress1 = value; } } else { _userEvent_3_NotificationEmailAddress1 = String.Empty; } } }
        }


        public virtual string UserEvent_3_NotificationEmailAddress2
        {
            get { lock (syncObj) { if (_userEvent_3_NotificationEmailAddress2 == null) { _userEvent_3_NotificationEmailAddress2 = String.Empty; } return _userEvent_3_NotificationEmailAddress2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userEvent_3_NotificationEmailAddress2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userEvent_3_NotificationEmailAddress2 = value; } } else { _userEvent_3_NotificationEmailAddress2 = String.Empty; } } }
        }




        /// <summary>
        /// Event 4 e-mail group, matching event 3's e-mail group member for member.
        /// </summary>
        public virtual bool UserEvent_4_NotificationEmailEnabled
        {
            get { lock (syncObj) { return _userEvent_4_NotificationEmailEnabled; } }
            set { lock (syncObj) { _userEvent_4_NotificationEmailEnabled = value; } }
        }


        public virtual string UserEvent_4_NotificationEmailSubjectTemplate
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationEmailSubjectTemplate == null) { _userEvent_4_NotificationEmailSubjectTemplate = String.Empty; } return _userEvent_4_NotificationEmailSubjectTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength) { _userEvent_4_NotificationEmailSubjectTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength); } else { _userEvent_4_NotificationEmailSubjectTemplate = value; } } else { _userEvent_4_NotificationEmailSubjectTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_4_NotificationEmailBodyTemplate
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationEmailBodyTemplate == null) { _userEvent_4_NotificationEmailBodyTemplate = String.Empty; } return _userEvent_4_NotificationEmailBodyTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailBodyTemplateColumnLength) { _userEvent_4_NotificationEmailBodyTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailBodyTemplateColumnLength); } else { _userEvent_4_NotificationEmailBodyTemplate = value; } } else { _userEvent_4_NotificationEmailBodyTemplate = String.Empty; } } }
        }


        public virtual string UserEvent_4_NotificationEmailAddress1
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationEmailAddress1 == null) { _userEvent_4_NotificationEmailAddress1 = String.Empty; } return _userEvent_4_NotificationEmailAddress1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userEvent_4_NotificationEmailAddress1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userEvent_4_NotificationEmailAddress1 = value; } } else { _userEvent_4_NotificationEmailAddress1 = String.Empty; } } }
        }


        public virtual string UserEvent_4_NotificationEmailAddress2
        {
            get { lock (syncObj) { if (_userEvent_4_NotificationEmailAddress2 == null) { _userEvent_4_NotificationEmailAddress2 = String.Empty; } return _userEvent_4_NotificationEmailAddress2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userEvent_4_NotificationEmailAddress2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userEvent_4_NotificationEmailAddress2 = value; } } else { _userEvent_4_NotificationEmailAddress2 = String.Empty; } } }
        }




        /// <summary>
        /// Starts false under both constructors, while the matching interval gets a default from
        /// the typed constructor.
        /// </summary>
        public virtual bool MergeRelatedRides
        {
            get { lock (syncObj) { return _mergeRelatedRides; } }
            set { lock (syncObj) { _mergeRelatedRides = value; } }
        }


        /// <summary>
        /// Stored without a range check. The typed constructor sets it to
        /// DEFAULT_MergeRelatedRidesIntervalS.
        /// </summary>
        public virtual int MergeRelatedRidesIntervalS
        {
            get { lock (syncObj) { return _mergeRelatedRidesIntervalS; } }
            set { lock (syncObj) { _mergeRelatedRidesIntervalS = value; } }
        }




        /// <summary>
        /// Two independent double limits. No ordering between limit 1 and limit 2 is enforced, and
        /// both start at 0.
        /// </summary>
        public virtual double EconomyFuelConsumptionLimit1_L100km
        {
            get { lock (syncObj) { return _economyFuelConsumptionLimit1_L100km; } }
            set { lock (syncObj) { _economyFuelConsumptionLimit1_L100km = value; } }
        }


        /// <summary>
        /// Like limit 1, the value is stored as given, and NaN or negative values are not rejected
        /// here.
        /// </summary>
        public virtual double EconomyFuelConsumptionLimit2_L100km
        {
            get { lock (syncObj) { return _economyFuelConsumptionLimit2_L100km; } }
            set { lock (syncObj) { _economyFuelConsumptionLimit2_L100km = value; } }
        }




        /// <summary>
        /// Border SMS group: a flag, two numbers and one template. Unlike the other SMS groups, its
        /// template property is declared after the numbers.
        /// </summary>
        public virtual bool ReportOutOfHomeCountryCodeSMS
        {
            get { lock (syncObj) { return _reportOutOfHomeCountryCodeSMS; } }
            set { lock (syncObj) { _reportOutOfHomeCountryCodeSMS = value; } }
        }


        /// <summary>
        /// Numbers are cut to TlfNumColumnLength, and null is stored as empty.
        /// </summary>
        public virtual string UserOutOfHomeCountrySMSTlfNumber1
        {
            get { lock (syncObj) { if (_userOutOfHomeCountrySMSTlfNumber1 == null) { _userOutOfHomeCountrySMSTlfNumber1 = String.Empty; } return _userOutOfHomeCountrySMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userOutOfHomeCountrySMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userOutOfHomeCountrySMSTlfNumber1 = value; } } else { _userOutOfHomeCountrySMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserOutOfHomeCountrySMSTlfNumber2
        {
            get { lock (syncObj) { if (_userOutOfHomeCountrySMSTlfNumber2 == null) { _userOutOfHomeCountrySMSTlfNumber2 = String.Empty; } return _userOutOfHomeCountrySMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userOutOfHomeCountrySMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userOutOfHomeCountrySMSTlfNumber2 = value; } } else { _userOutOfHomeCountrySMSTlfNumber2 = String.Empty; } } }
        }


        /// <summary>
        /// Starts as the five-placeholder default under the typed constructor and is cut to
        /// SmsTemplateColumnLength.
        /// </summary>
        public virtual string OutOfHomeCountrySMSTemplate
        {
            get { lock (syncObj) { if (_outOfHomeCountrySMSTemplate == null) { _outOfHomeCountrySMSTemplate = String.Empty; } return _outOfHomeCountrySMSTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _outOfHomeCountrySMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _outOfHomeCountrySMSTemplate = value; } } else { _outOfHomeCountrySMSTemplate = String.Empty; } } }
        }




        /// <summary>
        /// Border e-mail group: a flag, two addresses, and subject and body templates. All three
        /// border templates share the same default text.
        /// </summary>
        public virtual bool ReportOutOfHomeCountryCodeEmail
        {
            get { lock (syncObj) { return _reportOutOfHomeCountryCodeEmail; } }
            set { lock (syncObj) { _reportOutOfHomeCountryCodeEmail = value; } }
        }


        /// <summary>
        /// Addresses are cut to EMailAddressColumnLength, and both start empty.
        /// </summary>
        public virtual string UserOutOfHomeCountryEmail1
        {
            get { lock (syncObj) { if (_userOutOfHomeCountryEmail1 == null) { _userOutOfHomeCountryEmail1 = String.Empty; } return _userOutOfHomeCountryEmail1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userOutOfHomeCountryEmail1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userOutOfHomeCountryEmail1 = value; } } else { _userOutOfHomeCountryEmail1 = String.Empty; } } }
        }


        public virtual string UserOutOfHomeCountryEmail2
        {
            get { lock (syncObj) { if (_userOutOfHomeCountryEmail2 == null) { _userOutOfHomeCountryEmail2 = String.Empty; } return _userOutOfHomeCountryEmail2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userOutOfHomeCountryEmail2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userOutOfHomeCountryEmail2 = value; } } else { _userOutOfHomeCountryEmail2 = String.Empty; } } }
        }




        /// <summary>
        /// Subject and body templates are cut to their own e-mail limits.
        /// </summary>
        public virtual string OutOfHomeCountryEmailSubjectTemplate
        {
            get { lock (syncObj) { if (_outOfHomeCountryEmailSubjectTemplate == null) { _outOfHomeCountryEmailSubjectTemplate = String.Empty; } return _outOfHomeCountryEmailSubjectTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength) { _outOfHomeCountryEmailSubjectTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength); } else { _outOfHomeCountryEmailSubjectTemplate = value; } } else { _outOfHomeCountryEmailSubjectTemplate = String.Empty; } } }
        }


        public virtual string OutOfHomeCountryEmailBodyTemplate
        {
            get { lock (syncObj) { if (_outOfHomeCountryEmailBodyTemplate == null) { _outOfHomeCountryEmailBodyTemplate = String.Empty; } return _outOfHomeCountryEmailBodyTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailBodyTemplateColumnLength) { _outOfHomeCountryEmailBodyTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailBodyTemplateColumnLength); } else { _outOfHomeCountryEmailBodyTemplate = value; } } else { _outOfHomeCountryEmailBodyTemplate = String.Empty; } } }
        }


        /// <summary>
        /// Missing driver card SMS group, laid out the same as the border SMS group.
        /// </summary>
        public virtual bool ReportNoDriverIdSMS
        {
            get { lock (syncObj) { return _reportNoDriverIdSMS; } }
            set { lock (syncObj) { _reportNoDriverIdSMS = value; } }
        }


        /// <summary>
        /// Two numbers that both start empty and are cut to TlfNumColumnLength.
        /// </summary>
        public virtual string UserNotificationNoDriverIdSMSTlfNumber1
        {
            get { lock (syncObj) { if (_userNotificationNoDriverIdSMSTlfNumber1 == null) { _userNotificationNoDriverIdSMSTlfNumber1 = String.Empty; } return _userNotificationNoDriverIdSMSTlfNumber1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userNotificationNoDriverIdSMSTlfNumber1 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userNotificationNoDriverIdSMSTlfNumber1 = value; } } else { _userNotificationNoDriverIdSMSTlfNumber1 = String.Empty; } } }
        }


        public virtual string UserNotificationNoDriverIdSMSTlfNumber2
        {
            get { lock (syncObj) { if (_userNotificationNoDriverIdSMSTlfNumber2 == null) { _userNotificationNoDriverIdSMSTlfNumber2 = String.Empty; } return _userNotificationNoDriverIdSMSTlfNumber2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength) { _userNotificationNoDriverIdSMSTlfNumber2 = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength); } else { _userNotificationNoDriverIdSMSTlfNumber2 = value; } } else { _userNotificationNoDriverIdSMSTlfNumber2 = String.Empty; } } }
        }


        /// <summary>
        /// Starts as DEFAULT_NotificationNoDriverIdSMSTemplate under the typed constructor.
        /// </summary>
        public virtual string NotificationNoDriverIdSMSTemplate
        {
            get { lock (syncObj) { if (_notificationNoDriverIdSMSTemplate == null) { _notificationNoDriverIdSMSTemplate = String.Empty; } return _notificationNoDriverIdSMSTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.SmsTemplateColumnLength) { _notificationNoDriverIdSMSTemplate = value.Substring(0, StringPropertiesLengthLimits.SmsTemplateColumnLength); } else { _notificationNoDriverIdSMSTemplate = value; } } else { _notificationNoDriverIdSMSTemplate = String.Empty; } } }
        }




        /// <summary>
        /// Missing driver card e-mail group: a flag, two addresses, and subject and body templates.
        /// </summary>
        public virtual bool ReportNoDriverIdEmail
        {
            get { lock (syncObj) { return _reportNoDriverIdEmail; } }
            set { lock (syncObj) { _reportNoDriverIdEmail = value; } }
        }


        /// <summary>
        /// Addresses are cut to EMailAddressColumnLength, and null is stored as empty.
        /// </summary>
        public virtual string UserNotificationNoDriverIdEmail1
        {
            get { lock (syncObj) { if (_userNotificationNoDriverIdEmail1 == null) { _userNotificationNoDriverIdEmail1 = String.Empty; } return _userNotificationNoDriverIdEmail1; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userNotificationNoDriverIdEmail1 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userNotificationNoDriverIdEmail1 = value; } } else { _userNotificationNoDriverIdEmail1 = String.Empty; } } }
        }


        public virtual string UserNotificationNoDriverIdEmail2
        {
            get { lock (syncObj) { if (_userNotificationNoDriverIdEmail2 == null) { _userNotificationNoDriverIdEmail2 = String.Empty; } return _userNotificationNoDriverIdEmail2; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength) { _userNotificationNoDriverIdEmail2 = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength); } else { _userNotificationNoDriverIdEmail2 = value; } } else { _userNotificationNoDriverIdEmail2 = String.Empty; } } }
        }


        /// <summary>
        /// The subject starts as the one-placeholder default, and the body as the three-placeholder
        /// default.
        /// </summary>
        public virtual string NotificationNoDriverIdEmailSubjectTemplate
        {
            get { lock (syncObj) { if (_notificationNoDriverIdEmailSubjectTemplate == null) { _notificationNoDriverIdEmailSubjectTemplate = String.Empty; } return _notificationNoDriverIdEmailSubjectTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength) { _notificationNoDriverIdEmailSubjectTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailSubjectTemplateColumnLength); } else { _notificationNoDriverIdEmailSubjectTemplate = value; } } else { _notificationNoDriverIdEmailSubjectTemplate = String.Empty; } } }
        }




        public virtual string NotificationNoDriverIdEmailBodyTemplate
        {
            get { lock (syncObj) { if (_notificationNoDriverIdEmailBodyTemplate == null) { _notificationNoDriverIdEmailBodyTemplate = String.Empty; } return _notificationNoDriverIdEmailBodyTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > StringPropertiesLengthLimits.EmailBodyTemplateColumnLength) { _notificationNoDriverIdEmailBodyTemplate = value.Substring(0, StringPropertiesLengthLimits.EmailBodyTemplateColumnLength); } else { _notificationNoDriverIdEmailBodyTemplate = value; } } else { _notificationNoDriverIdEmailBodyTemplate = String.Empty; } } }
        }




        /// <summary>
        /// Nullable chat id; null is the starting value under both constructors and is kept as
        /// null.
        /// </summary>
        public virtual long? RideBegin_NotificationTelegramChatId
        {
            get { lock (syncObj) { return _rideBegin_NotificationTelegramChatId; } }
            set { lock (syncObj) { _rideBegin_NotificationTelegramChatId = value; } }
        }



        /// <summary>
        /// Unlike the other string properties, the cap here is a literal 100 rather than a
        /// StringPropertiesLengthLimits entry.
        /// </summary>
        public virtual string RideBegin_NotificationTelegramUserName
        {
            get { lock (syncObj) { if (_rideBegin_NotificationTelegramUserName == null) { _rideBegin_NotificationTelegramUserName = String.Empty; } return _rideBegin_NotificationTelegramUserName; } }
            // A 120-character name keeps its first 100 characters. Null becomes empty.
            set { lock (syncObj) { if (value != null) { if (value.Length > 100) { _rideBegin_NotificationTelegramUserName = value.Substring(0, 100); } else { _rideBegin_NotificationTelegramUserName = value; } } else { _rideBegin_NotificationTelegramUserName = String.Empty; } } }
        }


        /// <summary>
        /// Template for the ride start message. It starts as
        /// DEFAULT_RideBegin_NotificationTelegramMsgTemplate under the typed constructor.
        /// </summary>
        public virtual string RideBegin_NotificationTelegramMsgTemplate
        {
            get { lock (syncObj) { if (_rideBegin_NotificationTelegramMsgTemplate == null) { _rideBegin_NotificationTelegramMsgTemplate = String.Empty; } return _rideBegin_NotificationTelegramMsgTemplate; } }
            // The cap is a literal 1000, so a 1200-character template keeps its first 1000
            // characters.
            set { lock (syncObj) { if (value != null) { if (value.Length > 1000) { _rideBegin_NotificationTelegramMsgTemplate = value.Substring(0, 1000); } else { _rideBegin_NotificationTelegramMsgTemplate = value; } } else { _rideBegin_NotificationTelegramMsgTemplate = String.Empty; } } }
        }




        /// <summary>
        /// The ride end chat id is stored separately from the ride start id, so the two messages
        /// can go to different chats or to none.
        /// </summary>
        public virtual long? RideEnd_NotificationTelegramChatId
        {
            get { lock (syncObj) { return _rideEnd_NotificationTelegramChatId; } }
            set { lock (syncObj) { _rideEnd_NotificationTelegramChatId = value; } }
        }


        /// <summary>
        /// The same literal 100-character cap and null-to-empty rule as the ride start user name.
        /// </summary>
        public virtual string RideEnd_NotificationTelegramUserName
        {
            get { lock (syncObj) { if (_rideEnd_NotificationTelegramUserName == null) { _rideEnd_NotificationTelegramUserName = String.Empty; } return _rideEnd_NotificationTelegramUserName; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > 100) { _rideEnd_NotificationTelegramUserName = value.Substring(0, 100); } else { _rideEnd_NotificationTelegramUserName = value; } } else { _rideEnd_NotificationTelegramUserName = String.Empty; } } }
        }


        /// <summary>
        /// The same literal 1000-character cap as the ride start template, with the end-of-ride
        /// default.
        /// </summary>
        public virtual string RideEnd_NotificationTelegramMsgTemplate
        {
            get { lock (syncObj) { if (_rideEnd_NotificationTelegramMsgTemplate == null) { _rideEnd_NotificationTelegramMsgTemplate = String.Empty; } return _rideEnd_NotificationTelegramMsgTemplate; } }
            set { lock (syncObj) { if (value != null) { if (value.Length > 1000) { _rideEnd_NotificationTelegramMsgTemplate = value.Substring(0, 1000); } else { _rideEnd_NotificationTelegramMsgTemplate = value; } } else { _rideEnd_NotificationTelegramMsgTemplate = String.Empty; } } }
        }




        /// <summary>
        /// Starts false. The exclusion flag below is stored independently and is not cleared when
        /// this flag is off.
        /// </summary>
        public virtual bool MeasureDrivingTime
        {
            get { lock (syncObj) { return _measureDrivingTime; } }
            set { lock (syncObj) { _measureDrivingTime = value; } }
        }




        /// <summary>
        /// Stored as given, whatever the value of MeasureDrivingTime.
        /// </summary>
        public virtual bool MeasureDrivingTime_ExcludeEngineCounterTime
        {
            get { lock (syncObj) { return _measureDrivingTime_ExcludeEngineCounterTime; } }
            set { lock (syncObj) { _measureDrivingTime_ExcludeEngineCounterTime = value; } }
        }


        /// <summary>
        /// Starts false under both constructors. It is independent of the e-mail reporting flag
        /// below.
        /// </summary>
        public virtual bool FilterRidesBookDataByWeekendsAndHolidays
        {
            get { lock (syncObj) { return _filterRidesBookDataByWeekendsAndHolidays; } }
            set { lock (syncObj) { _filterRidesBookDataByWeekendsAndHolidays = value; } }
        }




        /// <summary>
        /// The last setting in this class: a locked flag with a false default. Neither constructor
        /// sets it.
        /// </summary>
        public virtual bool ReportRidesOnWeekendsOrHolidayCzByEmail
        {
            get { lock (syncObj) { return _reportRidesOnWeekendsOrHolidayCzByEmail; } }
            set { lock (syncObj) { _reportRidesOnWeekendsOrHolidayCzByEmail = value; } }
        }
        #endregion Public properties




        #region Private fields, internal fields


        /// <summary>
        /// SQL DB foreign key
        /// </summary>
        private long _externalDBKey;

        /// <summary>
        /// Ext_devid
        /// </summary>
        private string _visualId;

        /// <summary>
        /// DevType
        /// </summary>
        private WatchedDeviceType _deviceType;

        /// <summary>
        /// Text
        /// Naming Subject
        /// </summary>
        private string _description;

        /// <summary>
        /// By default this value is false;
        /// The value must be set to true after the user changes the Description ob the device sinmy_ce User Interface
        /// </summary>
        private bool _descriptionChangedByUser;

        /// <summary>
        /// RegNum
        /// </summary>
        private string _regNo;

        /// <summary>
        /// By default this value is false;
        /// The value must be set to true after the user changes the RegNo ob the device sinmy_ce User Interface
        /// </summary>
        private bool _regNoChangedByUser;

        /// <summary>
        /// dev_confParam.redistribute
        /// </summary>
        private bool _redistribute;

        /// <summary>
        /// dev_confParam.st_redist
        /// </summary>
        private bool _storeRecorderReadedData;

        /// <summary>
        /// dev_confParam.st_redist_dir
        /// </summary>
        private string _recorderReadedDataDir;

        /// <summary>
        /// dev_confParam.is_in2_e_counter
        /// </summary>
        private bool _in2IsEngineCounter;

        /// <summary>
        /// dev_confParam.is_in3_e_counter
        /// </summary>
        private bool _in3IsEngineCounter;

        /// <summary>
        /// dev_confParam.is_in4_e_counter
        /// </summary>
        private bool _in4IsEngineCounter;

        /// <summary>
        /// dev_confParam.is_in5_e_counter
        /// </summary>
        private bool _in5IsEngineCounter;

        /// <summary>
        /// dev_confParam.disting_b_or_p_trip
        /// </summary>
        private bool _distinguishPrivateBusinessRide;

        /// <summary>
        /// dev_confParam.b_or_p_trip_input
        /// </summary>
        private byte _privateBusinessRideInput;

        /// <summary>
        /// dev_confParam.b_or_p_trip_mode
        /// </summary>
        private bool _inputActiveIsPrivateRide;

        /// <summary>
        /// dev_confParam.fuel_cm3_tick
        /// </summary>
        private float _fuelVolumePerOneTickCm3;

        /// <summary>
        /// dev_confParam.distribute2uiservices
        /// </summary>
        private bool _distributeToIntegrationServices;

        /// <summary>
        /// sys_devicePermissionsValid
        /// </summary>
        private bool _devicePermissionsValid;

        /// <summary>
        /// sys_devPerm
        /// </summary>
        private ICollection<DevicePermision> _devicePermissions;

        /// <summary>
        /// dev_conf_sys.b_stat
        /// </summary>
        private DeviceUseState useState;

        /// <summary>
        /// by default false
        /// dev_conf_sys.ridesbook_processing_active
        /// </summary>
        private bool _ridesBookProcessingActive;

        /// <summary>
        /// tohle datum urcuje jak dlouho se neza aktivaci ridesBook computation, protoze ty se nemuzou provadet zpetne. Vsem existujicim a novym zarizenim se v DB nastavi standradni old pro existujici zarizeni a now pro nove
        /// dev_conf_sys.ridesbook_active_from
        /// </summary>
        private DateTime _ridesBookProcessingActiveFrom;

        /// <summary>
        /// dev_confParam.home_country_code
        /// </summary>
        private string _homeCountryCode;

        /// <summary>
        /// dev_confParam.language
        /// </summary>
        private SupportedLanguages _language;

        /// <summary>
        /// dev_confParam.homeBaseStation1_valid
        /// </summary>
        private bool _baseStation1_Valid;

        /// <summary>
        /// dev_confParam.homeBaseStation1_locationLatitudeMs
        /// </summary>
        private int _baseStation1_LatitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation1_locationLongitudeMs
        /// </summary>
        private int _baseStation1_LongitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation1_distanceKm
        /// </summary>
        private int _baseStation1_distanceM;

        /// <summary>
        /// dev_confParam.homeBaseStation2_valid
        /// </summary>
        private bool _baseStation2_Valid;

        /// <summary>
        /// dev_confParam.homeBaseStation2_locationLatitudeMs
        /// </summary>
        private int _baseStation2_LatitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation2_locationLongitudeMs
        /// </summary>
        private int _baseStation2_LongitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation2_distanceKm
        /// </summary>
        private int _baseStation2_distanceM;

        /// <summary>
        /// dev_confParam.homeBaseStation3_valid
        /// </summary>
        private bool _baseStation3_Valid;

        /// <summary>
        /// dev_confParam.homeBaseStation3_locationLatitudeMs
        /// </summary>
        private int _baseStation3_LatitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation3_locationLongitudeMs
        /// </summary>
        private int _baseStation3_LongitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation3_distanceKm
        /// </summary>
        private int _baseStation3_distanceM;

        /// <summary>
        /// dev_confParam.homeBaseStation4_valid
        /// </summary>
        private bool _baseStation4_Valid;

        /// <summary>
        /// dev_confParam.homeBaseStation4_locationLatitudeMs
        /// </summary>
        private int _baseStation4_LatitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation4_locationLongitudeMs
        /// </summary>
        private int _baseStation4_LongitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation4_distanceKm
        /// </summary>
        private int _baseStation4_distanceM;

        /// <summary>
        /// dev_confParam.homeBaseStation5_valid
        /// </summary>
        private bool _baseStation5_Valid;

        /// <summary>
        /// dev_confParam.homeBaseStation5_locationLatitudeMs
        /// </summary>
        private int _baseStation5_LatitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation5_locationLongitudeMs
        /// </summary>
        private int _baseStation5_LongitudeMs;

        /// <summary>
        /// dev_confParam.homeBaseStation5_distanceKm
        /// </summary>
        private int _baseStation5_distanceM;

        /// <summary>
        /// dev_confParam.showPrivateRidesWebInterface
        /// </summary>
        private bool _showPrivateRidesOnWeb;

        /// <summary>
        /// dev_confParam.timeZoneTxt
        /// </summary>
        private string _timeZoneId;

        /// <summary>
        /// dev_confParam.sendtohugo
        /// </summary>
        private bool _distributeToHuGo;

        /// <summary>
        /// dev_confParam.huGoId
        /// </summary>
        private string _huGoId;

        /// <summary>
        /// dev_confParam.huGoSecurityKey
        /// </summary>
        private string _huGoSecurityKey;

        /// <summary>
        /// dev_confParam.showin1
        /// </summary>
        private bool _showInput1onWeb;

        /// <summary>
        /// dev_confParam.showin2
        /// </summary>
        private bool _showInput2onWeb;

        /// <summary>
        /// dev_confParam.showin3
        /// </summary>
        private bool _showInput3onWeb;

        /// <summary>
        /// dev_confParam.showin4
        /// </summary>
        private bool _showInput4onWeb;

        /// <summary>
        /// dev_confParam.showin5
        /// </summary>
        private bool _showInput5onWeb;

        /// <summary>
        /// dev_confParam.showin6
        /// </summary>
        private bool _showInput6onWeb;

        /// <summary>
        /// dev_confParam.showin7
        /// </summary>
        private bool _showInput7onWeb;

        /// <summary>
        /// dev_confParam.showin8
        /// </summary>
        private bool _showInput8onWeb;

        /// <summary>
        /// dev_confParam.showin9
        /// </summary>
        private bool _showInput9onWeb;

        /// <summary>
        /// dev_confParam.showin10
        /// </summary>
        private bool _showInput10onWeb;

        /// <summary>
        /// dev_confParam.showout1
        /// </summary>
        private bool _showOutput1onWeb;

        /// <summary>
        /// dev_confParam.showout2
        /// </summary>
        private bool _showOutput2onWeb;

        /// <summary>
        /// dev_confParam.showout3
        /// </summary>
        private bool _showOutput3onWeb;

        /// <summary>
        /// dev_confParam.showout4
        /// </summary>
        private bool _showOutput4onWeb;

        /// <summary>
        /// dev_confParam.showout5
        /// </summary>
        private bool _showOutput5onWeb;

        /// <summary>
        /// dev_confParam.showout6
        /// </summary>
        private bool _showOutput6onWeb;

        /// <summary>
        /// dev_confParam.showout7
        /// </summary>
        private bool _showOutput7onWeb;

        /// <summary>
        /// dev_confParam.showout8
        /// </summary>
        private bool _showOutput8onWeb;

        /// <summary>
        /// dev_confParam.showout9
        /// </summary>
        private bool _showOutput9onWeb;

        /// <summary>
        /// dev_confParam.showout10
        /// </summary>
        private bool _showOutput10onWeb;

        /// <summary>
        /// dev_confParam.guarded_route, dev_confParam.guarded_route_starttime, dev_confParam.guarded_route_endtime, dev_confParam.guarded_route_name
        /// </summary>
        private GuardedRouteConfig _guardedRoute;

        /// <summary>
        /// dev_guarded_route_custom_place.user_id
        /// </summary>
        private Guid _customPlaceNamingUserID;

        /// <summary>
        /// dev_confParam.manual_mileage
        /// </summary>
        private bool _applyManualMileageReadingForNewRides;

        /// <summary>
        /// dev_confParam.mileage_deletable
        /// </summary>
        private bool _deleteMileagesByUserEnabled;

        /// <summary>
        /// dev_confParam.notifSMSonOutOfRouteAlarm
        /// </summary>
        private bool _outOfRouteSMSNotificationEnabled;

        /// <summary>
        /// dev_confParam.notifSMStoTlfNum
        /// </summary>
        private string _outOfRouteSMSNotificationDestinationTlfNum;

        /// <summary>
        /// dev_confParam.manual_gen_status
        /// </summary>
        private bool _generatePositionChangeWithIgnitionOff;

        /// <summary>
        /// dev_confParam.manual_gen_status_interval
        /// </summary>
        private int _generatePositionChangeWithIgnitionOffIntervalS;

        /// <summary>
        /// dev_confParam.diss4hilocate
        /// </summary>
        private BoschHiLocateDistributionMode _boschHiLocateMode;

        /// <summary>
        /// dev_confParam.diss4hilocate_user
        /// </summary>
        private string _boschHiLocateUserName;

        /// <summary>
        /// dev_confParam.diss4hilocate_pass
        /// </summary>
        private string _boschHiLocateUserPassword;

        /// <summary>
        /// dev_confParam.diss4hilocate_ddid
        /// </summary>
        private string _boschHiLocateDeviceID;

        /// <summary>
        /// dev_confParam.notif_sms_monthlyLimit
        /// </summary>
        private int _notificationSMSMonthlyLimit;

        /// <summary>
        /// dev_confParam.notifSMSonUserAlarm
        /// </summary>
        private bool _userAlarmNotificationSMSEnabled;

        /// <summary>
        /// dev_confParam.notifSMSonUserAlarmTemplate
        /// </summary>
        private string _userAlarmNotificationSMSTemplate;

        /// <summary>
        /// dev_confParam.notifSMSUserAlarmTlfNum1
        /// </summary>
        private string _userAlarmNotificationSMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSUserAlarmTlfNum2
        /// </summary>
        private string _userAlarmNotificationSMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifSMSonEvent2
        /// </summary>
        private bool _userEvent_2_NotificationSMSEnabled;

        /// <summary>
        /// dev_confParam.notifSMSonEvent2Template
        /// </summary>
        private string _userEvent_2_NotificationSMSTemplate;

        /// <summary>
        /// dev_confParam.notifSMSEv2TlfNum1
        /// </summary>
        private string _userEvent_2_NotificationSMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSEv2TlfNum2
        /// </summary>
        private string _userEvent_2_NotificationSMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifSMSev3
        /// </summary>
        private bool _userEvent_3_NotificationSMSEnabled;

        /// <summary>
        /// dev_confParam.notifSMSev3Template
        /// </summary>
        private string _userEvent_3_NotificationSMSTemplate;

        /// <summary>
        /// dev_confParam.notifSMSEv3TlfNum1
        /// </summary>
        private string _userEvent_3_NotificationSMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSEv3TlfNum2
        /// </summary>
        private string _userEvent_3_NotificationSMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifSMSev4
        /// </summary>
        private bool _userEvent_4_NotificationSMSEnabled;

        /// <summary>
        /// dev_confParam.notifSMSev4Template
        /// </summary>
        private string _userEvent_4_NotificationSMSTemplate;

        /// <summary>
        /// dev_confParam.notifSMSEv4TlfNum1
        /// </summary>
        private string _userEvent_4_NotificationSMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSEv4TlfNum2
        /// </summary>
        private string _userEvent_4_NotificationSMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifSMSev5
        /// </summary>
        private bool _userEvent_5_NotificationSMSEnabled;

        /// <summary>
        /// dev_confParam.notifSMSev5Template
        /// </summary>
        private string _userEvent_5_NotificationSMSTemplate;

        /// <summary>
        /// dev_confParam.notifSMSEv5TlfNum1
        /// </summary>
        private string _userEvent_5_NotificationSMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSEv5TlfNum2
        /// </summary>
        private string _userEvent_5_NotificationSMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifEmailonUserAlarm
        /// </summary>
        private bool _userAlarmNotificationEmailEnabled;

        /// <summary>
        /// dev_confParam.notifEmailonUserAlarmSubjectTemplate
        /// </summary>
        private string _userAlarmNotificationEmailSubjectTemplate;

        /// <summary>
        /// dev_confParam.notifEmailonUserAlarmBodyTemplate
        /// </summary>
        private string _userAlarmNotificationEmailBodyTemplate;

        /// <summary>
        /// dev_confParam.notifEmailUserAlarmAddress1
        /// </summary>
        private string _userAlarmNotificationEmail1;

        /// <summary>
        /// dev_confParam.notifEmailUserAlarmAddress2
        /// </summary>
        private string _userAlarmNotificationEmail2;

        /// <summary>
        /// dev_confParam.notifEmailOnSpeeding
        /// </summary>
        private bool _speedLimitNotificationEmailEnabled;

        /// <summary>
        /// dev_confParam.speed_limit_kmh
        /// </summary>
        private int _speedLimitKmH;

        /// <summary>
        /// dev_confParam.notifEmailOnSpeedingSubjectTemplate
        /// </summary>
        private string _speedLimitNotificationEmailSubjectTemplate;

        /// <summary>
        /// dev_confParam.notifEmailOnSpeedingBodyTemplate
        /// </summary>
        private string _speedLimitNotificationEmailBodyTemplate;

        /// <summary>
        /// dev_confParam.notifEmailSpeedingAddress1
        /// </summary>
        private string _speedLimitNotificationEmailAddress1;

        /// <summary>
        /// dev_confParam.notifEmailSpeedingAddress2
        /// </summary>
        private string _speedLimitNotificationEmailAddress2;

        /// <summary>
        /// dev_confParam.notifEmailEv3
        /// </summary>
        private bool _userEvent_3_NotificationEmailEnabled;

        /// <summary>
        /// dev_confParam.notifEmailEv3SubjectTemplate
        /// </summary>
        private string _userEvent_3_NotificationEmailSubjectTemplate;

        /// <summary>
        /// dev_confParam.notifEmailEv3BodyTemplate
        /// </summary>
        private string _userEvent_3_NotificationEmailBodyTemplate;

        /// <summary>
        /// dev_confParam.notifEmailEv3Address1
        /// </summary>
        private string _userEvent_3_NotificationEmailAddress1;

        /// <summary>
        /// dev_confParam.notifEmailEv3Address2
        /// </summary>
        private string _userEvent_3_NotificationEmailAddress2;

        /// <summary>
        /// dev_confParam.notifEmailEv4
        /// </summary>
        private bool _userEvent_4_NotificationEmailEnabled;

        /// <summary>
        /// dev_confParam.notifEmailEv4SubjectTemplate
        /// </summary>
        private string _userEvent_4_NotificationEmailSubjectTemplate;

        /// <summary>
        /// dev_confParam.notifEmailEv4BodyTemplate
        /// </summary>
        private string _userEvent_4_NotificationEmailBodyTemplate;

        /// <summary>
        /// dev_confParam.notifEmailEv4Address1
        /// </summary>
        private string _userEvent_4_NotificationEmailAddress1;

        /// <summary>
        /// dev_confParam.notifEmailEv4Address2
        /// </summary>
        private string _userEvent_4_NotificationEmailAddress2;

        /// <summary>
        /// dev_confParam.todayValues_yesterdayValues_merge
        /// </summary>
        private bool _mergeRelatedRides;

        /// <summary>
        /// dev_confParam.todayValues_yesterdayValues_merge_interval
        /// </summary>
        private int _mergeRelatedRidesIntervalS;

        /// <summary>
        /// dev_confParam.plannedEconomyFuelConsumption1_L100km
        /// </summary>
        private double _economyFuelConsumptionLimit1_L100km;

        /// <summary>
        /// dev_confParam.plannedEconomyFuelConsumption2_L100km
        /// </summary>
        private double _economyFuelConsumptionLimit2_L100km;

        /// <summary>
        /// dev_confParam.notifSMSonOutOfHomeCountry
        /// </summary>
        private bool _reportOutOfHomeCountryCodeSMS;

        /// <summary>
        /// dev_confParam.notifSMSOutOfHomeCountryTlfNum1
        /// </summary>
        private string _userOutOfHomeCountrySMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSOutOfHomeCountryTlfNum2
        /// </summary>
        private string _userOutOfHomeCountrySMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifSMSOutOfHomeCountryTemplate
        /// </summary>
        private string _outOfHomeCountrySMSTemplate;

        /// <summary>
        /// dev_confParam.notifEmailonOutOfHomeCountry
        /// </summary>
        private bool _reportOutOfHomeCountryCodeEmail;

        /// <summary>
        /// dev_confParam.notifEmailOutOfHomeCountryAddress1
        /// </summary>
        private string _userOutOfHomeCountryEmail1;

        /// <summary>
        /// dev_confParam.notifEmailOutOfHomeCountryAddress2
        /// </summary>
        private string _userOutOfHomeCountryEmail2;

        /// <summary>
        /// dev_confParam.notifEmailOutOfHomeCountrySubjectTemplate
        /// </summary>
        private string _outOfHomeCountryEmailSubjectTemplate;

        /// <summary>
        /// dev_confParam.notifEmailOutOfHomeCountryBodyTemplate
        /// </summary>
        private string _outOfHomeCountryEmailBodyTemplate;

        /// <summary>
        /// dev_confParam.notifSMSonNoDriverId
        /// </summary>
        private bool _reportNoDriverIdSMS;

        /// <summary>
        /// dev_confParam.notifSMSNoDriverIdTlfNum1
        /// </summary>
        private string _userNotificationNoDriverIdSMSTlfNumber1;

        /// <summary>
        /// dev_confParam.notifSMSNoDriverIdTlfNum2
        /// </summary>
        private string _userNotificationNoDriverIdSMSTlfNumber2;

        /// <summary>
        /// dev_confParam.notifSMSNoDriverIdTemplate
        /// </summary>
        private string _notificationNoDriverIdSMSTemplate;

        /// <summary>
        /// dev_confParam.notifEmailonNoDriverId
        /// </summary>
        private bool _reportNoDriverIdEmail;

        /// <summary>
        /// dev_confParam.notifEmailNoDriverIdAddress1
        /// </summary>
        private string _userNotificationNoDriverIdEmail1;

        /// <summary>
        /// dev_confParam.notifEmailNoDriverIdAddress2
        /// </summary>
        private string _userNotificationNoDriverIdEmail2;

        /// <summary>
        /// dev_confParam.notifEmailNoDriverIdSubjectTemplate
        /// </summary>
        private string _notificationNoDriverIdEmailSubjectTemplate;

        /// <summary>
        /// dev_confParam.notifEmailNoDriverIdBodyTemplate
        /// </summary>
        private string _notificationNoDriverIdEmailBodyTemplate;

        /// <summary>
        /// dev_confParam.notif_hangouts_rideBegin_chatId
        /// </summary>
        private long? _rideBegin_NotificationTelegramChatId;

        /// <summary>
        /// dev_confParam.notif_hangouts_rideBegin_userName
        /// </summary>
        private string _rideBegin_NotificationTelegramUserName;

        /// <summary>
        /// dev_confParam.notif_hangouts_rideBegin_msgTemplate
        /// </summary>
        private string _rideBegin_NotificationTelegramMsgTemplate;

        /// <summary>
        /// dev_confParam.notif_hangouts_rideEnd_chatId
        /// </summary>
        private long? _rideEnd_NotificationTelegramChatId;

        /// <summary>
        /// dev_confParam.notif_hangouts_rideEnd_userName
        /// </summary>
        private string _rideEnd_NotificationTelegramUserName;

        /// <summary>
        /// dev_confParam.notif_hangouts_rideEnd_msgTemplate
        /// </summary>
        private string _rideEnd_NotificationTelegramMsgTemplate;

        /// <summary>
        /// dev_confParam.measure_driving_time
        /// </summary>
        private bool _measureDrivingTime;

        /// <summary>
        /// dev_confParam.measure_driving_time_exclude_ecs
        /// </summary>
        private bool _measureDrivingTime_ExcludeEngineCounterTime;

        /// <summary>
        /// dev_confPAram.measure_driving_time_filter_weekend_holidays
        /// </summary>
        private bool _filterRidesBookDataByWeekendsAndHolidays;

        /// <summary>
        /// dev_confPAram.measure_driving_time_report_weekend_holidays_driving
        /// </summary>
        private bool _reportRidesOnWeekendsOrHolidayCzByEmail;
        #endregion Private fields, internal fields
    }
}
