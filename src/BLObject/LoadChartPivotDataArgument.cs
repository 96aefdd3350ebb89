/*
 * Request arguments for loading a chart's pivot data, with their XML encoding for
 * DataTransferObject2. Structured members (BaseItem, item and each search condition) are
 * serialized to strings, stored as element text, then parsed back with XElement.Parse. The two
 * object-typed members, DrillDown and OriginalChartData, instead go through the base class's
 * SerializeObject and DeserializeObject, which receive the element itself. The reader matches
 * children by name, so the fixed write order carries no meaning on read.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Foresight.ServiceModel;
    using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
    using Newtonsoft.Json;

    [JsonObject]
    public class LoadChartPivotDataArgument : DataTransferObject2
    {
        /// <summary>
        /// Emitted as the VER element; no branch of this class's reader handles it.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        ///图表属性对象
        /// </summary>
        [JsonProperty]
        public BaseChartStructure BaseItem { get; set; }

        /// <summary>
        /// pivot数据表相应headvalues数组统一拼接的自定义caption
        /// </summary>
        [JsonProperty]
        public string PivotCaption { get; set; }

        /// <summary>
        /// 图表所属pivot表的iid
        /// </summary>
        [JsonProperty]
        public string PivotIID { get; set; }

        /// <summary>
        /// 图表所属pivot表的数据表的iid
        /// </summary>
        [JsonProperty]
        public string PivotDataTableIID { get; set; }

        /// <summary>
        /// 图表条件值
        /// </summary>
        [JsonProperty]
        public List<SearchValues> SearchCondition { get; set; }

        [JsonProperty]
        public bool IsDrilldownChart { get; set; }

        /// <summary>
        /// Typed as object; in XML it is written with SerializeObject and restored with
        /// DeserializeObject, rather than the string embedding used for BaseItem.
        /// </summary>
        [JsonProperty]
        public object DrillDown { get; set; }

        [JsonProperty]
        public object OriginalChartData { get; set; }

        /// <summary>
        /// 登录用户ID
        /// </summary>
        public string UserIID { get; set; }

        /// <summary>
        /// 对应BaseItem
        /// </summary>
        public ChartItem item { get; set; }

        #region 管理单

        #region DataTransferObject2 members

        /// <summary>
        /// Children that match no known name are skipped, and missing ones leave members as they
        /// were; a repeated element overwrites the earlier value.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement el in node.Elements())
            {
                string nodeName = el.Name.ToString();

                if (IsEqual(nodeName, "BaseItem"))
                {
                    BaseChartStructure vABaseItem = new BaseChartStructure();
                    // Empty or non-XML text here makes XElement.Parse throw, which stops the rest
                    // of the read.
                    vABaseItem.FillFromXml(XElement.Parse(el.Value));
                    this.BaseItem = vABaseItem;
                }
                else if (IsEqual(nodeName, "PivotCaption"))
                {
                    this.PivotCaption = el.Value;
                }
                else if (IsEqual(nodeName, "PivotIID"))
                {
                    this.PivotIID = el.Value;
                }
                else if (IsEqual(nodeName, "PivotDataTableIID"))
                {
                    this.PivotDataTableIID = el.Value;
                }
                else if (IsEqual(nodeName, "SearchCondition"))
                {
                    List<SearchValues> SearchConditiontmp328 = new List<SearchValues>();
                    foreach (XElement item1 in el.Elements())
                    {
                        string xmlNodeItemValue = item1.Value;
                        SearchValues SearchConditionobj = new SearchValues();
                        SearchConditionobj.FillFromXml(XElement.Parse(xmlNodeItemValue));
                        SearchConditiontmp328.Add(SearchConditionobj);
                    }

                    this.SearchCondition = SearchConditiontmp328;
                }
                else if (IsEqual(nodeName, "IsDrilldownChart"))
                {
                    // Only "1" reads as true, matching the "1"/"0" the writer emits.
                    this.IsDrilldownChart = el.Value == "1";
                }
                else if (IsEqual(nodeName, "DrillDown"))
                {
                    SupportedTypes vTypeDrillDown = new SupportedTypes();
                    // A fresh SupportedTypes value is passed by reference to the helper; only the
                    // returned object is kept, in DrillDown.
                    this.DrillDown = DeserializeObject(el, ref vTypeDrillDown);
                }
                else if (IsEqual(nodeName, "OriginalChartData"))
                {
                    SupportedTypes vTypeOriginalChartData = new SupportedTypes();
                    this.OriginalChartData = DeserializeObject(el, ref vTypeOriginalChartData);
                }
                else if (IsEqual(nodeName, "UserIID"))
                {
                    this.UserIID = el.Value;
                }
                else if (IsEqual(nodeName, "item"))
                {
                    ChartItem tmpitem = new ChartItem();
                    tmpitem.FillFromXml(XElement.Parse(el.Value));
                    this.item = tmpitem;
                }
            }
        }

        /// <summary>
        /// BaseItem, SearchCondition and item are written only when non-null. The strings, the flag
        /// and both object members are always handed to their writers.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            if ((this.BaseItem != null))
            {
                WriteString(node, "BaseItem", this.BaseItem.ToXml().ToString());
            }
            WriteString(node, "PivotCaption", this.PivotCaption);
            WriteString(node, "PivotIID", this.PivotIID);
            WriteString(node, "PivotDataTableIID", this.PivotDataTableIID);
            if ((this.SearchCondition != null))
            {
                XElement SearchConditionitem = new XElement("SearchCondition");
                node.Add(SearchConditionitem);
                foreach (var obj1 in this.SearchCondition)
                {
                    WriteString(SearchConditionitem, "SearchValues", obj1.ToXml().ToString());
                }

            }
            WriteString(node, "IsDrilldownChart", this.IsDrilldownChart ? "1" : "0");
            SerializeObject(node, "DrillDown", this.DrillDown);
            SerializeObject(node, "OriginalChartData", this.OriginalChartData);
            WriteString(node, "UserIID", this.UserIID);
            if (this.item != null)
            {
                // item is written last but, like every member, is found by name on read.
                WriteString(node, "item", this.item.ToXml().ToString());
            }
        }

        #endregion
        #endregion
    }
}
