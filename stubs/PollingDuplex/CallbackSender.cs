// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// the server's side of duplex callbacks: sends one-way messages with the callback contract's
// Action and wrapped parameters to one client session.
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel.Channels;

namespace System.ServiceModel.PollingDuplex
{
    public sealed class CallbackSender<TCallback> where TCallback : class
    {
        readonly ContractInfo contract;

        public CallbackSender(InProcessClientSession session)
        {
            if (session == null)
                throw new ArgumentNullException(nameof(session));
            Session = session;
            contract = ContractInfo.Get(typeof(TCallback));
            TCallback proxy = DispatchProxy.Create<TCallback, CallbackProxy>();
            ((CallbackProxy)(object)proxy).Target = (m, args) => Send(m.Name, args);
            Proxy = proxy;
        }

        public InProcessClientSession Session { get; private set; }

        /// <summary>The callback contract: each call sends its one-way message to the client.</summary>
        public TCallback Proxy { get; private set; }

        /// <summary>Sends the callback operation by name with its arguments in order; false if the session has ended.</summary>
        public bool Send(string operationName, params object[] args)
        {
            OperationInfo op = contract.FindByName(operationName);
            if (op == null)
                throw new ArgumentException(typeof(TCallback).Name + " has no operation " + operationName + ".", nameof(operationName));
            if (!Session.IsOpen)
                return false;
            args = args ?? new object[0];
            var parts = new List<KeyValuePair<PartInfo, object>>();
            for (int i = 0; i < op.InParts.Length; i++)
                parts.Add(new KeyValuePair<PartInfo, object>(op.InParts[i], i < args.Length ? args[i] : ServiceDispatcher.Default(op.InParts[i].Type)));
            Message message = Message.CreateMessage(Session.MessageVersion, op.Action, new PartsBodyWriter(op.Name, op.Namespace, parts, op.KnownTypes));
            return Session.Send(message);
        }
    }

    /// <summary>The dispatch proxy behind CallbackSender.Proxy.</summary>
    internal class CallbackProxy : DispatchProxy
    {
        internal Func<MethodInfo, object[], bool> Target;

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Target(targetMethod, args);
            return null;
        }
    }
}
