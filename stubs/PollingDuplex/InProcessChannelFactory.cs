// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// creates the in-process duplex session channels; holds the message encoder and the client
// credentials (ClientCredentials.UserName) that go with each message.
using System.Collections.ObjectModel;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.PollingDuplex;
using System.ServiceModel.Description;

// Not in a System.ServiceModel* namespace: WCF takes communication objects there for its own and
// then skips their OnOpen/OnClose.
namespace PollingDuplexStandIn
{
    internal sealed class InProcessChannelFactory : ChannelFactoryBase<IDuplexSessionChannel>
    {
        readonly ClientCredentials credentials;

        public InProcessChannelFactory(InProcessTransportBindingElement transport, BindingContext context)
            : base(context.Binding)
        {
            ManualAddressing = transport.ManualAddressing;
            Collection<MessageEncodingBindingElement> encodings = context.BindingParameters.FindAll<MessageEncodingBindingElement>();
            MessageEncodingBindingElement encoding = encodings.Count > 0
                ? encodings[0]
                : new BinaryMessageEncodingBindingElement { MessageVersion = MessageVersion.Soap12WSAddressing10 };
            Encoder = encoding.CreateMessageEncoderFactory().Encoder;
            MessageVersion = Encoder.MessageVersion;
            credentials = context.BindingParameters.Find<ClientCredentials>();
        }

        public MessageEncoder Encoder { get; private set; }

        public MessageVersion MessageVersion { get; private set; }

        public bool ManualAddressing { get; private set; }

        /// <summary>User name and password as they stand now in the client's ClientCredentials.UserName.</summary>
        public void GetUserNameAndPassword(out string userName, out string password)
        {
            userName = credentials != null ? credentials.UserName.UserName : null;
            password = credentials != null ? credentials.UserName.Password : null;
        }

        public override T GetProperty<T>()
        {
            if (typeof(T) == typeof(MessageVersion))
                return (T)(object)MessageVersion;
            return base.GetProperty<T>();
        }

        protected override IDuplexSessionChannel OnCreateChannel(EndpointAddress address, Uri via)
        {
            return new InProcessDuplexSessionChannel(this, address, via ?? address.Uri);
        }

        protected override void OnOpen(TimeSpan timeout)
        {
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return Apm.Completed(callback, state);
        }

        protected override void OnEndOpen(IAsyncResult result)
        {
            Apm.End(result);
        }
    }
}
