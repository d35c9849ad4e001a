/*
 * Describes an outgoing SMS by adding an operator, a ValidityMin value and a retry count on top of
 * the SMS number, coding and payload. The full constructor stores these three values as passed, so
 * a zero or negative ValidityMin is kept as given, while the null-number check and the SMS medium
 * come from RawSMSMessage.
 */
using Ixrazo.Utils.CommSIL;
using System;
using System.Text;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RawTxSMSMessage : RawSMSMessage
    {
        private GSMOperator gsmOperator;
        private int validityMin;
        /// <summary>
        /// The retry count is a byte, so it is limited to the range 0–255.
        /// </summary>
        private byte repeatOnErrorCount;

        public RawTxSMSMessage()
            : base()
        {

        }

        public RawTxSMSMessage(GSMOperator extOperator, int extValidityMin, byte extRepeatOnErrorCount, string extTlfNum, SMS_CODING extEncoding, byte[] extData)
            : base(extTlfNum, extEncoding, extData)
        {
            this.gsmOperator = extOperator;
            this.validityMin = extValidityMin;
            this.repeatOnErrorCount = extRepeatOnErrorCount;
        }

        public virtual GSMOperator Operator
        {
            get
            {
                return gsmOperator;
            }
            set
            {
                gsmOperator = value;
            }
        }

        public virtual int ValidityMin
        {
            get
            {
                return validityMin;
            }
            set
            {
                validityMin = value;
            }
        }

        public virtual byte RepeatOnErrorCount
        {
            get
            {
                return repeatOnErrorCount;
            }
            set
            {
                repeatOnErrorCount = value;
            }
        }

        /// <summary>
        /// Unlike the received-SMS log line, this one shows the operator and leaves out ValidityMin
        /// and RepeatOnErrorCount.
        /// </summary>
        public override String DetailsForLog()
        {
            if (Data == null)
            {
                return String.Format("RawTxSMSMessage details: medium: {0}, operator: {1}, tlf num: {2}, encoding: {3}, data: null", this.Medium, this.Operator, this.TlfNum, this.Encoding);
            }
            else
            {
                return String.Format("RawTxSMSMessage details: medium: {0}, operator: {1}, tlf num: {2}, encoding: {3}, data: {4}", this.Medium, this.Operator, this.TlfNum, this.Encoding, BitConverter.ToString(this.Data));
            }
        }
    }
}
