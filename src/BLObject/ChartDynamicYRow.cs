/*
 * Represents one chart row: an X label plus the Y cells that belong to it, with XML conversion for
 * both. The label is a plain text element, and the cells sit in a YValues element whose children
 * each hold one cell's XML as text. For example, a row with XValue "Jan" and two cells serializes
 * to an XValue element and a YValues element with two ChartDynamicYCell children.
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
    public class ChartDynamicYRow : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// Trục X
        /// </summary>
        [JsonProperty]
        public string XValue { get; set; }
        /// <summary>
        /// Danh sách dữ liệu của các trục y mà dòng này cần
        /// </summary>
        [JsonProperty]
        public List<ChartDynamicYCell> YValues { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "XValue"))
                {
                    this.XValue = child.Value;
                }
                else if (IsEqual(childName, "YValues"))
                {
                    // Each child's text is parsed as a separate document, which then fills a new
                    // cell through FillFromXml; cell order follows element order.
                    List<ChartDynamicYCell> list = new List<ChartDynamicYCell>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        ChartDynamicYCell data = new ChartDynamicYCell();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        list.Add(data);
                    }
                    this.YValues = list;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            // XValue goes through WriteString whatever its value, while YValues is written only
            // when the list is non-null.
            WriteString(node, "XValue", this.XValue);
            if (this.YValues != null)
            {
                XElement valueNode = new XElement("YValues");
                node.Add(valueNode);


                foreach (ChartDynamicYCell data in this.YValues)
                {
                    WriteString(valueNode, "ChartDynamicYCell", data.ToXml().ToString());
                }
            }
        }
    }
}
