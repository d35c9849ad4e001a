// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// the server side's operation dispatch, as the WCF service runtime did it. It finds the operation
// by the message's Action in the contract interface (the client's contract will do: BeginOp/EndOp
// or plain Op), reads the wrapped parameters with DataContractSerializer, calls the service
// object's public method named like the operation (Op, parameters bound by name; out parameters
// for the End method's out parameters), and answers OpResponse/OpResult with the ReplyAction and
// RelatesTo. A FaultException<TDetail> thrown by the method goes back as the contract's fault
// (the client gets FaultException<TDetail>); other exceptions go back as a plain fault.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.Xml;

namespace System.ServiceModel.PollingDuplex
{
    public sealed class ServiceDispatcher
    {
        const string DefaultFaultAction = "http://www.w3.org/2005/08/addressing/soap/fault";

        static readonly ConcurrentDictionary<Tuple<Type, string>, MethodInfo> methods = new ConcurrentDictionary<Tuple<Type, string>, MethodInfo>();

        readonly ContractInfo contract;

        /// <param name="contractType">The [ServiceContract] interface (e.g. the client's generated one).</param>
        /// <param name="service">The object whose public methods serve the operations, by name.</param>
        public ServiceDispatcher(Type contractType, object service)
        {
            if (contractType == null)
                throw new ArgumentNullException(nameof(contractType));
            if (service == null)
                throw new ArgumentNullException(nameof(service));
            contract = ContractInfo.Get(contractType);
            ContractType = contractType;
            Service = service;
        }

        public Type ContractType { get; private set; }

        public object Service { get; private set; }

