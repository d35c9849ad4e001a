/*
 * Carries a received SMS: the recipient and originator numbers, the coding and the raw bytes go to
 * BaseSMSMessage, and this class adds the SCTS time and the receive time. Both are data contract
 * members with private setters, so only the constructor or a deserializer sets them.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	[DataContract]
	public class RxSMSMessage : BaseSMSMessage
	{
		#region Fields

        private DateTime _scts;
		private DateTime _rxTime;

		#endregion Fields

		#region Constructors

        /// <summary>
        /// Marked obsolete so that direct calls produce a compiler warning; SCTS and RxTime stay at
        /// default(DateTime).
        /// </summary>
        [Obsolete]
		public RxSMSMessage() : base()
		{
            //parameterless constructor, only for deserialization
		}

        /// <summary>
        /// The base constructor takes its arguments in a different order: encoding first, then
        /// recipient, originator and data.
        /// </summary>
        public RxSMSMessage(string extRecipientTlfNum, string extOriginatorTlfNum, DateTime extSCTS, DateTime extRxTime, SMS_CODING extEncoding, byte[] extSMSData)
            : base(extEncoding, extRecipientTlfNum, extOriginatorTlfNum, extSMSData)
		{
            SCTS = extSCTS;
			RxTime = extRxTime;
		}

		#endregion Constructors

        #region Properties

		[DataMember]
        public virtual DateTime SCTS
        {
            get 
			{
				// syncObj is not declared in this class; it comes from the BaseSMSMessage chain,
				// so these fields share the base fields' lock.
				lock (syncObj) 
				{
                    return _scts;
                }
			}
            private set 
			{
				lock (syncObj) 
				{
                    _scts = value;
                }
			}
        }
		[DataMember]
		public virtual DateTime RxTime
		{
			get 
			{
				lock (syncObj) 
				{
                    return _rxTime;
                }
			}
			private set 
			{
				lock (syncObj) 
				{
                    _rxTime = value;
                }
			}
		}

		#endregion Properties
	}
}
