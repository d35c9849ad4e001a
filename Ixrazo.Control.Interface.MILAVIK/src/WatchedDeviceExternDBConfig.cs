/*
 * Holds one watched device's configuration record as a set of independent properties, each read
 * and written under the same per-instance lock, syncObj. Callers fill it through the setters and
 * read it back through the getters. No property depends on another and nothing is validated, so
 * any value, including a null string, is stored as given. Two kinds of property normalise data:
 * ChangeTimeUTC drops everything below whole seconds on both set and get, and the two phone-number
 * properties turn a stored null into an empty string the first time they are read. Locking is per
 * call, so reading several properties in a row gives no consistent snapshot if another thread
 * writes in between.
 */
using System;

using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;


namespace Ixrazo.Control.Interface.MILAVIK
{
    public class WatchedDeviceExternDBConfig
    {

        #region Constructor

        /// <summary>
        /// A new instance has every string null, every number zero, State at UNKNOWN, ChangeTimeUTC
        /// at DateTime.MinValue and the remaining fields at their type defaults until the setters
        /// run.
        /// </summary>
        public WatchedDeviceExternDBConfig()
        {
        }

        #endregion

        #region public enum DeviceState : byte

        /// <summary>
        /// Byte-backed device status whose named values are 0, 1, 2 and 5, with their binary
        /// patterns noted beside each. The language lets any other byte be cast to this type, and
        /// doing so yields an unnamed value.
        /// </summary>
        public enum DeviceState : byte
        {
            UNKNOWN = 0,    //00

            ACTIVE = 1,        //01
            TERMINATED = 2,        //10            

            /// <summary>
            /// DEPOSIT (5, binary 0101) has its low bit set just as ACTIVE (1) does, so a test such
            /// as (state &amp; 1) != 0 matches both; compare with == to tell them apart.
            /// </summary>
            DEPOSIT = 5        //0101
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each property below follows the same pattern: the getter and the setter each take
        /// syncObj for a single read or write. All of them are virtual, so a derived type can
        /// replace them.
        /// </summary>
        public virtual long PrimaryKey
        {
            get
            {
                lock (syncObj)
                    return _primaryKey;
            }
            set
            {
                lock (syncObj)
                    _primaryKey = value;
            }
        }

        public virtual WatchedDeviceType DeviceType
        {
            get
            {
                lock (syncObj)
                    return _deviceType;
            }
            set
            {
                lock (syncObj)
                    _deviceType = value;
            }
        }

        /// <summary>
        /// Stored and returned at whole-second precision. The setter rebuilds the value from year
        /// through second with milliseconds set to 0, so 10:15:30.789 is kept as 10:15:30.000, and
        /// ticks below a millisecond are lost too. This DateTime constructor takes no DateTimeKind,
        /// so the incoming Kind is not carried over and the result is DateTimeKind.Unspecified even
        /// when the caller passed a UTC value.
        /// </summary>
        public virtual DateTime ChangeTimeUTC
        {
            get
            {
                // The same whole-second truncation is applied again on read. For an instance whose
                // setter was never called, the result is DateTime.MinValue, because that default
                // already has zero milliseconds.
                lock (syncObj)
                    return new DateTime(_changeTimeUTC.Year, _changeTimeUTC.Month, _changeTimeUTC.Day, _changeTimeUTC.Hour, _changeTimeUTC.Minute,
                                    _changeTimeUTC.Second, 0); //Ne sme biti var _changeTimeUTC (zbog resavanja pri save-u).
            }
            set
            {
                lock (syncObj)
                    _changeTimeUTC = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute,
                                                 value.Second, 0);
            }
        }

        public virtual string VisualId
        {
            get
            {
                lock (syncObj)
                    return _visualId;
            }
            set
            {
                lock (syncObj)
                    _visualId = value;
            }
        }

        public virtual int ModemID
        {
            get
            {
                lock (syncObj)
                    return _modemID;
            }
            set
            {
                lock (syncObj)
                    _modemID = value;
            }
        }

