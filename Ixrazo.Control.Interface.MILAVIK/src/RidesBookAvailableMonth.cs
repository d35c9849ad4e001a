/*
 * Holds a device ID, month and year, with every property get and set taken under one private lock
 * shared by all three.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RidesBookAvailableMonth
    {
        #region Properties

        /// <summary>
        /// A Guid is wider than a machine word, so the lock keeps a read from seeing half of a
        /// concurrent write.
        /// </summary>
        public virtual Guid DeviceID
        {
            get
            {
                lock(syncObj)
                {
                    return this._deviceID;
                }
            }
            set
            {
                lock(syncObj)
                {
                    this._deviceID = value;
                }
            }
        }

        /// <summary>
        /// Stored as given with no range check, so values outside 1 to 12 are kept.
        /// </summary>
        public virtual int Month
        {
            get
            {
                lock(syncObj)
                {
                    return this._month;
                }
            }
            set
            {
                lock(syncObj)
                {
                    this._month = value;
                }
            }
        }

        public virtual int Year
        {
            get
            {
                lock(syncObj)
                {
                    return this._year;
                }
            }
            set
            {
                lock(syncObj)
                {
                    this._year = value;
                }
            }
        }

        #endregion
        /// <summary>
        /// 用于线程锁的对象。
        /// </summary>
        private object syncObj = new object();
        
        /// <summary>
        /// The properties touch these fields only inside lock(syncObj); an override of a virtual
        /// property that does not call base skips that lock.
        /// </summary>
        private Guid _deviceID;
        private int _month;
        private int _year;

    }
}
