/*
 * Outgoing SMS message that adds a validity period in minutes and a retry count to the base
 * message, both marked for data contract serialization. The retry count has a private setter.
 * After construction it can only go down, through DecrementOnErrorRepeatCount, which stops at
 * zero.
 */
using System;
using System.Runtime.Serialization;

using Ixrazo.Utils.CommSIL;

using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    [DataContract]
    public class TxSMSMessage : BaseSMSMessage
    {
        //=====================================================================
        #region Data members
        //=====================================================================
        private int _validityPeriodMin;
        /// <summary>
        /// Remaining number of resends; no lower or upper bound is applied when it is first set.
        /// </summary>
        private int _onErrorRepeatCount;
        //=====================================================================
        #endregion
        //=====================================================================

        //=====================================================================
        #region Constructors
        //=====================================================================
        [Obsolete]
        public TxSMSMessage()
            : base()
        {
        }
        //---------------------------------------------------------
        public TxSMSMessage(SMS_CODING extEncoding,
                            string extRecipientTlfNum,
                            string extOriginatorTlfNum,
                            Byte[] extData,
                            int extValidityPeriodMin,
                            int extOnErrorRepeatCount)
            : base(extEncoding, extRecipientTlfNum, extOriginatorTlfNum, extData)
        {
            // Both values are stored as given, with no range check on either.
            ValidityPeriodMin = extValidityPeriodMin;
            OnErrorRepeatCount = extOnErrorRepeatCount;
        }
        //=====================================================================
        #endregion
        //=====================================================================


        //=====================================================================
        #region Public Properties
        //=====================================================================
        [DataMember]
        public virtual int    ValidityPeriodMin { get { lock (syncObj) { return _validityPeriodMin; } } set { lock (syncObj) { _validityPeriodMin = value; } } }
        //-------------------------------------------------
        public virtual void DecrementOnErrorRepeatCount()
        {
            // The check and the decrement run under one hold of the lock, so two callers cannot
            // both pass the test and drive the count below zero. The nested locks in the property
            // accessors are on the same object and simply re-enter.
            lock (syncObj)
            {
                // The count floors at zero: 2 becomes 1, then 0, then stays 0. A negative starting
                // value fails the test and is left as it is.
                if (OnErrorRepeatCount > 0)
                    OnErrorRepeatCount--;
            }
        }
        //-------------------------------------------------
        [DataMember]
        public virtual int    OnErrorRepeatCount { get { lock (syncObj) { return _onErrorRepeatCount; } } private set { lock (syncObj) { _onErrorRepeatCount = value; } } }
        //=====================================================================
        #endregion
        //=====================================================================
    }
}
