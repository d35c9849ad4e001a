// Stand-in for System.ServiceModel.PollingDuplexHttpBinding of the Silverlight SDK
// (System.ServiceModel.PollingDuplex.dll). Instead of polling an HTTP server it hands every
// message in-process to the server stand-in registered for the endpoint address
// (InProcessServiceHost). Messages are really encoded and decoded on the way (binary or text,
// SOAP 1.2 + WS-Addressing 1.0), as the HTTP transport did.
using System.ServiceModel.Channels;
using System.ServiceModel.PollingDuplex;
using System.Text;

namespace System.ServiceModel
{
    public class PollingDuplexHttpBinding : Binding
    {
        readonly PollingDuplexHttpSecurityMode securityMode;

        /// <param name="duplexMode">Kept for the client's settings: the in-process transport has no polls.</param>
        public PollingDuplexHttpBinding(PollingDuplexHttpSecurityMode securityMode, PollingDuplexMode duplexMode)
        {
            this.securityMode = securityMode;
            MaxBufferSize = 65536;
            MaxReceivedMessageSize = 65536;
            InactivityTimeout = TimeSpan.FromMinutes(10);
        }

        /// <summary>false: binary message encoding (as the client sets it); true: text.</summary>
        public bool UseTextEncoding { get; set; }

        public int MaxBufferSize { get; set; }

        public long MaxReceivedMessageSize { get; set; }

        /// <summary>Kept for the client's settings; the in-process session does not time out.</summary>
        public TimeSpan InactivityTimeout { get; set; }

        public override string Scheme
        {
            get { return securityMode == PollingDuplexHttpSecurityMode.Transport ? "https" : "http"; }
        }

        public override BindingElementCollection CreateBindingElements()
        {
            MessageEncodingBindingElement encoding = UseTextEncoding
                ? new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8)
                : new BinaryMessageEncodingBindingElement { MessageVersion = MessageVersion.Soap12WSAddressing10 };
            var transport = new InProcessTransportBindingElement(Scheme) { MaxReceivedMessageSize = MaxReceivedMessageSize };
            return new BindingElementCollection(new BindingElement[] { encoding, transport });
        }
    }
}
