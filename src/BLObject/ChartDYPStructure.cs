/*
 * Extends ChartDynamicYProportion with a list of ChartDynamicYColor entries and carries that list
 * through XML. Serialization writes the base fields and a version, then a ProportionColors element
 * whose children each hold one color's XML as text. Reading parses each child's text back into a
 * new ChartDynamicYColor.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartDYPStructure : ChartDynamicYProportion
    {
        private const byte VER = 0;

        [JsonProperty]
        public List<ChartDynamicYColor> ProportionColors { get; set; }
        /// <summary>
        /// A missing ProportionColors element leaves the list untouched, and an empty one yields an
        /// empty list. Any child whose text is not well-formed XML makes XElement.Parse throw.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "ProportionColors"))
                {
                    List<ChartDynamicYColor> values = new List<ChartDynamicYColor>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        ChartDynamicYColor data = new ChartDynamicYColor();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        values.Add(data);
                    }
                    this.ProportionColors = values;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // A null list is omitted, so on a fresh instance it reads back as null rather than as
            // an empty list.
            if (this.ProportionColors != null)
            {
                XElement valueNode = new XElement("ProportionColors");
                node.Add(valueNode);


                foreach (ChartDynamicYColor data in this.ProportionColors)
                {
                    WriteString(valueNode, "ChartDynamicYColor", data.ToXml().ToString());
                }
            }
        }
    }
}