        public virtual DeviceState State
        {
            get
            {
                lock (syncObj)
                    return _state;
            }
            set
            {
                lock (syncObj)
                    _state = value;
            }
        }

        public virtual string RegNo
        {
            get
            {
                lock (syncObj)
                    return _regNo;
            }
            set
            {
                lock (syncObj)
                    _regNo = value;
            }
        }

        public virtual string Description
        {
            get
            {
                lock (syncObj)
                    return _description;
            }
            set
            {
                lock (syncObj)
                    _description = value;
            }
        }

        public virtual long SerialNumber
        {
            get
            {
                lock (syncObj)
                    return _serialNumber;
            }
            set
            {
                lock (syncObj)
                    _serialNumber = value;
            }
        }

        /// <summary>
        /// Never returns null. A stored null, either the initial state or an explicit null given to
        /// the setter, is replaced by string.Empty on the next read, and that replacement is
        /// written back to the field while the lock is held.
        /// </summary>
        public virtual string TlfNumber
        {
            get
            {
                lock (syncObj)
                {
                    if (_tlfNumber == null)
                        _tlfNumber = string.Empty;
                    return _tlfNumber;
                }
            }
            // The setter does not normalise, so null is accepted here and only becomes empty when
            // the property is read.
            set
            {
                lock (syncObj)
                    _tlfNumber = value;
            }
        }

        /// <summary>
        /// Unlike TlfNumber, this string and the other plain string properties return null when
        /// unset, and the address text is not checked for format.
        /// </summary>
        public virtual string IPAddress
        {
            get
            {
                lock (syncObj)
                    return _ipAddress;
            }
            set
            {
                lock (syncObj)
                    _ipAddress = value;
            }
        }

        /// <summary>
        /// Inputs 1 to 8 and outputs 1 to 4 each have their own description field. All of them are
        /// plain locked strings, with no link between them or to any other property.
        /// </summary>
        public virtual string Input1Description
        {
            get
            {
                lock (syncObj)
                    return _input1Description;
            }
            set
            {
                lock (syncObj)
                    _input1Description = value;
            }
        }

        public virtual string Input2Description
        {
            get
            {
                lock (syncObj)
                    return _input2Description;
            }
            set
            {
                lock (syncObj)
                    _input2Description = value;
            }
        }

        public virtual string Input3Description
        {
            get
            {
                lock (syncObj)
                    return _input3Description;
            }
            set
            {
                lock (syncObj)
                    _input3Description = value;
            }
        }

        public virtual string Input4Description
        {
            get
            {
                lock (syncObj)
                    return _input4Description;
            }
            set
            {
                lock (syncObj)
                    _input4Description = value;
            }
        }

        public virtual string Input5Description
        {
            get
            {
                lock (syncObj)
                    return _input5Description;
            }
            set
            {
                lock (syncObj)
                    _input5Description = value;
            }
        }

        public virtual string Input6Description
        {
            get
            {
                lock (syncObj)
                    return _input6Description;
            }
            set
            {
                lock (syncObj)
                    _input6Description = value;
            }
        }

        public virtual string Input7Description
        {
            get
            {
                lock (syncObj)
                    return _input7Description;
            }
            set
            {
                lock (syncObj)
                    _input7Description = value;
            }
        }

        public virtual string Input8Description
        {
            get
            {
                lock (syncObj)
                    return _input8Description;
            }
            set
            {
                lock (syncObj)
                    _input8Description = value;
            }
        }

        public virtual string Output1Description
        {
            get
            {
                lock (syncObj)
                    return _output1Description;
            }
            set
            {
                lock (syncObj)
                    _output1Description = value;
            }
        }

        public virtual string Output2Description
        {
            get
            {
                lock (syncObj)
                    return _output2Description;
            }
            set
            {
                lock (syncObj)
                    _output2Description = value;
            }
        }

        public virtual string Output3Description
        {
            get
            {
                lock (syncObj)
                    return _output3Description;
            }
            set
            {
                lock (syncObj)
                    _output3Description = value;
            }
        }

