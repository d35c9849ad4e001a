/*
 * Marks an IP message as received by adding a receive time, stored exactly as the caller passes
 * it. Its full constructor inherits the TCP/UDP check and the non-null address check from
 * RawIPMessage.
 */
using Ixrazo.Utils.CommSIL;
using System;
using Ixrazo.Utils.CommSIL;
using System.Net;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RawRxIPMessage : RawIPMessage
    {
        private DateTime _rxTimeUTC;

        public RawRxIPMessage()
            : base()
        {

        }

        public RawRxIPMessage(DateTime extRxTimeUTC, CommunicationMedium extCommMedium, Guid extIPProviderID, IPAddress extIPAddress, byte[] extData)
            : base(extCommMedium, extIPProviderID, extIPAddress, extData)
        {
            // The DateTime is kept as given; its Kind is neither checked nor converted.
            this._rxTimeUTC = extRxTimeUTC;
        }

        public virtual DateTime RxTimeUTC
        {
            get
            {
                return this._rxTimeUTC;
            }
            set
            {
                this._rxTimeUTC = value;
            }
        }

        /// <summary>
        /// Uses the same layout as the parent's log line with RxTimeUTC inserted before the
        /// address, and the type prefix tells received messages apart.
        /// </summary>
        public override String DetailsForLog()
        {
            if (Data == null)
            {
                return String.Format("RawRxIPMessage details: medium: {0}, IPProviderID: {1}, RxTimeUTC: {2}, IPAddress: {3}, data: null", this.Medium, this.IPProviderID, this.RxTimeUTC, this.IPAddress);
            }
            else
            {
                return String.Format("RawRxIPMessage details: medium: {0}, IPProviderID: {1}, RxTimeUTC: {2}, IPAddress: {3}, data: {4}", this.Medium, this.IPProviderID, this.RxTimeUTC, this.IPAddress, BitConverter.ToString(this.Data));
            }
        }
    }
}
