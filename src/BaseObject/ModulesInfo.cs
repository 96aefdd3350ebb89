/*
 * Pairs an IID with one string of content, FContent, and moves both through JSON, a mapped data
 * table and XML. OnXmlSerialize writes the base content, a VER marker and the two strings.
 * OnXmlDeserialize reads the base first, then copies the IID and FContent child elements and
 * ignores all other children.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System.Xml.Linq;

    [JsonObject]
    public class ModulesInfo : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty, FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [FIDatatableColumnMapping("FContent"), JsonProperty]
        public string FContent { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "IID"))
                {
                    this.IID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "FContent"))
                {
                    // FContent takes the element's whole text value, so any nested child elements
                    // would be flattened into their concatenated text.
                    this.FContent = element.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteString(node, "IID", this.IID);
            DataTransferObject2.WriteString(node, "FContent", this.FContent);
        }
    }
}
