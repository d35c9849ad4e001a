/*
 * Holds one time slice for a device: a begin and end time, a working state and a width value.
 * Every property reads or writes its field under the lock object returned by syncObj, so each
 * single read or write is serialized per instance. A sequence of calls, such as setting BeginTime
 * and then EndTime, is not atomic as a whole.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    using System;
    using Ixrazo.Control.InterfaceSIL;

    public class DriverAETRperDayTimePeriod
    {
        private object _syncObj;
        private Guid? _deviceID;
        private GuiTachographDriverWorkingState _driverWorkingState;
        private DateTime _beginTime;
        private DateTime _endTime;
        private double _percentageWidht;

        #region Properties
        /// <summary>
        /// Creates the lock object on first use while holding a lock on the instance itself, so two
        /// concurrent first calls cannot create two different lock objects.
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

        public virtual Guid? DeviceID
        {
            set
            {
                lock (syncObj)
                {
                    _deviceID = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _deviceID;
                }
            }
        }

        public virtual GuiTachographDriverWorkingState DriverWorkingState
        {
            set
            {
                lock (syncObj)
                {
                    _driverWorkingState = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _driverWorkingState;
                }
            }
        }
        
        public virtual DateTime BeginTime
        {
            set
            {
                lock (syncObj)
                {
                    _beginTime = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _beginTime;
                }
            }
        }

        public virtual DateTime EndTime
        {
            set
            {
                lock (syncObj)
                {
                    _endTime = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _endTime;
                }
            }
        }

        /// <summary>
        /// Computed on each read as EndTime minus BeginTime and never stored. It is negative when
        /// EndTime precedes BeginTime; for example, a begin of 10:00 and an end of 09:30 give minus
        /// 30 minutes.
        /// </summary>
        public virtual TimeSpan TimeLength
        {
            get
            {
                // EndTime and BeginTime take the same lock again, which the thread already holding
                // it may re-enter, so this nesting does not block.
                lock (syncObj)
                {
                    return EndTime - BeginTime;
                }
            }
        }

        /// <summary>
        /// Stored exactly as given; nothing here limits the value to any range.
        /// </summary>
        public virtual double PercentageWidth
        {
            set
            {
                lock (syncObj)
                {
                    _percentageWidht = value;                    
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _percentageWidht;
                }
            }
        }
        #endregion
    }
}
