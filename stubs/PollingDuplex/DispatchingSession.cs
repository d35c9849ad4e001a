// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// a ready server session: each client message goes to a ServiceDispatcher, and its reply or
// fault goes back to the client.
using System.ServiceModel.Channels;

namespace System.ServiceModel.PollingDuplex
{
    public class DispatchingSession : IInProcessSession
    {
        public DispatchingSession(InProcessClientSession client, ServiceDispatcher dispatcher)
        {
            if (client == null)
                throw new ArgumentNullException(nameof(client));
            if (dispatcher == null)
                throw new ArgumentNullException(nameof(dispatcher));
            Client = client;
            Dispatcher = dispatcher;
        }

        public InProcessClientSession Client { get; private set; }

        public ServiceDispatcher Dispatcher { get; private set; }

        /// <summary>Raised when the client's channel has closed.</summary>
        public event EventHandler Closed;

        public virtual void OnMessage(Message message, string userName, string password)
        {
            Message reply = Dispatcher.Dispatch(message, Client, userName, password);
            if (reply != null)
                Client.Send(reply);
        }

        public virtual void OnClosed()
        {
            EventHandler h = Closed;
            if (h != null)
                h(this, EventArgs.Empty);
        }
    }
}