        public virtual string Output4Description
        {
            get
            {
                lock (syncObj)
                    return _output4Description;
            }
            set
            {
                lock (syncObj)
                    _output4Description = value;
            }
        }

        public virtual int BatchNumber
        {
            get
            {
                lock (syncObj)
                    return _batchNumber;
            }
            set
            {
                lock (syncObj)
                    _batchNumber = value;
            }
        }

        public virtual string VirtualIgnition
        {
            get
            {
                lock (syncObj)
                    return _virtualIgnition;
            }
            set
            {
                lock (syncObj)
                    _virtualIgnition = value;
            }
        }

        public virtual string MPZ
        {
            get
            {
                lock (syncObj)
                    return _mpz;
            }
            set
            {
                lock (syncObj)
                    _mpz = value;
            }
        }

        public virtual GSMOperator AwbProtocolRedistributionGSMOperator
        {
            get
            {
                lock (syncObj)
                    return _awbProtocolRedistributionGSMOperator;
            }
            set
            {
                lock (syncObj)
                    _awbProtocolRedistributionGSMOperator = value;
            }
        }

        public virtual int RemontageID
        {
            get
            {
                lock (syncObj)
                    return _remontageID;
            }
            set
            {
                lock (syncObj)
                    _remontageID = value;
            }
        }

        /// <summary>
        /// Same null-to-empty rule as TlfNumber: reading after a null assignment, or on a new
        /// instance, returns string.Empty and stores it in the field.
        /// </summary>
        public virtual string UserSmsNotificationTlfNum
        {
            get
            {
                lock (syncObj)
                {
                    if (_userSmsNotificationTlfNum == null)
                        _userSmsNotificationTlfNum = string.Empty;
                    return _userSmsNotificationTlfNum;
                }
            }
            set
            {
                lock (syncObj)
                    _userSmsNotificationTlfNum = value;
            }
        }

        /// <summary>
        /// This flag and SendUserSmsNotificationOutOfPrimaryBorders are independent and both start
        /// false. Nothing here ties either flag to UserSmsNotificationTlfNum being non-empty.
        /// </summary>
        public virtual bool SendUserSmsNotificationAlarm
        {
            get
            {
                lock (syncObj)
                    return _sendUserSmsNotificationAlarm;
            }
            set
            {
                lock (syncObj)
                    _sendUserSmsNotificationAlarm = value;
            }
        }

        public virtual bool SendUserSmsNotificationOutOfPrimaryBorders
        {
            get
            {
                lock (syncObj)
                    return _sendUserSmsNotificationOutOfPrimaryBorders;
            }
            set
            {
                lock (syncObj)
                    _sendUserSmsNotificationOutOfPrimaryBorders = value;
            }
        }

        #endregion

        #region Private Properties - backing fields

        /// <summary>
        /// Backing fields for the properties above; every access to them in this class happens
        /// inside lock (syncObj).
        /// </summary>
        private long _primaryKey;
        private WatchedDeviceType _deviceType;
        private DateTime _changeTimeUTC;
        private string _visualId;
        private int _modemID;
        private DeviceState _state;
        private string _regNo;
        private string _description;
        private long _serialNumber;
        private string _tlfNumber;
        private string _ipAddress;
        private string _input1Description;
        private string _input2Description;
        private string _input3Description;
        private string _input4Description;
        private string _input5Description;
        private string _input6Description;
        private string _input7Description;
        private string _input8Description;
        private string _output1Description;
        private string _output2Description;
        private string _output3Description;
        private string _output4Description;
        private int _batchNumber;
        private string _virtualIgnition;
        private string _mpz;
        private GSMOperator _awbProtocolRedistributionGSMOperator;
        private int _remontageID;
        private string _userSmsNotificationTlfNum;
        private bool _sendUserSmsNotificationAlarm;
        private bool _sendUserSmsNotificationOutOfPrimaryBorders;

        #endregion

        /// <summary>
        /// Private and per instance, so two instances never block each other. No outside code can
        /// take this lock, so a caller cannot use it to make several property accesses atomic.
        /// </summary>
        private object syncObj = new object();
    }
}
