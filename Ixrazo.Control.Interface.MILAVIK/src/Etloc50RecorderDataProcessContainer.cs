/*
 * Tracks the collection of recorder data from one device: the records received so far, a
 * processing state, the first, last, last-completed and missing-record indexes, a timeout measure
 * and the time of the last store. Every property reads or writes under syncObj, so each single
 * access is serialized. Updating several related indexes together needs coordination by the
 * caller. The record list and the timeout measure are created on demand, so their getters never
 * return null.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Ixrazo.Utils.SysSIL.Portable;

    public class Etloc50RecorderDataProcessContainer : VersionedBusinessObjectBase
    {
        #region Types
        /// <summary>
        /// Stored as a byte with RECEIVING = 0, WAIT_MISSING_DATA = 1 and ERROR = 2. A new
        /// container starts in RECEIVING because its field begins at the default of 0.
        /// </summary>
        public enum Etlock50RecorderDataProcessState: byte
        {
            RECEIVING = 0,
            WAIT_MISSING_DATA,
            ERROR
        }
        #endregion

        #region Private data
        private Guid _deviceId;

        private IList<Etloc50BaseRecord> _records;
        private Etlock50RecorderDataProcessState _processState;
        private int _lastCompletedRecordIndex;
        private int _missingDataBeginIndex;
        private byte _missingRecordsCount;
        private int _firstRecordIndex;
        private int _lastRecordIndex;
        private Stopwatch _timeoutMeasure;
        private DateTime _lastStoreTimeUTC;
        private bool _recordsCountLimitNotificationAlreadySent;
        #endregion

        #region Properties
        public virtual Guid DeviceId
        {
            set
            {
                lock (syncObj)
                {
                    _deviceId = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _deviceId;
                }
            }
        }

        public virtual IList<Etloc50BaseRecord> Records
        {
            set
            {
                lock (syncObj)
                {
                    // Null is replaced by a new empty list, so Records never hands out null.
                    if (value != null)
                    {
                        // A read-only list, such as a ReadOnlyCollection, is copied into a new
                        // List so that records can still be added; the caller's list is left
                        // untouched.
                        if (true == value.IsReadOnly)
                        { 
                            _records = new List<Etloc50BaseRecord>(value);
                        }
                        else                        
                        { 
                            // A writable list is kept by reference, so a change made through
                            // either the caller's reference or Records is seen by both.
                            _records = value; 
                        }
                    }
                    else
                    {
                        _records = new List<Etloc50BaseRecord>();
                    }
                }
            }

            get 
            {
                lock (syncObj)
                {
                    // Covers instances whose list was never assigned, as after default
                    // construction.
                    if (null == _records)
                    {
                        _records = new List<Etloc50BaseRecord>();
                    }
                    return _records;
                }
            }
        }

        public virtual Etlock50RecorderDataProcessState ProcessState
        {
            set
            {
                lock (syncObj)
                {
                    _processState = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _processState;
                }
            }
        }

        public virtual int LastCompletedRecordIndex
        {
            set
            {
                lock (syncObj)
                {
                    _lastCompletedRecordIndex = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _lastCompletedRecordIndex;
                }
            }
        }

        public virtual int MissingDataBeginIndex
        {
            set
            {
                lock (syncObj)
                {
                    _missingDataBeginIndex = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _missingDataBeginIndex;
                }
            }
        }        

        /// <summary>
        /// Held as a byte, so it ranges from 0 to 255. Assigning a larger count needs an explicit
        /// cast, which wraps when unchecked; for example, 300 becomes 44.
        /// </summary>
        public virtual byte MissingRecordsCount
        {
            set
            {
                lock (syncObj)
                {
                    _missingRecordsCount = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _missingRecordsCount;
                }
            }
        }

        public virtual int FirstRecordIndex
        {
            set
            {
                lock (syncObj)
                {
                    _firstRecordIndex = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _firstRecordIndex;
                }
            }
        }

        public virtual int LastRecordIndex
        {
            set
            {
                lock (syncObj)
                {
                    _lastRecordIndex = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _lastRecordIndex;
                }
            }
        }

        /// <summary>
        /// Has no setter: the first read creates the Stopwatch, and later reads return that same
        /// instance, so starting and reading it through separate calls act on one measure.
        /// </summary>
        public virtual Stopwatch TimeoutMeasure
        {
            get
            {
                lock (syncObj)
                {
                    if (null == _timeoutMeasure)
                    {
                        _timeoutMeasure = new Stopwatch();
                    }

                    return _timeoutMeasure;
                }
            }
        }

        public virtual DateTime LastStoreTimeUTC
        {
            set
            {
                lock (syncObj)
                {
                    _lastStoreTimeUTC = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _lastStoreTimeUTC;
                }
            }
        }

        /// <summary>
        /// Stored as given and false on a new container; this class neither sets nor clears it on
        /// its own.
        /// </summary>
        public virtual bool RecordsCountLimitNotificationAlreadySent
        {
            set
            {
                lock (syncObj)
                {
                    _recordsCountLimitNotificationAlreadySent = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _recordsCountLimitNotificationAlreadySent;
                }
            }
        }
        #endregion
    }
}
