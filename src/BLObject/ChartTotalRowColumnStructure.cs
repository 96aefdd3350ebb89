/*
 * Adds a list of total entries to the row-column type it extends. The list is written as a wrapper
 * element whose children each hold one entry's XML as text. The base's fields are written first,
 * so this level's elements follow them in the node.
 */
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartTotalRowColumnStructure: ChartTotalRowColumn
    {
        const byte VER = 0;

        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartTotalRowColumnObject> TotalStructure { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Only the TotalStructure element is handled here. A new list replaces any earlier
            // one, and a missing element leaves the property untouched.
            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";

                if (IsEqual(tmp, "TotalStructure"))
                {
                    List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartTotalRowColumnObject> TotalStructureTmp = new List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartTotalRowColumnObject>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartTotalRowColumnObject tmpClass = new DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartTotalRowColumnObject();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        TotalStructureTmp.Add(tmpClass);
                    }
                    this.TotalStructure = TotalStructureTmp;
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            // Each level of a hierarchy that writes VER this way adds its own VER element, so one
            // node can carry several. None of these methods reads VER back.
            WriteString(node, "VER", VER + "");

            if (this.TotalStructure != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("TotalStructure");
                node.Add(collNode);
                foreach (var item in this.TotalStructure)
                {
                    WriteString(collNode, "ChartTotalRowColumnObject", item.ToXml() + "");
                }
            }
        }
    }
}
