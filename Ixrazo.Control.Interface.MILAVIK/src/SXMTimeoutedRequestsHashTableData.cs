/*
 * Tracks one outstanding request: a message type and index, the UTC time at which it times out,
 * and the system event it refers to. The key built from type and index is cached, and it is
 * dropped whenever either of them changes. Equality and hashing both go through that key, so two
 * entries for the same type and index compare equal whatever their end times or events. Every
 * field read and write happens under the inherited syncObj lock.
 */
using System;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class SXMTimeoutedRequestsHashTableData : BusinessObjectBase
    {
        //=====================================================================
        #region Data members
        //=====================================================================
        private SXMMsgType _msgType;
        private Int16 _msgIndex;
        private DateTime _timeoutEndTimeUTC;
        private SystemEvent _referencedEvent;
        /// <summary>
        /// Cached key for the current type and index; null means it must be rebuilt on the next
        /// read of Key.
        /// </summary>
        private SXMTimeoutedRequestsHashTableKey _key;
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Constructors
        //=====================================================================
        public SXMTimeoutedRequestsHashTableData()
            : base()
        {
        }
        //---------------------------------------------------------
        public SXMTimeoutedRequestsHashTableData(SXMMsgType extMsgType,
                                                 Int16 extMsgIndex,
                                                 int extTimeoutSec,
                                                 SystemEvent extReferencedEvent)
        {
            // Assignments go through the properties rather than the fields, so each one takes the
            // lock and clears the cached key.
            MsgType = extMsgType;
            MsgIndex = extMsgIndex;
            // The end time is fixed once, from the current UTC clock. With extTimeoutSec 30 the
            // entry expires once more than 30 seconds have passed. A zero value gives an end time
            // equal to the current instant, and a negative value gives one already in the past.
            TimeoutEndTimeUTC = DateTime.UtcNow.AddSeconds(extTimeoutSec);
            ReferencedEvent = extReferencedEvent;
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Members
        //=====================================================================
        public bool TimeoutExpired()
        {
            lock (syncObj)
            {
                // The test is strictly later than the end time, so at exactly the end time the
                // entry still counts as not expired.
                return DateTime.UtcNow > _timeoutEndTimeUTC;
            }
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Properties
        //=====================================================================
        public SXMMsgType MsgType
        {
            get { lock (syncObj) { return _msgType; } }
            set
            {
                // Assigning null clears the cached key, so the next read of Key builds one from
                // the new type.
                lock (syncObj) { _msgType = value; Key = null; }
            }
        }
        //---------------------------------------------------------
        public Int16 MsgIndex
        {
            get { lock (syncObj) { return _msgIndex; } }
            set
            {
                // As with the type, the cached key is cleared so it follows the new index;
                // otherwise equality and hashing would keep using the old index.
                lock (syncObj) { _msgIndex = value; Key = null; }
            }
        }
        public DateTime TimeoutEndTimeUTC
        {
            get { lock (syncObj) { return _timeoutEndTimeUTC; } }
            set
            {
                // Changing the end time does not touch the key, so equality and the hash code stay
                // the same.
                lock (syncObj) { _timeoutEndTimeUTC = value; }
            }
        }
        public SystemEvent ReferencedEvent
        {
            get { lock (syncObj) { return _referencedEvent; } }
            set
            {
                lock (syncObj) { _referencedEvent = value; }
            }
        }
        private SXMTimeoutedRequestsHashTableKey Key
        {
            get
            {
                lock (syncObj)
                {
                    // Built lazily from the current type and index on the first read after a
                    // change.
                    if (_key == null)
                        _key = new SXMTimeoutedRequestsHashTableKey(_msgType,
                                                                   _msgIndex);
                    return _key;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A non-null value is not stored as given; a new key is made from the current
                    // type and index instead. Only whether the value is null matters.
                    if (value == null)
                        _key = null;
                    else
                        _key = new SXMTimeoutedRequestsHashTableKey(_msgType, _msgIndex);
                }
            }
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Members
        //=====================================================================
        public virtual bool Equals(SXMTimeoutedRequestsHashTableData extObj)
        {
            // Two entries are equal when their keys are. By the key's own Equals, that depends on
            // the key IDs, and on type and index only when both IDs are Guid.Empty.
            return Key.Equals(extObj.Key);
        }
        //---------------------------------------------------------
        public override bool Equals(object obj)
        {
            SXMTimeoutedRequestsHashTableData data = obj as SXMTimeoutedRequestsHashTableData;
            // Anything null or not of this type is unequal before the key comparison runs.
            return (data != null) && Equals(data);
        }
        //---------------------------------------------------------
        public override int GetHashCode()
        {
            // The hash is taken from the key, the same object that Equals compares.
            lock (syncObj) { return Key.GetHashCode(); }
        }
        //=====================================================================
        #endregion
        //=====================================================================
    }
}
