/*
 * Holds one appointment-report record for a device and user: a description, a message culture
 * name, a monitoring start time, three nullable values (ReportTimeUTC, ReportAfterKm,
 * ReportAfterEngineCounterHours) each paired with a bool "already reported" flag, and e-mail and
 * SMS delivery settings. Every property getter and setter takes a Monitor lock on the shared
 * syncObj, so each single read or write is serialized across threads, but a sequence of property
 * calls is not atomic. String setters normalize their input: null becomes empty, overlong text is
 * cut to a length limit, and a culture name that CultureInfo rejects is replaced by cs-CZ. The
 * constructor assigns defaults through these setters. CreateDataCopy_NotAlreadyReported builds a
 * new instance from the current values with all three reported flags cleared.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Represents all reports set to user by submiting appointment.
    /// </summary>
    public class ReportedAppointment: VersionedBusinessObjectBase
    {
        #region "Constants"

        /// <summary>
        /// Upper bound in characters enforced by the AppointmentDescription setter, which keeps
        /// only the first 50 characters of longer input.
        /// </summary>
        public const int LengthLimit_AppointmentDescription = 50;
        /// <summary>
        /// Fallback used by the constructor and by the ReportMessageCultureName setter whenever the
        /// given name cannot be turned into a CultureInfo.
        /// </summary>
        public const string DEFAULT_APPOINTMENT_MESSAGE_CULTURE_NAME = "cs-CZ";

        #endregion

        #region "Attributes"

        /// <summary>
        /// The backing fields below are only touched inside their properties while the syncObj lock
        /// is held; the constructor and the copy method also go through the properties rather than
        /// the fields.
        /// </summary>
        private Guid _deviceID;
        private Guid _userID;

        /// <summary>
        /// Stays null until the setter first runs; the getter hides that by returning string.Empty.
        /// </summary>
        private string _appointmentDescription; //max lenth LengthLimit_AppointmentDescription characters

        /// <summary>
        /// Never null after construction, because the constructor assigns the default and the
        /// setter always stores either the accepted name or the default.
        /// </summary>
        private string _reportMessageCultureName;

        /// <summary>
        /// Set to local time from DateTime.Now by the constructor; the copy method carries the
        /// source value over instead.
        /// </summary>
        private DateTime _monitoringStartTime;

        /// <summary>
        /// These nullable values and their bool flags are stored without any checks;
        /// CreateDataCopy_NotAlreadyReported copies each value across while setting its matching
        /// flag to false.
        /// </summary>
        private DateTime? _reportTimeUTC;
        private bool _timeAlreadyReported;
        private int? _reportAfterKm;
        private bool _kmAlreadyReported;
        /// <summary>
        /// Defaults to 2 in the constructor; no range check is applied, so any byte value is
        /// accepted.
        /// </summary>
        private byte _engineCounterInput;
        private int? _reportAfterEngineCounterHours;
        private bool _engineCounterAlreadyReported;

        /// <summary>
        /// The bool switches are stored as given, while the address and number setters turn null
        /// into empty and truncate to the StringPropertiesLengthLimits column lengths.
        /// </summary>
        private bool _reportByEmail;
        private string _reportEmail;
        private bool _reportBySMS;
        private string _reportSMSTlfNum;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Defaults are assigned through the properties rather than the fields, so each one takes
        /// the lock, and the culture setter also validates the default name.
        /// </summary>
        public ReportedAppointment()
        {
            ReportMessageCultureName = DEFAULT_APPOINTMENT_MESSAGE_CULTURE_NAME;
            EngineCounterInput = 2;
            // DateTime.Now yields a value of Kind Local; when this constructor runs inside the
            // copy method, the object initializer then overwrites this with the source's start
            // time.
            MonitoringStartTime = System.DateTime.Now;
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Returns a new instance whose data properties equal this one's, except that
        /// TimeAlreadyReported, KmAlreadyReported and EngineCounterAlreadyReported are all false.
        /// For example, a source with ReportAfterKm 15000 and KmAlreadyReported true yields a copy
        /// with ReportAfterKm 15000 and KmAlreadyReported false. Members inherited from
        /// VersionedBusinessObjectBase are not assigned here. The method is virtual, so a derived
        /// class can override it to copy its own extra state.
        /// </summary>
        public virtual ReportedAppointment CreateDataCopy_NotAlreadyReported()
        {
            // Each this.X read takes and releases the lock on its own, so if another thread writes
            // in between, the copy may mix older and newer values. The initializer runs after the
            // constructor and replaces its defaults. Every value passes through a setter again,
            // and strings that are already normalized come through unchanged.
            return new ReportedAppointment()
            {
                DeviceID = this.DeviceID,
                UserID = this.UserID,
                AppointmentDescription = this.AppointmentDescription,
                ReportMessageCultureName = this.ReportMessageCultureName,
                MonitoringStartTime = this.MonitoringStartTime,
                ReportTimeUTC = this.ReportTimeUTC,
                TimeAlreadyReported = false,
                ReportAfterKm = this.ReportAfterKm,
                KmAlreadyReported = false,
                EngineCounterInput = this.EngineCounterInput,
                ReportAfterEngineCounterHours = this.ReportAfterEngineCounterHours,
                EngineCounterAlreadyReported = false,
                ReportByEmail = this.ReportByEmail,
                ReportEmail = this.ReportEmail,
                ReportBySMS = this.ReportBySMS,
                ReportSMSTlfNum = this.ReportSMSTlfNum,
            };
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Gets and sets "DeviceID" in thread safety manner.
        /// </summary>
        public virtual Guid DeviceID
        {
            // Monitor.Enter with a ref flag sets _lockTaken to true only once the lock is actually
            // held. The finally therefore calls Exit only for a monitor this thread entered, even
            // when Enter itself throws.
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    // The field is read while the lock is held; the finally then releases the lock
                    // before the caller receives the value.
                    return _deviceID;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Setters lock on the same syncObj as getters, so a read never overlaps a write. Guid
            // is a 16-byte struct, and without the lock a concurrent reader could see a partly
            // written value.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._deviceID = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "UserID" in thread safety manner.
        /// </summary>
        public virtual Guid UserID
        {
            // Follows the same pattern as DeviceID. Every property here locks on the one syncObj,
            // so access to any property waits for any other access already in progress on it.
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _userID;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._userID = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets 'AppointmentDescription' in thread safety manner.
        /// </summary>
        public virtual string AppointmentDescription
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    // A field that was never assigned is null; the getter maps it to string.Empty
                    // so callers always get a non-null result.
                    return (_appointmentDescription != null) ? _appointmentDescription : string.Empty;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    // Null is stored as string.Empty, longer input is cut, and anything else is
                    // stored as given.
                    if (value != null)
                    {
                        // Length counts UTF-16 chars. A 72-character description is stored as its
                        // first 50 characters, while one of exactly 50 is kept whole because the
                        // test is strictly greater than.
                        if (value.Length > LengthLimit_AppointmentDescription)
                        {
                            this._appointmentDescription = value.Substring(0, LengthLimit_AppointmentDescription);
                        }
                        else
                        {
                            this._appointmentDescription = value;
                        }
                    }
                    else
                    {
                        this._appointmentDescription = string.Empty;
                    }
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets 'ReportMessageCultureName' in thread safety manner.
        /// </summary>
        public virtual string ReportMessageCultureName
        {
            get
            {
            bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    // Returned as stored with no null mapping, because the constructor and this
                    // setter never leave the field null.
                    return _reportMessageCultureName;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    // The CultureInfo is created only to test the name and is then discarded. Any
                    // exception it raises, for example for null, sends control to the catch. An
                    // empty string produces the invariant culture without throwing, so it is
                    // stored as empty rather than replaced.
                    try
                    {
                        var culture = new System.Globalization.CultureInfo(value);
                        _reportMessageCultureName = value;
                    }
                    catch
                    {
                        // The bare catch takes every exception and stores the default, so a
                        // rejected name turns into cs-CZ and any earlier valid value is lost. The
                        // catch sits inside the outer try, so the outer finally still releases the
                        // lock.
                        _reportMessageCultureName = DEFAULT_APPOINTMENT_MESSAGE_CULTURE_NAME;
                    }
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets 'MonitoringStartTime' in thread safety manner.
        /// </summary>
        public virtual DateTime MonitoringStartTime
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _monitoringStartTime;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Any DateTime is accepted, including MinValue and values of any Kind; no conversion
            // is applied.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._monitoringStartTime = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportTimeUTC" in thread safety manner.
        /// </summary>
        public virtual DateTime? ReportTimeUTC
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _reportTimeUTC;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Stored without conversion: a value of Kind Local or Unspecified is kept unchanged,
            // and null is allowed.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._reportTimeUTC = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "TimeAlreadyReported" in thread safety manner.
        /// </summary>
        public virtual bool TimeAlreadyReported
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _timeAlreadyReported;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Plain flag. Within this class, only CreateDataCopy_NotAlreadyReported assigns it,
            // and always to false.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    _timeAlreadyReported = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportAfterKm" in thread safety manner.
        /// </summary>
        public virtual int? ReportAfterKm
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _reportAfterKm;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Any int or null is accepted, including zero and negative values; no range check is
            // made.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._reportAfterKm = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "KmAlreadyReported" in thread safety manner.
        /// </summary>
        public virtual bool KmAlreadyReported
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _kmAlreadyReported;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._kmAlreadyReported = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "EngineCounterInput" in thread safety manner.
        /// </summary>
        public virtual byte EngineCounterInput
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _engineCounterInput;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Accepts any byte from 0 to 255 without a check; the constructor's value is only a
            // starting default.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._engineCounterInput = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportAfterEngineCounterHours" in thread safety manner.
        /// </summary>
        public virtual int? ReportAfterEngineCounterHours
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _reportAfterEngineCounterHours;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Null and any int, including negative values, are stored exactly as given.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._reportAfterEngineCounterHours = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "EngineCounterAlreadyReported" in thread safety manner.
        /// </summary>
        public virtual bool EngineCounterAlreadyReported
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _engineCounterAlreadyReported;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Cleared by the copy method like the other two reported flags; nothing in this class
            // sets it to true.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._engineCounterAlreadyReported = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportByEmail" in thread safety manner.
        /// </summary>
        public virtual bool ReportByEmail
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _reportByEmail;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Independent of ReportEmail: turning this on does not require a non-empty address,
            // and turning it off leaves the address stored.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._reportByEmail = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportEmail" in thread safety manner.
        /// </summary>
        public virtual string ReportEmail
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    // Null only before the first set; mapped to string.Empty as in
                    // AppointmentDescription.
                    return (_reportEmail != null) ? _reportEmail : string.Empty;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    if (value != null)
                    {
                        // The limit comes from
                        // StringPropertiesLengthLimits.EMailAddressColumnLength. A longer address
                        // is cut to its first that-many characters, and the address format is not
                        // checked.
                        if (value.Length > StringPropertiesLengthLimits.EMailAddressColumnLength)
                        {
                            this._reportEmail = value.Substring(0, StringPropertiesLengthLimits.EMailAddressColumnLength);
                        }
                        else
                        {
                            this._reportEmail = value;
                        }
                    }
                    else
                    {
                        this._reportEmail = string.Empty;
                    }
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportBySMS" in thread safety manner.
        /// </summary>
        public virtual bool ReportBySMS
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return _reportBySMS;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            // Stored independently of ReportSMSTlfNum, in the same way the e-mail switch is stored
            // independently of its address.
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    this._reportBySMS = value;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// Gets and sets "ReportSMSTlfNum" in thread safety manner.
        /// </summary>
        public virtual string ReportSMSTlfNum
        {
            get
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    return (_reportSMSTlfNum != null) ? _reportSMSTlfNum : string.Empty;
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
            set
            {
                bool _lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(syncObj, ref _lockTaken);
                    if (value != null)
                    {
                        // Cut to TlfNumColumnLength characters. The characters themselves are not
                        // checked, so letters or spaces in the number are kept.
                        if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
                        {
                            this._reportSMSTlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                        }
                        else
                        {
                            this._reportSMSTlfNum = value;
                        }
                    }
                    else
                    {
                        // Null is stored as empty so later reads and copies see string.Empty,
                        // matching the other string properties.
                        this._reportSMSTlfNum = string.Empty;
                    }
                }
                finally
                {
                    if (_lockTaken)
                        System.Threading.Monitor.Exit(syncObj);
                }
            }
        }

        #endregion
    }
}
