// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// what a server method can know about the call it is serving (as OperationContext did on a real
// server): who calls (the user name and password that came with the message), the session that
// the call came on (for callbacks), and the message headers.
using System.ServiceModel.Channels;

namespace System.ServiceModel.PollingDuplex
{
    public sealed class ServiceCallContext
    {
        [ThreadStatic]
        static ServiceCallContext current;

        internal ServiceCallContext(InProcessClientSession session, string userName, string password, string action, MessageHeaders headers)
        {
            Session = session;
            UserName = userName;
            Password = password;
            Action = action;
            Headers = headers;
        }

        /// <summary>The call being served on this thread (null outside ServiceDispatcher.Dispatch).</summary>
        public static ServiceCallContext Current
        {
            get { return current; }
            internal set { current = value; }
        }

        public InProcessClientSession Session { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public string Action { get; private set; }

        public MessageHeaders Headers { get; private set; }

        /// <summary>The value of a message header, or default(T) when the message has none of that name.</summary>
        public T GetHeader<T>(string name, string ns)
        {
            int index = Headers.FindHeader(name, ns);
            return index < 0 ? default(T) : Headers.GetHeader<T>(index);
        }
    }
}
