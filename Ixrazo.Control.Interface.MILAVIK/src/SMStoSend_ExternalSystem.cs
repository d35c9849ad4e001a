using Ixrazo.Utils.CommSIL;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// SMS to be sent by an external system
    /// </summary>
    public class SMStoSend_ExternalSystem
    {
        /// <summary>
        /// Object for locking data structure
        /// </summary>
        private object syncObj = new object();

        /// <summary>
        /// Backing field 
        /// </summary>
        private string _destinationPhoneNumber;
        /// <summary>
        /// The getter and setter lock a private object of this instance, so only single property
        /// reads and writes are serialized, not pairs of number and body.
        /// </summary>
        public virtual string RecipientPhoneNumber
        {
            get { lock (syncObj) { return _destinationPhoneNumber; } }
            set { lock (syncObj) { _destinationPhoneNumber = value; } }
        }

        /// <summary>
        /// Backing field 
        /// </summary>
        private string _smsBody;
        public virtual string SMSBody
        {
            get { lock (syncObj) { return _smsBody; } }
            set { lock (syncObj) { _smsBody = value; } }
        }
    }
}
