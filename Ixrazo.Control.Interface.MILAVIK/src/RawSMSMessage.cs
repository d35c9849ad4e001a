/*
 * Serves as the base for SMS payloads: it fixes the medium to SMS and adds the phone number and
 * text coding. A null number throws in the full constructor but becomes an empty string through
 * the setter. The parameterless constructor leaves TlfNum null.
 */
using Ixrazo.Utils.CommSIL;
using System;
using System.Text;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RawSMSMessage : RawCommunicationMessage
    {
        private string tlfNum;
        private SMS_CODING encoding;

        public RawSMSMessage()
            : base()
        {

        }

        public RawSMSMessage(string extTlfNum, SMS_CODING extEncoding, byte[] extData)
            : base(CommunicationMedium.SMS, extData)
        {
            if (extTlfNum == null)
            {
                throw new ArgumentNullException("extTlfNum");
            }
            this.tlfNum = extTlfNum;
            this.encoding = extEncoding;
        }

        /// <summary>
        /// TlfNum is not checked for format or length; the only normalization is that null becomes
        /// an empty string.
        /// </summary>
        public virtual string TlfNum
        {
            get
            {
                return tlfNum;
            }
            set
            {
                if (value != null)
                {
                    tlfNum = value;
                }
                else
                {
                    tlfNum = String.Empty;
                }
            }
        }

        public virtual SMS_CODING Encoding
        {
            get
            {
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }
    }
}
