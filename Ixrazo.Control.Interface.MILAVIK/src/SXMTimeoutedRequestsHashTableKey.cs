/*
 * Identifies a timed request by message type and index. Equality first compares the inherited ID
 * and falls back to type and index only when that ID is Guid.Empty on both sides. The hash code is
 * built from type and index alone, and all field access is locked on the inherited syncObj.
 */
using System;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class SXMTimeoutedRequestsHashTableKey : BusinessObjectBase
    {
        //=====================================================================
        #region Data members
        //=====================================================================
        private SXMMsgType _msgType;
        private Int16      _msgIndex;
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Constructors
        //=====================================================================
        public SXMTimeoutedRequestsHashTableKey()
            : base()
        {
        }
        //---------------------------------------------------------
        public SXMTimeoutedRequestsHashTableKey(SXMMsgType extMsgType,
                                                Int16 extMsgIndex)
        {
            MsgType = extMsgType;
            MsgIndex = extMsgIndex;
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Properties
        //=====================================================================
        public SXMMsgType   MsgType   { get { lock (syncObj) { return _msgType; } } set { lock (syncObj) { _msgType = value; } } }
        //---------------------------------------------------------
        public Int16        MsgIndex  { get { lock (syncObj) { return _msgIndex; } } set { lock (syncObj) { _msgIndex = value; } } }


        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Members
        //=====================================================================
        public virtual bool Equals(SXMTimeoutedRequestsHashTableKey extObj)
        {
            // A null argument never matches, and neither does a different runtime type, such as a
            // subclass compared with this class.
            if (extObj == null || this.GetType() != extObj.GetType())
                return false;
            // Different IDs rule out equality even when type and index agree.
            if (!object.Equals(this.ID, extObj.ID))
                return false;
            // This line is reached only with equal IDs, so it tests whether both are Guid.Empty.
            // In that case type and index must both match; for example, the same type with index 3
            // against index 4 gives false.
            if (this.ID.Equals(Guid.Empty))
                return this.MsgIndex == extObj.MsgIndex &&
                       this.MsgType == extObj.MsgType;
            // Equal IDs other than Guid.Empty make the keys equal without looking at type or
            // index.
            return true;
        }
        //---------------------------------------------------------
        public override bool Equals(object obj)
        {
            SXMTimeoutedRequestsHashTableKey key = obj as SXMTimeoutedRequestsHashTableKey;
            // The cast uses as, so a null or foreign object yields false instead of an exception.
            return (key != null) && Equals(key);
        }
        //---------------------------------------------------------
        public override int GetHashCode()
        {
            // XOR of the two field hashes, so keys with the same type and index always get the
            // same hash whatever their IDs.
            lock (syncObj) { return _msgIndex.GetHashCode() ^ _msgType.GetHashCode(); }
        }
        //=====================================================================
        #endregion
        //=====================================================================
    }
}
