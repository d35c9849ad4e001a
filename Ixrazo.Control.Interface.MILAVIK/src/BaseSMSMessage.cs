/*
 * An SMS message with its coding, recipient and originator numbers and raw payload bytes, marked
 * for DataContract serialization. Setters store whatever they receive, including null. The getters
 * replace a null field with an empty string or a zero-length array and keep that value, so readers
 * never see null.
 */
using Ixrazo.Utils.CommSIL;
using System;
using System.Text;
using System.Runtime.Serialization;


namespace Ixrazo.Control.Interface.MILAVIK
{
		[DataContract]
    public class BaseSMSMessage :VersionedBusinessObjectBase
		{
			private SMS_CODING _encoding;
			private string _recipientTlfNum;
			private string _originatorTlfNum;
			private byte [] _data;

      [Obsolete]
      public BaseSMSMessage()
      {
      }

      /// <summary>
      /// Chains to the obsolete parameterless constructor, then assigns every value through its
      /// locking setter.
      /// </summary>
      public BaseSMSMessage(SMS_CODING extEncoding, string extRecipientTlfNum, string extOriginatorTlfNum, byte[] extData)
        : this()
      {
        Encoding = extEncoding;
        RecipientTlfNum = extRecipientTlfNum;
        OriginatorTlfNum = extOriginatorTlfNum;
        Data = extData;
      }


      [DataMember]
			public virtual SMS_CODING Encoding
			{
        get { lock (syncObj) { return _encoding; } }
        set { lock (syncObj) { _encoding = value; } }
			}

      [DataMember]
			public virtual string RecipientTlfNum
			{
        get { lock (syncObj) { if (_recipientTlfNum == null) { _recipientTlfNum = string.Empty; } return _recipientTlfNum; } }
        set { lock (syncObj) { _recipientTlfNum = value; } }
			}

			[DataMember]
			public virtual string OriginatorTlfNum
			{
        get { lock (syncObj) { if (_originatorTlfNum == null) { _originatorTlfNum = string.Empty; } return _originatorTlfNum; } }
        set { lock (syncObj) { _originatorTlfNum = value; } }
			}

			[DataMember]
			public virtual byte [] Data
			{
        // The stored array itself is returned, not a copy, so a caller that changes its bytes
        // changes the message's payload.
        get { lock (syncObj) { if (_data == null) { _data = new byte[0]; } return _data; } }
        set { lock (syncObj) { _data = value; } }
			}
	}
}
