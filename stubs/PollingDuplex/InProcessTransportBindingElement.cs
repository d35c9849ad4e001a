// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// the transport element that builds the in-process duplex session channel factory.
using System.ServiceModel.Channels;

using PollingDuplexStandIn;

namespace System.ServiceModel.PollingDuplex
{
    internal class InProcessTransportBindingElement : TransportBindingElement
    {
        readonly string scheme;

        public InProcessTransportBindingElement(string scheme)
        {
            this.scheme = scheme;
        }

        protected InProcessTransportBindingElement(InProcessTransportBindingElement other)
            : base(other)
        {
            scheme = other.scheme;
        }

        public override string Scheme
        {
            get { return scheme; }
        }

        public override BindingElement Clone()
        {
            return new InProcessTransportBindingElement(this);
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            return typeof(TChannel) == typeof(IDuplexSessionChannel);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            if (!CanBuildChannelFactory<TChannel>(context))
                throw new ArgumentException("Unsupported channel type: " + typeof(TChannel).Name, "TChannel");
            return (IChannelFactory<TChannel>)(object)new InProcessChannelFactory(this, context);
        }

        public override T GetProperty<T>(BindingContext context)
        {
            if (typeof(T) == typeof(MessageVersion))
                return (T)(object)MessageVersion.Soap12WSAddressing10;
            return base.GetProperty<T>(context);
        }
    }
}
