/*
 * Holds a cell ID and the text entered for it, and moves both through XML child elements on top of
 * the base object's XML, writing a VER element of 0.
 */
using Foresight.ServiceModel;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class CellTextValue : DataTransferObject2
    {
        [JsonProperty]
        public string CellIID { get; set; }

        [JsonProperty]
        public string EnterText { get; set; }

        const byte VER = 0;
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();
                // Elements with other names, including VER, are ignored. A missing CellIID or
                // EnterText element leaves that property as it was.
                if (IsEqual(name, "CellIID"))
                    CellIID = n.Value;
                else if (IsEqual(name, "EnterText"))
                    EnterText = n.Value;
                
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "CellIID", CellIID);
            WriteString(node, "EnterText", EnterText);
        }
    }
}
