/*
 * Tracks SMS notification bookkeeping for a user: when the last SMS went out, plus a monthly count
 * and a total count. Each property locks on the class's own syncObj, and DeepCopy builds a
 * separate object from the current values.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class UserNotificationSMSState
    {
        private DateTime? _lastSMSTime;
        private int _monthlyCount;
        private int _totalCount;
        /// <summary>
        /// The lock object belongs to this class rather than a base class, and it is protected so
        /// subclasses can lock on the same object.
        /// </summary>
        protected Object syncObj = new Object();

        public UserNotificationSMSState()
        {
            LastSMSTime = null;
        }

        public virtual DateTime? LastSMSTime
        {
            get
            {
                DateTime? ret;

                lock (syncObj)
                {
                    ret = _lastSMSTime;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _lastSMSTime = value;
                }
            }
        }

        /// <summary>
        /// Nothing here increments or resets the counts; callers set them. A read-modify-write such
        /// as MonthlyCount++ therefore spans two separate locked calls and is not atomic.
        /// </summary>
        public virtual int MonthlyCount
        {
            get
            {
                int ret;

                lock (syncObj)
                {
                    ret = _monthlyCount;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _monthlyCount = value;
                }
            }
        }

        public virtual int TotalCount
        {
            get
            {
                int ret;

                lock (syncObj)
                {
                    ret = _totalCount;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _totalCount = value;
                }
            }
        }

        public virtual UserNotificationSMSState DeepCopy()
        {
            UserNotificationSMSState ret;

            ret = new UserNotificationSMSState();
            // Each property is read under a separate lock, so a concurrent writer can change a
            // value between reads and the copy may mix old and new values.
            ret.LastSMSTime = this.LastSMSTime;
            ret.MonthlyCount = this.MonthlyCount;
            ret.TotalCount = this.TotalCount;
            return ret;
        }
    }
}
