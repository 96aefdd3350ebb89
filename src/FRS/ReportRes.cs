/*
 * Holds LGID, a table name and the report's text parts (title, subtitle, comments and footer). It
 * converts them to and from XML child elements after the base object's XML and writes a VER
 * element of 0.
 */
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class ReportRes : DataTransferObject2
    {
        [JsonProperty]
        public string LGID { get; set; }

        [JsonProperty]
        public string TableName { get; set; }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string SubTitle { get; set; }

        [JsonProperty]
        public string Comments { get; set; }

        [JsonProperty]
        public string Footer { get; set; }

        const byte VER = 0;

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();
                // The first two checks form an else-if pair and the last four are separate ifs.
                // Each compares against a different name, so an element still sets at most one
                // property. Unknown names, including VER, are ignored, and a missing element
                // leaves its property unchanged.
                if (IsEqual(name, "LGID"))
                    LGID = n.Value;
                else if (IsEqual(name, "TableName"))
                    TableName = n.Value;
                if (IsEqual(name, "Title"))
                    Title = n.Value;
                if (IsEqual(name, "SubTitle"))
                    SubTitle = n.Value;
                if (IsEqual(name, "Comments"))
                    Comments = n.Value;
                if (IsEqual(name, "Footer"))
                    Footer = n.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "LGID", LGID);
            WriteString(node, "TableName", TableName);
            WriteString(node, "Title", Title);
            WriteString(node, "SubTitle", SubTitle);
            WriteString(node, "Comments", Comments);
            WriteString(node, "Footer", Footer);
        }
    }
}
