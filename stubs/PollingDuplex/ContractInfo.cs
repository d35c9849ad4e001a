// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// what the server side reads from a contract interface by reflection: for each operation its
// Action, ReplyAction, the wrapped parameters (in, result, out), known types and fault contracts.
// Async-pattern operations (BeginOp/EndOp) and plain ones (Op) are both read.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System.ServiceModel.PollingDuplex
{
    /// <summary>
    /// Reads a contract interface once per type, caches the result for the whole process, and keeps
    /// its operations in two ordinal tables, one by Action and one by name; PartInfo, FaultInfo and
    /// OperationInfo are plain records that the constructor fills.
    /// </summary>
    internal sealed class PartInfo
    {
        public PartInfo(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }

        public Type Type { get; private set; }
    }

    internal sealed class FaultInfo
    {
        public Type DetailType;
        public string Action;
        public string Name;
        public string Namespace;
    }

    internal sealed class OperationInfo
    {
        public string Name;
        public string Action;
        public string ReplyAction;
        public bool IsOneWay;
        public string Namespace;
        public PartInfo[] InParts;
        public PartInfo ResultPart;
        public PartInfo[] OutParts;
        public Type[] KnownTypes;
        public FaultInfo[] Faults;
    }

    internal sealed class ContractInfo
    {
        static readonly ConcurrentDictionary<Type, ContractInfo> cache = new ConcurrentDictionary<Type, ContractInfo>();

        readonly Dictionary<string, OperationInfo> byAction = new Dictionary<string, OperationInfo>(StringComparer.Ordinal);
        readonly Dictionary<string, OperationInfo> byName = new Dictionary<string, OperationInfo>(StringComparer.Ordinal);

        public static ContractInfo Get(Type contractType)
        {
            return cache.GetOrAdd(contractType, t => new ContractInfo(t));
        }

        public string Namespace { get; private set; }

        public string Name { get; private set; }

        public OperationInfo FindByAction(string action)
        {
            OperationInfo op;
            return action != null && byAction.TryGetValue(action, out op) ? op : null;
        }

        public OperationInfo FindByName(string name)
        {
            OperationInfo op;
            return byName.TryGetValue(name, out op) ? op : null;
        }

        ContractInfo(Type contractType)
        {
            if (!contractType.IsInterface)
                throw new ArgumentException(contractType + " is not a contract interface.", nameof(contractType));
            ServiceContractAttribute sc = contractType.GetCustomAttribute<ServiceContractAttribute>();
            Namespace = sc != null && sc.Namespace != null ? sc.Namespace : "http://tempuri.org/";
            Name = sc != null && sc.Name != null ? sc.Name : contractType.Name;
            string prefix = Namespace.EndsWith("/") ? Namespace : Namespace + "/";

            var contractKnownTypes = KnownTypes(contractType.GetCustomAttributes<ServiceKnownTypeAttribute>(), contractType).ToList();
            List<MethodInfo> all = new[] { contractType }.Concat(contractType.GetInterfaces()).SelectMany(t => t.GetMethods()).ToList();

            foreach (MethodInfo m in all)
            {
                OperationContractAttribute oc = m.GetCustomAttribute<OperationContractAttribute>();
                if (oc == null)
                    continue;
                bool isAsync = oc.AsyncPattern && m.Name.StartsWith("Begin", StringComparison.Ordinal);
                string name = oc.Name ?? (isAsync ? m.Name.Substring(5) : m.Name);
                var op = new OperationInfo
                {
                    Name = name,
                    Namespace = Namespace,
                    IsOneWay = oc.IsOneWay,
                };
                op.Action = oc.Action ?? prefix + Name + "/" + name;
                op.ReplyAction = oc.ReplyAction ?? prefix + Name + "/" + name + "Response";

                ParameterInfo[] ps = m.GetParameters();
                if (isAsync)
                    ps = ps.Take(Math.Max(0, ps.Length - 2)).ToArray();
                op.InParts = ps.Where(p => !p.IsOut).Select(Part).ToArray();

                MethodInfo resultMethod = m;
                IEnumerable<ParameterInfo> outs;
                if (isAsync)
                {
                    resultMethod = all.FirstOrDefault(e => e.Name == "End" + m.Name.Substring(5));
                    if (resultMethod == null)
                        throw new InvalidOperationException("No End method for " + m.Name + " in " + contractType + ".");
                    ParameterInfo[] eps = resultMethod.GetParameters();
                    outs = eps.Take(eps.Length - 1);
                }
                else
                {
                    outs = ps.Where(p => p.ParameterType.IsByRef);
                }
                op.OutParts = outs.Select(Part).ToArray();
                if (resultMethod.ReturnType != typeof(void))
                {
                    MessageParameterAttribute mp = resultMethod.ReturnParameter.GetCustomAttribute<MessageParameterAttribute>();
                    op.ResultPart = new PartInfo(mp != null && mp.Name != null ? mp.Name : name + "Result", resultMethod.ReturnType);
                }

                var known = new List<Type>(contractKnownTypes);
                known.AddRange(KnownTypes(m.GetCustomAttributes<ServiceKnownTypeAttribute>(), contractType));
                if (resultMethod != m)
                    known.AddRange(KnownTypes(resultMethod.GetCustomAttributes<ServiceKnownTypeAttribute>(), contractType));
                op.KnownTypes = known.Distinct().ToArray();

                op.Faults = m.GetCustomAttributes<FaultContractAttribute>().Select(f => new FaultInfo
                {
                    DetailType = f.DetailType,
                    Action = f.Action,
                    Name = f.Name,
                    Namespace = f.Namespace,
                }).ToArray();

                // If two operations share a name or an Action, the later one silently replaces the
                // earlier one here, whereas WCF rejects a contract that has two operations with
                // the same name.
                byAction[op.Action] = op;
                byName[name] = op;
            }
        }

        static PartInfo Part(ParameterInfo p)
        {
            MessageParameterAttribute mp = p.GetCustomAttribute<MessageParameterAttribute>();
            Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
            return new PartInfo(mp != null && mp.Name != null ? mp.Name : p.Name, t);
        }

        static IEnumerable<Type> KnownTypes(IEnumerable<ServiceKnownTypeAttribute> attributes, Type contractType)
        {
            foreach (ServiceKnownTypeAttribute a in attributes)
            {
                if (a.Type != null)
                {
                    yield return a.Type;
                }
                else if (a.MethodName != null)
                {
                    MethodInfo provider = (a.DeclaringType ?? contractType).GetMethod(a.MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                    var types = provider != null ? provider.Invoke(null, new object[] { null }) as IEnumerable<Type> : null;
                    if (types != null)
                        foreach (Type t in types)
                            yield return t;
                }
            }
        }
    }
}
