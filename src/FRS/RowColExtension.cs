/*
 * Carries a named entry with numeric mode, type, level and sort codes, an item string, a list of
 * excluded items, and total-line options. OnXmlSerialize writes each value as a named child
 * element after the base content. OnXmlDeserialize walks the children and assigns values by name,
 * so the names in both methods must agree. Booleans travel as "1" or "0", and the exclude list as
 * a wrapper element with one child per item.
 */
using Foresight.ServiceModel;
using Foresight.Data;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Newtonsoft.Json;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class RowColExtension : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// InnerID
        /// </summary>
        [JsonProperty]
        public string InnerID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        public string Name { get; set; }
        /// <summary>
        /// 主从模式取值
        /// </summary>
        [JsonProperty]
        public int Mode { get; set; }
        /// <summary>
        /// 取值类型
        /// </summary>
        [JsonProperty]
        public int Type { get; set; }
        /// <summary>
        /// 具体项目
        /// </summary>
        [JsonProperty]
        public string Item { get; set; }
        /// <summary>
        /// 层级
        /// </summary>
        [JsonProperty]
        public int Level { get; set; }

        /// <summary>
        /// Backing list for Exclude. The property has no setter, so only OnXmlDeserialize replaces
        /// this list; it starts empty and is only ever replaced by a new list, so it is never null.
        /// </summary>
        private List<string> _Exclude = new List<string>();

        /// <summary>
        /// 排除的项目
        /// </summary>
        [JsonProperty]
        public List<string> Exclude
        {
            get { return _Exclude; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty]
        public int Sort { get; set; }
        /// <summary>
        /// 是否显示合计行（列）
        /// </summary>
        [JsonProperty]
        public bool ShowTotal { get; set; }
        /// <summary>
        /// 合计行（列）的说明
        /// </summary>
        [JsonProperty]
        public string TotalDescr { get; set; }
        /// <summary>
        /// 合计行（列）的本地化
        /// </summary>
        [JsonProperty]
        public string TotalLoc { get; set; }
        /// <summary>
        /// 是否额外增加的项
        /// </summary>
        [JsonProperty]
        public bool Additional { get; set; }

        #region Xml序列化
        /// <summary>
        /// Runs after the base has read the node and assigns each known child by element name.
        /// Unknown names, VER included, are skipped, and missing elements leave their properties
        /// unchanged.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            string elementName;
            foreach (XElement item in node.Elements())
            {
                elementName = item.Name.ToString();

                if (IsEqual(elementName, "InnerID"))
                {
                    this.InnerID = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "Name"))
                {
                    this.Name = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "Mode"))
                {
                    // Mode, Type, Level and Sort are plain integers; non-numeric text makes
                    // Convert.ToInt32 throw, which ends the whole read.
                    this.Mode = Convert.ToInt32(item.Value);
                    continue;
                }
                if (IsEqual(elementName, "Type"))
                {
                    this.Type = Convert.ToInt32(item.Value);
                    continue;
                }
                if (IsEqual(elementName, "Item"))
                {
                    this.Item = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "Level"))
                {
                    this.Level = Convert.ToInt32(item.Value);
                    continue;
                }
                if (IsEqual(elementName, "Exclude"))
                {
                    // Takes the text of every child regardless of its element name, in document
                    // order. The new list replaces the old one rather than adding to it, and an
                    // empty Exclude element gives an empty list.
                    List<string> xItems = new List<string>();

                    foreach (XElement excludeItem in item.Elements())
                    {
                        xItems.Add(excludeItem.Value);
                    }

                    this._Exclude = xItems;
                    continue;
                }
                if (IsEqual(elementName, "Sort"))
                {
                    this.Sort = Convert.ToInt32(item.Value);
                    continue;
                }
                if (IsEqual(elementName, "ShowTotal"))
                {
                    // Only the exact text "1" means true; any other text, including "true", gives
                    // false.
                    this.ShowTotal = item.Value == "1";
                    continue;
                }
                if (IsEqual(elementName, "TotalDescr"))
                {
                    this.TotalDescr = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "TotalLoc"))
                {
                    this.TotalLoc = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "Additional"))
                {
                    this.Additional = item.Value == "1";
                    continue;
                }
            }
        }


        /// <summary>
        /// Writes the version marker and every value after the base content, in the same names
        /// OnXmlDeserialize looks for.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            this.WriteString(node, "InnerID", this.InnerID);
            this.WriteString(node, "Name", this.Name);
            this.WriteInteger(node, "Mode", this.Mode);
            this.WriteInteger(node, "Type", this.Type);
            this.WriteString(node, "Item", this.Item);
            this.WriteInteger(node, "Level", this.Level);

            #region Exclude
            // Because Exclude is never null, this wrapper element is always written, with no
            // children when the list is empty.
            if (this.Exclude != null)
            {
                XElement nRows = new XElement("Exclude");
                node.Add(nRows);

                foreach (string item in this.Exclude)
                {
                    // Each item becomes an ExcludeItem child; the reader ignores this name and
                    // takes the text of every child.
                    WriteString(nRows, "ExcludeItem", item);
                }
            }
            #endregion

            this.WriteInteger(node, "Sort", this.Sort);
            // Booleans are written as "1" or "0" text, the form OnXmlDeserialize checks for.
            this.WriteString(node, "ShowTotal", this.ShowTotal ? "1" : "0");
            this.WriteString(node, "TotalDescr", this.TotalDescr);
            this.WriteString(node, "TotalLoc", this.TotalLoc);
            this.WriteString(node, "Additional", this.Additional ? "1" : "0");
        }

        #endregion

    }
}
