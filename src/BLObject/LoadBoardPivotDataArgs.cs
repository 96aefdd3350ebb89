/*
 * Request arguments for loading a board's pivot data, converted to and from DataTransferObject2
 * XML. The reader dispatches on element names, while the writer emits them in a fixed order. The
 * board structure and each search condition are serialized to text, stored inside elements, then
 * re-parsed on read; IsData is encoded as "1" or "0".
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;

    [JsonObject]
    public class LoadBoardPivotDataArgs : DataTransferObject2
    {
        public LoadBoardPivotDataArgs()
        {
        }

        /// <summary>
        /// Written as the VER element; this class's reader has no branch for it.
        /// </summary>
        private const byte VER = 0;

        #region 属性单

        /// <summary>
        ///图表属性对象
        /// </summary>
        [JsonProperty]
        public BoardPivotStructure item { get; set; }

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
        /// 登录用户ID
        /// </summary>
        public string UserIID { get; set; }

        #endregion

        #region DataTransferObject2 members

        /// <summary>
        /// Each recognized child replaces its member. Absent elements leave members unchanged, and
        /// unrecognized ones, VER among them, are ignored.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement el in node.Elements())
            {
                string nodeName = el.Name.ToString();

                if (IsEqual(nodeName, "item"))
                {
                    BoardPivotStructure tmpitem = new BoardPivotStructure();
                    // The element text holds the board structure's own XML as a string, so it must
                    // parse as a complete element or XElement.Parse throws.
                    tmpitem.FillFromXml(System.Xml.Linq.XElement.Parse(el.Value));
                    this.item = tmpitem;

                }
                else if (IsEqual(nodeName, "SearchCondition"))
                {
                    List<SearchValues> tmp213SearchCondition = new List<SearchValues>();
                    foreach (XElement item1 in el.Elements())
                    {
                        string xmlNodeItem1Value = item1.Value;
                        SearchValues SearchConditionobj = new SearchValues();
                        SearchConditionobj.FillFromXml(XElement.Parse(xmlNodeItem1Value));
                        tmp213SearchCondition.Add(SearchConditionobj);
                    }
                    this.SearchCondition = tmp213SearchCondition;
                }
                else if (IsEqual(nodeName, "IsData"))
                {
                    // Only the exact text "1" gives true; "0", "true" or empty text all read as
                    // false.
                    IsData = el.Value == "1";
                }
                else if (IsEqual(nodeName, "UserIID"))
                {
                    UserIID = el.Value;
                }
            }
        }

        /// <summary>
        /// A null item or SearchCondition writes no element at all, while an empty SearchCondition
        /// list writes an empty container that reads back as an empty list.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            if (this.item != null)
            {
                WriteString(node, "item", this.item.ToXml().ToString());
            }
            if ((this.SearchCondition != null))
            {
                XElement SearchConditionitem = new XElement("SearchCondition");
                node.Add(SearchConditionitem);
                var _SearchCondition = this.SearchCondition;
                if (_SearchCondition != null)
                {
                    foreach (var item1 in _SearchCondition)
                    {
                        // Children are named SearchValues here, but the reader parses every child
                        // regardless of its name.
                        WriteString(SearchConditionitem, "SearchValues", item1.ToXml().ToString());
                    }
                }
            }
            WriteString(node, "IsData", IsData ? "1" : "0");
            WriteString(node, "UserIID", UserIID);
        }

        #endregion
    }
}
