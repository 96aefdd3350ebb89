/*
 * Arguments for loading pivot data for a chart, with the XML reader and writer required by
 * DataTransferObject2. The element names for baseitem and pivotcaption are lowercase string
 * literals and must match between OnXmlSerialize and OnXmlDeserialize. Renaming a property does
 * not change them, but editing one string without the other breaks the round trip. Nested chart
 * structures and search conditions travel as XML text inside elements and are re-parsed on read.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Foresight.ServiceModel;
    using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
    using Newtonsoft.Json;

    [JsonObject]
    public class LoadPivotDataArgs : DataTransferObject2
    {
        /// <summary>
        /// Written as VER; the reader here has no case for it.
        /// </summary>
        private const byte VER = 0;

        public LoadPivotDataArgs()
        {
        }

        /// <summary>
        ///图表属性对象
        /// </summary>
        [JsonProperty]
        public BaseChartStructure baseitem { get; set; }

        /// <summary>
        /// pivot数据表相应headvalues数组统一拼接的自定义caption
        /// </summary>
        [JsonProperty]
        public string pivotcaption { get; set; }

        /// <summary>
        /// 图表条件值
        /// </summary>
        [JsonProperty]
        public List<SearchValues> SearchCondition { get; set; }

        /// <summary>
        /// 判断本次是否取原始数据
        /// </summary>
        [JsonProperty]
        public bool IsData { get; set; }

        /// <summary>
        /// 判断本次是否为钻取的图表
        /// </summary>
        [JsonProperty]
        public bool IsDrilldown { get; set; }

        /// <summary>
        /// 登录用户ID
        /// </summary>
        public string UserIID { get; set; }

        /// <summary>
        /// 对应BaseChartStructure.DataTable.Item
        /// </summary>
        public ChartItem item { get; set; }

        #region DataTransferObject2 members

        /// <summary>
        /// Dispatches each child on its element name. Members without an element stay as they are,
        /// and an element holding unparseable nested XML throws out of the loop.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement el in node.Elements())
            {
                string nodeName = el.Name.ToString();

                if (IsEqual(nodeName, "baseitem"))
                {
                    BaseChartStructure vAbaseitem = new BaseChartStructure();
                    vAbaseitem.FillFromXml(System.Xml.Linq.XElement.Parse(el.Value));
                    baseitem = vAbaseitem;
                }
                else if (IsEqual(nodeName, "pivotcaption"))
                {
                    pivotcaption = el.Value;
                }
                else if (IsEqual(nodeName, "SearchCondition"))
                {
                    List<SearchValues> tmp206SearchCondition = new List<SearchValues>();
                    // Every child is parsed as a SearchValues no matter its name, in write order.
                    foreach (XElement item1 in el.Elements())
                    {
                        string xmlNodeItem1Value = item1.Value;
                        SearchValues SearchConditionobj = new SearchValues();
                        SearchConditionobj.FillFromXml(XElement.Parse(xmlNodeItem1Value));
                        tmp206SearchCondition.Add(SearchConditionobj);
                    }
                    this.SearchCondition = tmp206SearchCondition;
                }
                else if (IsEqual(nodeName, "IsData"))
                {
                    // Booleans use the writer's "1"/"0" encoding; anything other than exactly "1"
                    // becomes false.
                    IsData = el.Value == "1";
                }
                else if (IsEqual(nodeName, "IsDrilldown"))
                {
                    IsDrilldown = el.Value == "1";
                }
                else if (IsEqual(nodeName, "UserIID"))
                {
                    UserIID = el.Value;
                }
                else if (IsEqual(nodeName, "item"))
                {
                    ChartItem tmpitem = new ChartItem();
                    tmpitem.FillFromXml(System.Xml.Linq.XElement.Parse(el.Value));
                    this.item = tmpitem;
                }
            }
        }

        /// <summary>
        /// A null baseitem, SearchCondition or item produces no element, so reading such output
        /// leaves those members untouched. An empty SearchCondition list still writes its container
        /// and comes back as an empty list.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            if (baseitem != null)
            {
                WriteString(node, "baseitem", baseitem.ToXml().ToString());
            }
            WriteString(node, "pivotcaption", pivotcaption);
            if ((SearchCondition != null))
            {
                XElement SearchConditionitem = new XElement("SearchCondition");
                node.Add(SearchConditionitem);
                var _SearchCondition = SearchCondition;
                if (_SearchCondition != null)
                {
                    foreach (var item1 in _SearchCondition)
                    {
                        WriteString(SearchConditionitem, "SearchValues", item1.ToXml().ToString());
                    }
                }
            }
            WriteString(node, "IsData", IsData ? "1" : "0");
            // IsDrilldown uses the same "1"/"0" form as IsData, which the reader's == "1" test
            // depends on.
            WriteString(node, "IsDrilldown", IsDrilldown ? "1" : "0");
            WriteString(node, "UserIID", UserIID);
            if (this.item != null)
            {
                // The ChartItem is stored as its serialized XML string, which the reader feeds to
                // XElement.Parse.
                WriteString(node, "item", this.item.ToXml().ToString());
            }
        }

        #endregion
    }
}