        /// <summary>
        /// Serves one request: returns the reply (or fault) message to send back, null for a
        /// one-way operation. ServiceCallContext.Current is set while the method runs.
        /// </summary>
        public Message Dispatch(Message request, InProcessClientSession session, string userName, string password)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));
            MessageVersion version = request.Version;
            string action = request.Headers.Action;
            UniqueId messageId = request.Headers.MessageId;
            OperationInfo op = contract.FindByAction(action);
            if (op == null)
            {
                request.Close();
                Console.Error.WriteLine("ServiceDispatcher: no operation of " + ContractType.Name + " has the action " + action);
                // The fault code here is a plain ActionNotSupported code, whereas WCF answers an
                // unknown action with a Sender code carrying the WS-Addressing ActionNotSupported
                // subcode.
                return Reply(CreateFault(version, new FaultCode("ActionNotSupported"), "No operation has the action " + action + ".", DefaultFaultAction), messageId);
            }

            MethodInfo method = FindMethod(op);
            if (method == null)
            {
                request.Close();
                Console.Error.WriteLine("ServiceDispatcher: " + Service.GetType().Name + " has no method " + op.Name);
                // The missing method is answered on each call with a Receiver fault, whereas a WCF
                // ServiceHost refuses to open when the service type does not implement the
                // contract interface.
                return op.IsOneWay ? null : Reply(CreateFault(version, new FaultCode("Receiver"), "The server does not implement " + op.Name + ".", DefaultFaultAction), messageId);
            }

            Dictionary<string, object> values;
            var headers = new MessageHeaders(request.Headers);
            try
            {
                values = ReadParts(request, op);
            }
            finally
            {
                request.Close();
            }

            ParameterInfo[] ps = method.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Type t = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
                object value;
                if (!ps[i].IsOut && (values.TryGetValue(ps[i].Name, out value) || TryGetIgnoreCase(values, ps[i].Name, out value)))
                    args[i] = value ?? Default(t);
                else
                    args[i] = ps[i].HasDefaultValue && !ps[i].IsOut ? ps[i].DefaultValue : Default(t);
            }

            object result;
            ServiceCallContext previous = ServiceCallContext.Current;
            ServiceCallContext.Current = new ServiceCallContext(session, userName, password, action, headers);
            try
            {
                result = method.Invoke(Service, args);
            }
            catch (TargetInvocationException ex)
            {
                if (op.IsOneWay)
                {
                    Console.Error.WriteLine("ServiceDispatcher: one-way " + op.Name + " failed: " + ex.InnerException);
                    return null;
                }
                return Reply(CreateFault(version, op, ex.InnerException), messageId);
            }
            finally
            {
                ServiceCallContext.Current = previous;
            }
            if (op.IsOneWay)
                return null;

            var parts = new List<KeyValuePair<PartInfo, object>>();
            if (op.ResultPart != null)
                parts.Add(new KeyValuePair<PartInfo, object>(op.ResultPart, method.ReturnType == typeof(void) ? Default(op.ResultPart.Type) : result));
            foreach (PartInfo part in op.OutParts)
            {
                int i = Array.FindIndex(ps, p => p.ParameterType.IsByRef && p.Name == part.Name);
                if (i < 0)
                    i = Array.FindIndex(ps, p => p.ParameterType.IsByRef && string.Equals(p.Name, part.Name, StringComparison.OrdinalIgnoreCase));
                parts.Add(new KeyValuePair<PartInfo, object>(part, i >= 0 ? args[i] : Default(part.Type)));
            }
            Message reply = Message.CreateMessage(version, op.ReplyAction, new PartsBodyWriter(op.Name + "Response", op.Namespace, parts, op.KnownTypes));
            return Reply(reply, messageId);
        }

        static Message Reply(Message reply, UniqueId relatesTo)
        {
            if (relatesTo != null)
                reply.Headers.RelatesTo = relatesTo;
            return reply;
        }

        static bool TryGetIgnoreCase(Dictionary<string, object> values, string name, out object value)
        {
            foreach (KeyValuePair<string, object> kv in values)
                if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    value = kv.Value;
                    return true;
                }
            value = null;
            return false;
        }

        internal static object Default(Type t)
        {
            return t.IsValueType && t != typeof(void) ? Activator.CreateInstance(t) : null;
        }

        /// <summary>
        /// The method is chosen by public name and by how many parameter names match the contract's
        /// parts, so the service object need not implement the contract interface, unlike WCF,
        /// which maps operations through the interface.
        /// </summary>
        MethodInfo FindMethod(OperationInfo op)
        {
            Type serviceType = Service.GetType();
            return methods.GetOrAdd(Tuple.Create(serviceType, op.Name), key =>
            {
                var names = new HashSet<string>(op.InParts.Concat(op.OutParts).Select(p => p.Name), StringComparer.OrdinalIgnoreCase);
                return serviceType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => m.Name == op.Name && !m.IsGenericMethodDefinition)
                    .OrderByDescending(m => m.GetParameters().Count(p => names.Contains(p.Name)))
                    .ThenBy(m => m.GetParameters().Length)
                    .FirstOrDefault();
            });
        }

        static Dictionary<string, object> ReadParts(Message request, OperationInfo op)
        {
            var values = new Dictionary<string, object>(StringComparer.Ordinal);
            if (request.IsEmpty)
                return values;
            using (XmlDictionaryReader reader = request.GetReaderAtBodyContents())
            {
                reader.MoveToContent();
                if (reader.IsEmptyElement)
                    return values;
                reader.ReadStartElement();
                while (reader.MoveToContent() == XmlNodeType.Element)
                {
                    // Parts are matched by local name only and the element's namespace is not
                    // checked, unlike the WCF formatter, which expects each part by name and
                    // namespace.
                    PartInfo part = op.InParts.FirstOrDefault(p => p.Name == reader.LocalName);
                    if (part == null)
                    {
                        reader.Skip();
                        continue;
                    }
                    values[part.Name] = new DataContractSerializer(part.Type, part.Name, reader.NamespaceURI, op.KnownTypes).ReadObject(reader);
                }
            }
            return values;
        }

        static Message CreateFault(MessageVersion version, FaultCode code, string reason, string action)
        {
            return Message.CreateMessage(version, code, reason, action);
        }

        static Message CreateFault(MessageVersion version, OperationInfo op, Exception ex)
        {
            var fault = ex as FaultException;
            if (fault == null)
            {
                Console.Error.WriteLine("ServiceDispatcher: " + op.Name + " failed: " + ex);
                // The exception's own message goes back to the client, unlike WCF with its default
                // IncludeExceptionDetailInFaults of false, which sends only a generic
                // internal-error reason.
                return CreateFault(version, new FaultCode("Receiver"), ex.Message, DefaultFaultAction);
            }
            FaultCode code = fault.Code ?? new FaultCode("Sender");
            FaultReason reason = fault.Reason ?? new FaultReason(fault.Message);
            Type type = fault.GetType();
            while (type != null && !(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(FaultException<>)))
                type = type.BaseType;
            if (type == null)
                return Message.CreateMessage(version, code, reason.ToString(), fault.Action ?? DefaultFaultAction);

            Type detailType = type.GetGenericArguments()[0];
            object detail = type.GetProperty("Detail").GetValue(fault);
            FaultInfo info = op.Faults.FirstOrDefault(f => f.DetailType == detailType) ?? op.Faults.FirstOrDefault(f => f.DetailType.IsAssignableFrom(detailType));
            string action = info != null && info.Action != null ? info.Action : fault.Action ?? op.Action + detailType.Name + "Fault";
            // The detail is written by its data contract (name and namespace as the fault contract gives them).
            return Message.CreateMessage(version, code, reason.ToString(), detail, action);
        }
    }
}
