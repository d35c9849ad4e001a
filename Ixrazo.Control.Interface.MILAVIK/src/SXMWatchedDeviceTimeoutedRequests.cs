/*
 * Holds the timed requests for one watched device in a dictionary keyed by
 * SXMTimeoutedRequestsHashTableKey, so lookups use that key's Equals and GetHashCode. The
 * TimeoutedItems property hands out the live dictionary and locks only the read or swap of the
 * reference. SyncObj exposes that same lock object, so callers can hold it around their own reads
 * and changes of the dictionary. TimeoutInfo is a separate read-only pair of a message type and a
 * referenced event.
 */
using System.Collections.Generic;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class SXMWatchedDeviceTimeoutedRequests : VersionedBusinessObjectBase
    {
        //=====================================================================
        #region Constructors
        //=====================================================================
        public SXMWatchedDeviceTimeoutedRequests()
            : base()
        {
            // Starts with an empty dictionary, so TimeoutedItems is not null even before anything
            // is assigned.
            _timeoutedItems = new Dictionary<SXMTimeoutedRequestsHashTableKey, SXMTimeoutedRequestsHashTableData>();
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Shared class
        //=====================================================================
        public class TimeoutInfo
        {
            //-------------------------------------------------------------
            #region Data members
            //-------------------------------------------------------------
            private SXMMsgType msgType;
            /// <summary>
            /// Both fields are set only in the constructor and exposed without setters, so the
            /// references an instance holds do not change after creation.
            /// </summary>
            private SystemEvent referencedEvent;
            //-------------------------------------------------------------
            #endregion
            //-------------------------------------------------------------


            //-------------------------------------------------------------
            #region Constructors
            //-------------------------------------------------------------
            public TimeoutInfo(SXMMsgType extMsgType, SystemEvent extReferencedEvent)
            { 
             msgType = extMsgType;
             referencedEvent = extReferencedEvent; 
            }
            //-------------------------------------------------------------
            #endregion
            //-------------------------------------------------------------


            //-------------------------------------------------------------
            #region Properties
            //-------------------------------------------------------------
            public SXMMsgType MsgType { get { return msgType; } }
            public SystemEvent ReferencedEvent { get { return referencedEvent; } }
            //-------------------------------------------------------------
            #endregion
            //-------------------------------------------------------------
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Data members
        //=====================================================================
        private Dictionary<SXMTimeoutedRequestsHashTableKey, SXMTimeoutedRequestsHashTableData> _timeoutedItems;
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Properties
        //=====================================================================
        public Dictionary<SXMTimeoutedRequestsHashTableKey, SXMTimeoutedRequestsHashTableData> TimeoutedItems
        {
            get
            {
                // Returns the same dictionary instance, not a copy. The lock ends on return, so
                // iteration or updates done with the result are guarded only if the caller locks
                // SyncObj itself.
                lock (syncObj) { return _timeoutedItems; }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is replaced by a new empty dictionary, which keeps the property
                    // non-null. A non-null dictionary is kept by reference, so later changes made
                    // through the caller's reference show up here.
                    if (value != null)
                        _timeoutedItems = value;
                    else
                        _timeoutedItems = new Dictionary<SXMTimeoutedRequestsHashTableKey, SXMTimeoutedRequestsHashTableData>();
                }
            }
        }
        //---------------------------------------------------------
        public object SyncObj { get { return syncObj; } }


        //=====================================================================
        #endregion
        //=====================================================================
    }
}
