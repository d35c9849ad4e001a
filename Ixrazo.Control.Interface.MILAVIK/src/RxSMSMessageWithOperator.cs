/*
 * Adds a GSMOperator value to a received SMS. Every SMS argument passes unchanged to RxSMSMessage,
 * and Operator is set once by the constructor and serialized as a data member.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	[DataContract]
	public class RxSMSMessageWithOperator : RxSMSMessage
	{
		#region Fields
		private GSMOperator _operator;
		#endregion Fields

		#region Constructors


        /// <summary>
        /// Operator stays at its type default here until a deserializer fills it.
        /// </summary>
        [Obsolete]
        public RxSMSMessageWithOperator() : base()
		{
            //parameterless constructor, only for deserialization
        }

        public RxSMSMessageWithOperator(string extRecipientTlfNum, string extOriginatorTlfNum, DateTime extSCTS, DateTime extRxTime, SMS_CODING extEncoding, byte[] extSMSData, GSMOperator extOperator)
            : base(extRecipientTlfNum, extOriginatorTlfNum, extSCTS, extRxTime, extEncoding, extSMSData)
		{
            // Runs only after the whole base constructor has finished, and uses the same inherited
            // lock.
            Operator = extOperator; 
        }
		#endregion Constructors

        #region Properties
		[DataMember]
        public virtual GSMOperator Operator
        {
            get 
			{
				lock (syncObj) 
				{
                    return _operator;
                }
			}
            private set 
			{
				lock (syncObj) 
				{
                    _operator = value;
                }
			}
        }
        #endregion Properties
	}
}
