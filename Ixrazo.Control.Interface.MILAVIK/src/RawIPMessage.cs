/*
 * Extends the raw message with the IP address and provider ID it belongs to, and the full
 * constructor accepts only TCP or UDP. The base constructor has already stored the medium and data
 * before the checks here run. The parameterless constructor skips these checks, which leaves
 * IPAddress null and the medium at its default.
 */
using Ixrazo.Utils.CommSIL;
using System;
using Ixrazo.Utils.CommSIL;
using System.Net;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RawIPMessage : RawCommunicationMessage
    {
        private IPAddress _ipAddress;
        private Guid _ipProviderID;

        public RawIPMessage()
            : base()
        {

        }

        public RawIPMessage(CommunicationMedium extCommMedium, Guid extIPProviderID, IPAddress extIPAddress, byte[] extData)
            : base(extCommMedium, extData)
        {
            // The null address is rejected first, so an unsupported medium combined with a null
            // address reports the address.
            if (extIPAddress == null)
            {
                throw new ArgumentNullException("extIPAddress");
            }
            // Only TCP and UDP store the address and provider; any other medium, SMS for example,
            // throws, so no object is produced.
            switch (extCommMedium)
            {
                case CommunicationMedium.TCP:
                case CommunicationMedium.UDP:
                    {
                        this._ipAddress = extIPAddress;
                        this._ipProviderID = extIPProviderID;
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException(
                            "extCommMedium", 
                            "supported communication mediums are TCP and UDP only");
                    }
            }
        }

        public virtual IPAddress IPAddress
        {
            get
            {
                return this._ipAddress;
            }
            set
            {
                if (value != null)
                {
                    this._ipAddress = value;
                }
                else
                {
                    this._ipAddress = new IPAddress();
                }
            }
        }

        public virtual Guid IPProviderID
        {
            get
            {
                return this._ipProviderID;
            }
            set
            {
                this._ipProviderID = value;
            }
        }

        /// <summary>
        /// Adds the provider and the address to the base log text; a null IPAddress is formatted as
        /// an empty string.
        /// </summary>
        public override String DetailsForLog()
        {
            if (Data == null)
            {
                return String.Format("RawIPMessage details: medium: {0}, IPProviderID: {1}, IPAddress: {2}, data: null", this.Medium, this.IPProviderID, this.IPAddress);
            }
            else
            {
                return String.Format("RawIPMessage details: medium: {0}, IPProviderID: {1}, IPAddress: {2}, data: {3}", this.Medium, this.IPProviderID, this.IPAddress, BitConverter.ToString(this.Data));
            }
        }
    }
}
