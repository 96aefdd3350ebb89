/*
 * Carries the state of one click on a chart data label for drill-down and converts it to and from
 * the XML form used by DataTransferObject2. Writing and reading pair up by element name.
 * OnXmlSerialize emits one element per member, and OnXmlDeserialize walks the children and
 * dispatches each on its name, so element order does not matter. Names this class does not match,
 * VER among them, are passed over here. Nested chart and pivot objects travel as XML text inside
 * an element and are re-parsed on read, while the three dictionaries are written as KeyValue
 * elements with key and value attributes.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    using System;
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;

    #region 图表钻取
    [JsonObject]
    public class DrillDownParameter : DataTransferObject2
    {
        /// <summary>
        /// Format version, written as the VER element on every serialize; this class's reader has
        /// no branch for it.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        /// 点击图表数据标签，当前图表的全部属性值
        /// </summary>
        [JsonProperty]
        public BaseChartStructure ChartItem { get; set; }

        /// <summary>
        /// 点击图表数据标签，B-S返回的Y轴值
        /// </summary>
        [JsonProperty]
        public string SelectedY { get; set; }

        /// <summary>
        /// 点击图表数据标签，B-S返回的X轴值
        /// </summary>
        [JsonProperty]
        public string SelectedXValue { get; set; }

        /// <summary>
        /// 点击图表数据标签，B-S返回的Z轴值
        /// </summary>
        [JsonProperty]
        public string SelectedZValue { get; set; }

        /// <summary>
        /// 不重复数据
        /// </summary>
        [JsonProperty]
        public List<PivotValue> PivotValues { get; set; }

        /// <summary>
        /// A second pivot value list, serialized under its own CopyPivotValues element in the same
        /// shape as PivotValues and read back into a new list.
        /// </summary>
        public List<PivotValue> CopyPivotValues { get; set; }

        /// <summary>
        /// Key/value pairs round-tripped as KeyValue children of a YSValues element; XValues and
        /// ZValues below use the same layout.
        /// </summary>
        [JsonProperty]
        public Dictionary<string, string> YSValues { get; set; }

        [JsonProperty]
        public Dictionary<string, string> XValues { get; set; }

        [JsonProperty]
        public Dictionary<string, string> ZValues { get; set; }

        /// <summary>
        /// These four are public fields rather than properties, but the XML reader and writer
        /// handle them by name exactly like the properties.
        /// </summary>
        [JsonProperty]
        public string DrilldownCellIID;

        /// <summary>
        /// Written with WriteInteger and read back with Convert.ToInt32, so the element must hold
        /// integer text such as "0" or "1"; other text, including an empty string, throws
        /// FormatException.
        /// </summary>
        [JsonProperty]
        public int IsAlert;

        [JsonProperty]
        public string MessageID;

        [JsonProperty]
        public string MessagePoolIID;

        #region DataTransferObject2 members

        /// <summary>
        /// The base class reads first. Then each child element is matched by name and replaces its
        /// member outright, so a member whose element is absent keeps its current value and a
        /// repeated element lets the last one win.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement el in node.Elements())
            {
                string nodeName = el.Name.ToString();

                if (IsEqual(nodeName, "ChartItem"))
                {
                    BaseChartStructure tmpItem = new BaseChartStructure();
                    // The element's text is itself a serialized BaseChartStructure, so it is
                    // parsed into a fresh XElement before FillFromXml; empty or malformed text
                    // makes XElement.Parse throw XmlException and stops the rest of the read.
                    tmpItem.FillFromXml(System.Xml.Linq.XElement.Parse(el.Value));
                    this.ChartItem = tmpItem;
                }
                else if (IsEqual(nodeName, "SelectedY"))
                {
                    this.SelectedY = el.Value;
                }
                else if (IsEqual(nodeName, "SelectedXValue"))
                {
                    this.SelectedXValue = el.Value;
                }
                else if (IsEqual(nodeName, "SelectedZValue"))
                {
                    this.SelectedZValue = el.Value;
                }
                else if (IsEqual(nodeName, "PivotValues"))
                {
                    List<PivotValue> tmp421PivotValue = new List<PivotValue>();
                    // Child names are not checked: every child of PivotValues, whatever it is
                    // called, is parsed as one PivotValue, and document order is kept, so the list
                    // comes back in the order it was written.
                    foreach (XElement item1 in el.Elements())
                    {
                        string xmlNodeItem1Value = item1.Value;
                        PivotValue PivotValuetmp = new PivotValue();
                        PivotValuetmp.FillFromXml(XElement.Parse(xmlNodeItem1Value));
                        tmp421PivotValue.Add(PivotValuetmp);
                    }
                    this.PivotValues = tmp421PivotValue;
                }
                else if (IsEqual(nodeName, "CopyPivotValues"))
                {
                    List<PivotValue> tmp427CopyPivotValue = new List<PivotValue>();
                    foreach (XElement item1 in el.Elements())
                    {
                        string xmlNodeItem1Value = item1.Value;
                        PivotValue PivotValuetmp = new PivotValue();
                        PivotValuetmp.FillFromXml(XElement.Parse(xmlNodeItem1Value));
                        tmp427CopyPivotValue.Add(PivotValuetmp);
                    }
                    this.CopyPivotValues = tmp427CopyPivotValue;
                }
                else if (IsEqual(nodeName, "YSValues"))
                {
                    Dictionary<string, string> YtmpDict = new Dictionary<string, string>();
                    // Every child must carry a "key" attribute, or a null reference is thrown;
                    // a missing "value" attribute reads as null. A repeated key makes Dictionary.Add
                    // throw, though writing from a dictionary never produces duplicates.
                    foreach (var item0 in el.Elements())
                    {
                        YtmpDict.Add(item0.Attribute("key").Value, (string)item0.Attribute("value"));
                    }
                    this.YSValues = YtmpDict;
                }
                else if (IsEqual(nodeName, "XValues"))
                {
                    Dictionary<string, string> XtmpDict = new Dictionary<string, string>();
                    foreach (var item0 in el.Elements())
                    {
                        XtmpDict.Add(item0.Attribute("key").Value, (string)item0.Attribute("value"));
                    }
                    this.XValues = XtmpDict;
                }
                else if (IsEqual(nodeName, "ZValues"))
                {
                    Dictionary<string, string> ZtmpDict = new Dictionary<string, string>();
                    foreach (var item0 in el.Elements())
                    {
                        ZtmpDict.Add(item0.Attribute("key").Value, (string)item0.Attribute("value"));
                    }
                    this.ZValues = ZtmpDict;
                }
                else if (IsEqual(nodeName, "DrilldownCellIID"))
                {
                    this.DrilldownCellIID = el.Value;
                }
                else if (IsEqual(nodeName, "IsAlert"))
                {
                    // Convert.ToInt32 on element text: "1" gives 1, while text such as "yes"
                    // throws.
                    this.IsAlert = Convert.ToInt32(el.Value);
                }
                else if (IsEqual(nodeName, "MessageID"))
                {
                    this.MessageID = el.Value;
                }
                else if (IsEqual(nodeName, "MessagePoolIID"))
                {
                    this.MessagePoolIID = el.Value;
                }
            }
        }

        /// <summary>
        /// Writes VER first, then each member. Nested objects are turned into strings with
        /// ToXml().ToString() and stored as element text, which is what the reader's XElement.Parse
        /// expects. A null nested object, list or dictionary writes nothing, so on read that member
        /// stays as it was. An empty list or dictionary still writes its container element and
        /// reads back as an empty collection.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            if (this.ChartItem != null)
            {
                WriteString(node, "ChartItem", this.ChartItem.ToXml().ToString());
            }

            WriteString(node, "SelectedY", this.SelectedY);
            WriteString(node, "SelectedXValue", this.SelectedXValue);
            WriteString(node, "SelectedZValue", this.SelectedZValue);

            if (this.PivotValues != null)
            {
                // The container is attached to node before items are added. Each child is named
                // PivotValue, but the reader ignores that name and parses every child's text.
                XElement PivotValuesitem = new XElement("PivotValues");
                node.Add(PivotValuesitem);
                foreach (var item1 in this.PivotValues)
                {
                    WriteString(PivotValuesitem, "PivotValue", item1.ToXml().ToString());
                }
            }
            if (this.CopyPivotValues != null)
            {
                XElement CopyPivotValuesitem = new XElement("CopyPivotValues");
                node.Add(CopyPivotValuesitem);
                var _CopyPivotValues = this.CopyPivotValues;
                if (_CopyPivotValues != null)
                {
                    foreach (var item1 in _CopyPivotValues)
                    {
                        WriteString(CopyPivotValuesitem, "PivotValue", item1.ToXml().ToString());
                    }
                }
            }
            if (this.YSValues != null)
            {
                XElement YSValuesitem = new XElement("YSValues");
                node.Add(YSValuesitem);
                foreach (var item0 in this.YSValues)
                {
                    XElement item1 = new XElement("KeyValue");
                    item1.SetAttributeValue("key", item0.Key);
                    // XElement.SetAttributeValue removes the attribute when given null, so a null
                    // dictionary value is written with no value attribute, and the reader's
                    // (string) cast on the missing attribute turns it back into null.
                    item1.SetAttributeValue("value", item0.Value);
                    YSValuesitem.Add(item1);
                }
            }
            if (this.XValues != null)
            {
                XElement XValuesitem = new XElement("XValues");
                node.Add(XValuesitem);
                foreach (var item0 in this.XValues)
                {
                    XElement item1 = new XElement("KeyValue");
                    item1.SetAttributeValue("key", item0.Key);
                    item1.SetAttributeValue("value", item0.Value);
                    XValuesitem.Add(item1);
                }
            }
            if (this.ZValues != null)
            {
                XElement ZValuesitem = new XElement("ZValues");
                node.Add(ZValuesitem);
                foreach (var item0 in this.ZValues)
                {
                    XElement item1 = new XElement("KeyValue");
                    item1.SetAttributeValue("key", item0.Key);
                    item1.SetAttributeValue("value", item0.Value);
                    ZValuesitem.Add(item1);
                }
            }

            WriteString(node, "DrilldownCellIID", this.DrilldownCellIID);
            // IsAlert is the only member written with WriteInteger; the reader turns it back into
            // a number with Convert.ToInt32.
            WriteInteger(node, "IsAlert", this.IsAlert);
            WriteString(node, "MessageID", this.MessageID);
            WriteString(node, "MessagePoolIID", this.MessagePoolIID);

        }

        #endregion
    }
    #endregion
}
