using System;
using System.Linq;
using System.Collections.Generic;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Represents list of timed out requests of watched device.
    /// </summary>
    public class LevelWatchedDeviceTimeoutedRequests
        : VersionedBusinessObjectBase
    {
        /// <summary>
        /// A plain holder with no locking, unlike LevelWatchedDeviceTimeoutedRequestsItem, and it
        /// has no timeout fields.
        /// </summary>
        public class PassedTimeoutInfo
        {
            public PassedTimeoutInfo()
            {
            }

            public PassedTimeoutInfo(LevelAwbMsgType extMsgType, SystemEvent extReferencedEvent)
            {
                MsgType = extMsgType;
                ReferencedEvent = extReferencedEvent;
            }
            
            private LevelAwbMsgType _msgType;
            public virtual LevelAwbMsgType MsgType
            {
                get { return _msgType; }
                set { _msgType = value; }
            }

            /// <summary>
            /// Can be serialized and in this case only event type and source device ID are sent.
            /// Unfortunately request was recognized (in original structures and classes) only by event type.
            /// </summary>
            private SystemEvent _referencedEvent;
            public virtual SystemEvent ReferencedEvent
            {
                get { return _referencedEvent; }
                set { _referencedEvent = value; }
            }
            
        }

        protected IList<LevelWatchedDeviceTimeoutedRequestsItem> _timeoutedItems;
        /// <summary>
        /// List of requests with timed out timeout.
        /// </summary>
        public virtual IList<LevelWatchedDeviceTimeoutedRequestsItem> TimeoutedItems
        {
            // Reads never return null. An empty list is created on first access under the lock.
            get
            {
                // The lock guards only the field reference. Iterating or changing the returned
                // list must be synchronized by the caller through SyncObj.
                lock (syncObj)
                {
                    if (_timeoutedItems == null)
                    {
                        _timeoutedItems = new List<LevelWatchedDeviceTimeoutedRequestsItem>();
                    }
                    return _timeoutedItems;
                }
            }
            // Null is replaced with an empty list. A read-only list is copied so that later Add
            // calls work. Any other list is kept by reference, so the caller still shares and can
            // change it.
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        if (value.IsReadOnly)
                        {
                            _timeoutedItems = new List<LevelWatchedDeviceTimeoutedRequestsItem>(value);
                        }
                        else
                        {
                            _timeoutedItems = value;
                        }
                    }
                    else
                    {
                        _timeoutedItems = new List<LevelWatchedDeviceTimeoutedRequestsItem>();
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the lock used by the accessors, so callers can hold it while they walk or change
        /// TimeoutedItems.
        /// </summary>
        public object SyncObj
        {
            get { return syncObj; }
        }
    }

    /// <summary>
    /// Has its own syncObj, independent of the lock of the containing list.
    /// </summary>
    public class LevelWatchedDeviceTimeoutedRequestsItem
    {
        public LevelWatchedDeviceTimeoutedRequestsItem()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="extMsgType">Issued and timeouted message.</param>
        /// <param name="extTimeoutSec">Timeout starting from now in seconds.</param>
        /// <param name="extReferencedEvent">Referenced event.</param>
        public LevelWatchedDeviceTimeoutedRequestsItem(LevelAwbMsgType extMsgType, int extTimeoutSec, SystemEvent extReferencedEvent)
        {
            MsgType = extMsgType;
            TimeoutSec = extTimeoutSec;
            // The end time is fixed once, at construction, from the current UTC time. For example,
            // a TimeoutSec of 30 built at 12:00:00 expires after 12:00:30. Changing TimeoutSec
            // later does not move it.
            TimeoutEndTimeUTC = DateTime.UtcNow.AddSeconds(extTimeoutSec);
            ReferencedEvent = extReferencedEvent;
        }

        /// <summary>
        /// Test if timeout has expired.
        /// </summary>
        /// <returns>True if relevant timed request has expired.</returns>
        public bool TimeoutExpired()
        {
            lock (syncObj)
            {
                // The comparison is strict, so the timeout counts as expired only after the end
                // time, not at it. The parameterless constructor leaves the end time at
                // DateTime.MinValue, so such an item reports expired at once.
                return DateTime.UtcNow > TimeoutEndTimeUTC;
            }
        }

        private LevelAwbMsgType _msgType;

        /// <summary>
        /// Issued and timeouted message.
        /// </summary>
        public virtual LevelAwbMsgType MsgType
        {
            get
            {
                lock (syncObj)
                {
                    return _msgType;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _msgType = value;
                }
            }
        }

        /// <summary>
        /// Timeout [s].
        /// </summary>
        public virtual int TimeoutSec
        {
            // TimeoutSec is not locked, unlike the other properties, and is not tied to
            // TimeoutEndTimeUTC.
            get;
            set;
        }

        private DateTime _timeoutEndTimeUTC;

        /// <summary>
        /// End time of timeout.
        /// </summary>
        public virtual DateTime TimeoutEndTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _timeoutEndTimeUTC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _timeoutEndTimeUTC = value;
                }
            }
        }

        protected object syncObj = new object();

        private SystemEvent _referencedEvent;
        /// <summary>
        /// Additional data.
        /// </summary>
        /// <remarks>
        /// Can be serialized and in this case only event type and source device ID are sent.
        /// Unfortunately request was recognized (in original structures and classes) only by event type.
        /// </remarks>
        public virtual SystemEvent ReferencedEvent
        {
            get
            {
                lock(syncObj)
                {
                    return _referencedEvent;
                }
            }
            set
            {
                lock(syncObj)
                {
                    _referencedEvent = value;
                }
            }
        }
    }
}
