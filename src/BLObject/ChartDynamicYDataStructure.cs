/*
 * Adds a list of ChartDynamicYRow rows to ChartDynamicYDataComposition and converts it to and from
 * XML. Each row is written as its own XML text inside a Rows element, and each row nests its
 * ChartDynamicYCell values the same way. One structure thus carries a whole table of X labels and
 * their Y values.
 */
using Foresight.ServiceModel;
using Foresight.Data;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartDynamicYDataStructure : ChartDynamicYDataComposition
    {
        private const byte VER = 0;

        /// <summary>
        /// Danh sách các Dòng dữ liệu
        /// </summary>
        [JsonProperty]
        public List<ChartDynamicYRow> Rows { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "Rows"))
                {
                    // The list is rebuilt whenever Rows is present, so rows from an earlier read
                    // are replaced, not merged. Rows come back in the order their elements appear.
                    List<ChartDynamicYRow> list = new List<ChartDynamicYRow>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        ChartDynamicYRow data = new ChartDynamicYRow();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        list.Add(data);
                    }
                    this.Rows = list;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            // A null Rows list writes nothing, while an empty list writes an empty Rows element
            // that reads back as an empty list.
            if (this.Rows != null)
            {
                XElement valueNode = new XElement("Rows");
                node.Add(valueNode);
                
                foreach (ChartDynamicYRow data in this.Rows)
                {
                    WriteString(valueNode, "ChartDynamicYRow", data.ToXml().ToString());
                }
            }
        }
    }
}
