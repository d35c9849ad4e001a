/*
 * Describes an SMS received on a GSM_DEVICE by adding the receiving device and an optional
 * service-center time to the SMS payload, number and encoding. The full constructor sets the
 * medium to SMS through RawSMSMessage, which also rejects a null number.
 */
using Ixrazo.Utils.CommSIL;
using System;
using System.Text;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RawRxSMSMessage : RawSMSMessage
    {
        private GSM_DEVICE rxDevice;
        /// <summary>
        /// This is nullable so a message can exist without a service-center timestamp.
        /// </summary>
        private DateTime? serviceCenterTime;

        public RawRxSMSMessage()
            : base()
        {

        }

        public RawRxSMSMessage(GSM_DEVICE extRxDevice, DateTime? extServiceCenterTime, string extTlfNum, SMS_CODING extEncoding, byte[] extData)
            : base(extTlfNum, extEncoding, extData)
        {
            this.rxDevice = extRxDevice;
            this.serviceCenterTime = extServiceCenterTime;
        }

        /// <summary>
        /// RxDevice and ServiceCenterTime are not virtual, unlike the inherited properties, so
        /// subclasses cannot override them.
        /// </summary>
        public GSM_DEVICE RxDevice
        {
            get
            {
                return rxDevice;
            }
            set
            {
                rxDevice = value;
            }
        }

        public DateTime? ServiceCenterTime
        {
            get
            {
                return serviceCenterTime;
            }
            set
            {
                serviceCenterTime = value;
            }
        }

        /// <summary>
        /// SCTS in the log is ServiceCenterTime. When it has no value, String.Format prints it as
        /// empty text, giving for example "SCTS: , tlf num: ...".
        /// </summary>
        public override String DetailsForLog()
        {
            if (Data == null)
            {
                return String.Format("RawRxSMSMessage details: medium: {0}, device: {1}, SCTS: {2}, tlf num: {3}, encoding: {4}, data: null", this.Medium, this.RxDevice, this.ServiceCenterTime, this.TlfNum, this.Encoding);
            }
            else
            {
                return String.Format("RawRxSMSMessage details: medium: {0}, device: {1}, SCTS: {2}, tlf num: {3}, encoding: {4}, data: {5}", this.Medium, this.RxDevice, this.ServiceCenterTime, this.TlfNum, this.Encoding, BitConverter.ToString(this.Data));
            }
        }
    }
}
