/*
 * Stores a row's total columns as nested column-structure objects. A row's XML holds column XML,
 * which in turn holds entry XML, each level kept as escaped text inside its parent.
 */
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartTotalRowStructure: ChartTotalRow
    {
        const byte VER = 0;

        [JsonProperty]
        public List<ChartTotalRowColumnStructure> TotalColumns { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";
                if (IsEqual(tmp, "TotalColumns"))
                {
                    List<ChartTotalRowColumnStructure> TotalColumnsTmp = new List<ChartTotalRowColumnStructure>();
                    // Each column is parsed from its element's text and filled by its own
                    // FillFromXml. The list order matches the document order.
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        ChartTotalRowColumnStructure tmpClass = new ChartTotalRowColumnStructure();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        TotalColumnsTmp.Add(tmpClass);
                    }
                    this.TotalColumns = TotalColumnsTmp;
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER + "");
            // When TotalColumns is null, no element is written, so reading that XML leaves
            // TotalColumns as it was, which is null for a new instance.
            if (this.TotalColumns != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("TotalColumns");
                node.Add(collNode);
                foreach (var item in this.TotalColumns)
                {
                    WriteString(collNode, "ChartTotalRowColumnStructure", item.ToXml() + "");
                }
            }
        }
    }
}
