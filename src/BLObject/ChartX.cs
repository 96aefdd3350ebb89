/*
 * Describes a chart's X axis: its alignment, column width, key caption and per-language
 * descriptions, plus show flags packed into bits of the inherited Flags value. OnXmlSerialize
 * writes each setting as a named child element after the base writer has run. OnXmlDeserialize
 * walks the child elements and assigns values by name, so the element names in the two methods
 * must stay in step. The language list is stored as nested XML text, one string element per entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 图表的X轴
    /// </summary>
    [JsonObject]
    public class ChartX : ChartXYZ
    {
        // 版本
        private const byte VER = 0;

        /// <summary>
        /// 交叉水平对齐方式
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("Alignment")]
        public ColumnHorizontalAlignment Alignment { get; set; }

        /// <summary>
        /// 列宽
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("ColumnWidth")]
        public decimal ColumnWidth { get; set; }

        /// <summary>
        /// 展示方式
        /// </summary>
        public EShowFlags ShowFlags
        {
            // Reads bits 4 to 7 of Flags (mask 240) and flips the SF_Name bits with XOR, so the
            // name flag is stored inverted. When those Flags bits are all zero, this returns
            // exactly SF_Name.
            get
            {
                return (EShowFlags)((this.Flags & 240) ^ (int)EShowFlags.SF_Name);
            }
            set
            {
                // Clears bits 4 to 7, then stores the value with SF_Name flipped back and masked
                // to 240. Bits of the value outside the mask are dropped, and Flags bits outside
                // it are kept. Setting SF_Name alone stores zero in the mask.
                this.Flags = (this.Flags & ~240) | (((int)value ^ (int)EShowFlags.SF_Name) & 240);
            }
        }

        /// <summary>
        /// Key栏标题
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("KeyCaption")]
        public string KeyCaption { get; set; }

        /// <summary>
        /// 是否显示编码
        /// </summary>
        public bool DisplayID
        {
            // True when the decoded ShowFlags contains SF_Identifier; there is no setter, so
            // change it through ShowFlags.
            get { return (this.ShowFlags & EShowFlags.SF_Identifier) == EShowFlags.SF_Identifier; }
        }

        /// <summary>
        /// 是否显示名称
        /// </summary>
        public bool DisplayName
        {
            // Because SF_Name is stored inverted, this is true when the matching masked Flags bits
            // are clear.
            get { return (this.ShowFlags & EShowFlags.SF_Name) == EShowFlags.SF_Name; }
        }
        /// <summary>
        /// 用于保存国际化的描述
        /// </summary>
        [JsonProperty]
        public List<ChartXYLanguage> XLanguages { get; set; }

        #region Xml序列化
        /// <summary>
        /// Restores the fields written by OnXmlSerialize after the base has read the node. Children
        /// are matched by name, and unknown names, VER included, are skipped. A missing element
        /// leaves its property unchanged.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            string elementName;
            foreach (XElement item in node.Elements())
            {
                elementName = item.Name.ToString();
                if (IsEqual(elementName, "Alignment"))
                {
                    // The integer is cast with no range check, so any number becomes an Alignment
                    // value; non-numeric text makes Convert.ToInt32 throw.
                    int x = Convert.ToInt32(item.Value);
                    this.Alignment = (ColumnHorizontalAlignment)x;
                    continue;
                }
                if (IsEqual(elementName, "ColumnWidth"))
                {
                    // Parsed with the invariant culture, so a stored value such as 12.5 reads back
                    // the same whatever the current culture.
                    this.ColumnWidth = Convert.ToDecimal(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                    continue;
                }
                if (IsEqual(elementName, "KeyCaption"))
                {
                    this.KeyCaption = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "XLanguages"))
                {
                    // Each child holds a whole ChartXYLanguage as XML text, which is parsed into
                    // an element before FillFromXml. A fresh list replaces any existing one, and
                    // an empty XLanguages element gives an empty list rather than null.
                    List<ChartXYLanguage> languages = new List<ChartXYLanguage>();
                    foreach (XElement subItem in item.Elements())
                    {
                        string str = subItem.Value;
                        ChartXYLanguage language = new ChartXYLanguage();
                        language.FillFromXml(XElement.Parse(str));
                        languages.Add(language);
                    }
                    this.XLanguages = languages;
                    continue;
                }
            }

        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            this.WriteInteger(node, "Alignment", (int)this.Alignment);
            this.WriteFloat(node, "ColumnWidth", this.ColumnWidth);
            this.WriteString(node, "KeyCaption", this.KeyCaption);
            // A null list writes no XLanguages element, so reading back leaves XLanguages as it
            // was, null on a freshly constructed object.
            if (this.XLanguages != null)
            {
                XElement nRows = new XElement("XLanguages");
                node.Add(nRows);

                foreach (ChartXYLanguage item in this.XLanguages)
                {
                    // Each entry's XML is written as the text of a ChartXYLanguage element, which
                    // is the text OnXmlDeserialize parses back.
                    WriteString(nRows, "ChartXYLanguage", item.ToXml().ToString());
                }
            }
        }

        #endregion

    }
}
