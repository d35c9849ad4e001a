/*
 * Holds per-driver totals for one day: an identifier, a name, the day and three durations. Each
 * property guards its field with the instance's lazily created lock object. DriverName never
 * returns null, and FromDay returns only the date part, so callers can compare days and use names
 * without extra checks.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    using System;
    using Ixrazo.Control.InterfaceSIL;

    public class DriverAETRsummaryData
    {
        private object _syncObj;
        private long _driverID;
        private string _driverName;
        private DateTime _fromDay;
        private TimeSpan _drive_Time;
        private TimeSpan _resting_Time;
        private TimeSpan _another_Time;

        #region Properties
        /// <summary>
        /// The first caller creates the shared lock object while holding the instance lock, so
        /// every later property call synchronizes on that one object.
        /// </summary>
        protected Object syncObj
        {
            get
            {
                lock (this)
                {
                    if (_syncObj == null)
                        _syncObj = new object();

                    return _syncObj;
                }
            }
        }

        public virtual long DriverID
        {
            set
            {
                lock (syncObj)
                {
                    _driverID = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _driverID;
                }
            }
        }

        public virtual string DriverName
        {
            set
            {
                lock (syncObj)
                {
                    // A null name is stored as an empty string, which keeps the field non-null
                    // after any assignment.
                    if (value != null)
                    {
                        _driverName = value;
                    }
                    else
                    {
                        _driverName = string.Empty;
                    }
                }
            }

            get
            {
                lock (syncObj)
                {
                    // The field is still null when no setter has run, as on a new instance, so the
                    // getter fills in an empty string before returning.
                    if (_driverName == null)
                    {
                        _driverName = string.Empty;
                    }

                    return _driverName;
                }
            }
        }

        public virtual DateTime FromDay
        {
            set
            {
                lock (syncObj)
                {
                    // Drops the time of day on the way in: a value at 14:35 on some day is stored
                    // as 00:00 of that same day, so two times on the same day compare equal.
                    _fromDay = value.Date;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _fromDay.Date;
                }
            }
        }

        /// <summary>
        /// The three durations are stored exactly as given; nothing checks that they are
        /// non-negative or that their sum fits within a day.
        /// </summary>
        public virtual TimeSpan DRIVE_WORK_Time
        {
            set
            {
                lock (syncObj)
                {
                    _drive_Time = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _drive_Time;
                }
            }
        }

        public virtual TimeSpan RESTING_Time
        {
            set
            {
                lock (syncObj)
                {
                    _resting_Time = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _resting_Time;
                }
            }
        }

        public virtual TimeSpan ANOTHER_Time
        {
            set
            {
                lock (syncObj)
                {
                    _another_Time = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _another_Time;
                }
            }
        }
        #endregion
    }
}
