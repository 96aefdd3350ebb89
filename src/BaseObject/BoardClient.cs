/*
 * Extends BoardItem with the board's chart containers, a BoardIndex number and a client-side
 * creation time. XML handling runs the BoardItem logic first and then handles its own elements.
 * Each chart container is serialized to its own XML document, stored as the text of a child
 * element, and parsed back from that text on read.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects;
using Foresight.ServiceModel;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using Foresight.Data;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 客户端看板
    /// </summary>
    [JsonObject]
    public class BoardClient :BoardItem
    {

        /// <summary>
        /// 图表容器
        /// </summary>
        [JsonProperty]
        public List<ChartContainer> ChartContainers { get; set; }

        /// <summary>
        /// 看板校验码
        /// </summary>
        [JsonProperty]
        public Int32 BoardIndex { get; set; }

         /// <summary>
         /// Hides BoardItem.CreateTime: code typed as BoardClient uses this property, code typed as
         /// BoardItem uses the inherited one, and JSON leaves this one out.
         /// </summary>
         [JsonIgnore]
        public DateTime CreateTime { get; set; }


        #region Xml serialzie, deserialize

        /// <summary>
        /// Xml反序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // BoardItem reads its own elements first. This override adds only the client-side fields.
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                String name = element.Name.ToString();
                // BoardIndex uses Int32.Parse and CreateTime uses DateTime.Parse with the current
                // culture; both throw FormatException on text they cannot read, which stops the
                // fill.
                if (IsEqual(name, "ChartContainers"))
                {
                    List<ChartContainer> value = new List<ChartContainer>();
                    // Child element names are not checked; every child's text must be a complete
                    // XML document, or XElement.Parse throws.
                    foreach (XElement el in element.Elements())
                    {
                        ChartContainer temp = new ChartContainer();
                        temp.FillFromXml(XElement.Parse(el.Value));
                        value.Add(temp);
                    }
                    this.ChartContainers = value;
                }
                else if (IsEqual(name, "BoardIndex"))
                    this.BoardIndex = Int32.Parse(element.Value);
                else if (IsEqual(name, "CreateTime"))
                    this.CreateTime = DateTime.Parse(element.Value);
            }
        }

        /// <summary>
        /// Xml序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // A null list writes no element, so reading back leaves ChartContainers null; an empty
            // list writes an empty element and reads back as an empty list.
            if (this.ChartContainers != null)
            {
                XElement chartContainers = new XElement("ChartContainers");
                node.Add(chartContainers);
                foreach (var chartContainer in this.ChartContainers)
                {
                    // Each container's XML becomes plain text inside a "ChartContainersNode"
                    // child, the text that the reader passes to XElement.Parse.
                    this.WriteString(chartContainers, "ChartContainersNode", chartContainer.ToXml().ToString());
                }
            }
            this.WriteInteger(node, "BoardIndex", this.BoardIndex);
            this.WriteDateTime(node, "CreateTime", this.CreateTime);
        }

        #endregion Xml serialzie, deserialize
    }
}
