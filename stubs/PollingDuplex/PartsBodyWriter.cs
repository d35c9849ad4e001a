// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// writes a wrapped message body (<Op><param/>...</Op>) with DataContractSerializer, as the
// WCF operation formatter does.
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.Xml;

namespace System.ServiceModel.PollingDuplex
{
    internal sealed class PartsBodyWriter : BodyWriter
    {
        readonly string wrapperName;
        readonly string ns;
        readonly IList<KeyValuePair<PartInfo, object>> parts;
        readonly IEnumerable<Type> knownTypes;

        public PartsBodyWriter(string wrapperName, string ns, IList<KeyValuePair<PartInfo, object>> parts, IEnumerable<Type> knownTypes)
            : base(true)
        {
            this.wrapperName = wrapperName;
            this.ns = ns;
            this.parts = parts;
            this.knownTypes = knownTypes;
        }

        protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
        {
            writer.WriteStartElement(wrapperName, ns);
            foreach (KeyValuePair<PartInfo, object> part in parts)
                new DataContractSerializer(part.Key.Type, part.Key.Name, ns, knownTypes).WriteObject(writer, part.Value);
            writer.WriteEndElement();
        }
    }
}
