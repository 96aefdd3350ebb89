/*
 * Carries a single provider name, serialized to JSON through Newtonsoft attributes and to XML as a
 * VER element plus a ProviderName element. The read side picks ProviderName out of the node's
 * children by name and leaves other elements, VER included, alone.
 */
using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DataConnectionProvider : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string ProviderName { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "ProviderName"))
                {
                    // A repeated ProviderName element overwrites the earlier one; a missing one
                    // leaves the property unchanged.
                    ProviderName = element.Value;
                    continue;
                }

            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ProviderName", this.ProviderName);

        }
    }
}
