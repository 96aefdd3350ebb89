/*
 * Describes one Y series of a chart, covering layout, value source, clock and axis formats,
 * calculation, axis and figure choice, colouring and per-language descriptions. Two display
 * options share the inherited Flags value: a start-at-zero bit (256) and the show flags in bits 4
 * to 7 (mask 240). Because these use separate bits, setting one never disturbs the other.
 * OnXmlSerialize writes every setting as a named child element, and OnXmlDeserialize matches
 * children by name, so both lists of names must agree. Enumerations travel as integers, booleans
 * as "1" or "0", and the language list as nested XML text.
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
    /// 数据模式列
    /// </summary>
    [JsonObject]
    public class ChartY : ChartXYZ
    {
        // 版本
        private const byte VER = 0;

        /// <summary>
        /// 对齐
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("Alignment")]
        public ColumnHorizontalAlignment Alignment { get; set; }

        /// <summary>
        /// 列宽度
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("ColumnWidth")]
        public decimal ColumnWidth { get; set; }

        /// <summary>
        /// 级次列Y的取值模式（1是手动赋值，2是SQL取值）
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("IsManualFill")]
        public ChartYType YType { get; set; }

        /// <summary>
        /// 时间列式时的钟表模式
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("ClockFormat")]
        public int ClockFormat { get; set; }


        /// <summary>
        /// 为0返回真
        /// </summary>
        public bool StarZero
        {
            get
            {
                // Uses bit 256 of Flags, which lies outside the 240 mask used by ShowFlags, so the
                // two options never overlap.
                return (this.Flags & 256) == (256);
            }
            set
            {
                // Clears bit 256 and sets it again only when value is true, keeping every other
                // Flags bit.
                this.Flags = (this.Flags & ~256) | ((value) ? (256) : (0));
            }
        }

        /// <summary>
        /// 坐标轴数据格式器
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("AxisFormat")]
        public string AxisFormat { get; set; }

        /// <summary>
        /// 展示方式
        /// </summary>
        public EShowFlags ShowFlags
        {
            get
            {
                // Same packing as the other axes: bits 4 to 7 with SF_Name stored inverted, so
                // all-zero bits read back as exactly SF_Name.
                return (EShowFlags)((this.Flags & 240) ^ (int)EShowFlags.SF_Name);
            }
            set
            {
                // Bits of value outside 240 are dropped, and the ~240 mask keeps bit 256, which
                // StarZero uses, intact.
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
        /// 用于保存国际化的描述
        /// </summary>
        [JsonProperty]
        public List<ChartXYLanguage> YLanguages { get; set; }

        /// <summary>
        /// Y的计算
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("CalcYType")]
        public CalcYTypeOption CalcYType { get; set; }

        /// <summary>
        /// Y的坐标轴
        /// </summary>
        [FIDatatableColumnMapping("YAxisType")]
        [JsonProperty]
        public YAxis YAxisType { get; set; }

        /// <summary>
        /// Y的图形
        /// </summary>
        [FIDatatableColumnMapping("ColumnOrLine")]
        [JsonProperty]
        public FigureType ColumnOrLine { get; set; }

        /// <summary>
        /// Y列是否是多个颜色显示
        /// </summary>
        [FIDatatableColumnMapping("MultipleColors")]
        [JsonProperty]
        public bool MultipleColors { get; set; }

        #region Xml序列化
        /// <summary>
        /// Runs after the base has read the node and assigns each known child by element name.
        /// Unknown names, VER included, are ignored, and missing elements leave their properties
        /// unchanged.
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
                    // Enumeration values are plain integer casts with no range check; non-numeric
                    // text throws from Convert.ToInt32.
                    int x = Convert.ToInt32(item.Value);
                    this.Alignment = (ColumnHorizontalAlignment)x;
                    continue;
                }
                if (IsEqual(elementName, "ColumnWidth"))
                {
                    // Invariant culture keeps the decimal point stable whatever the current
                    // culture.
                    this.ColumnWidth = Convert.ToDecimal(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                    continue;
                }
                // The XML element is named YType although the data-table mapping on the property
                // says IsManualFill; OnXmlSerialize writes the same YType name.
                if (IsEqual(elementName, "YType"))
                {
                    int x = Convert.ToInt32(item.Value);
                    this.YType = (ChartYType)x;
                    continue;
                }
                if (IsEqual(elementName, "ClockFormat"))
                {
                    this.ClockFormat = Convert.ToInt32(item.Value);
                    continue;
                }
                if (IsEqual(elementName, "AxisFormat"))
                {
                    this.AxisFormat = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "KeyCaption"))
                {
                    this.KeyCaption = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "YLanguages"))
                {
                    // Each child's text is a complete ChartXYLanguage in XML, parsed back into an
                    // element and filled in document order. The new list replaces YLanguages.
                    List<ChartXYLanguage> languages = new List<ChartXYLanguage>();
                    foreach (XElement subItem in item.Elements())
                    {
                        string str = subItem.Value;
                        ChartXYLanguage language = new ChartXYLanguage();
                        language.FillFromXml(XElement.Parse(str));
                        languages.Add(language);
                    }
                    this.YLanguages = languages;
                    continue;
                }
                if (IsEqual(elementName, "CalcYType"))
                {
                    int x = Convert.ToInt32(item.Value);
                    this.CalcYType = (CalcYTypeOption)x;
                    continue;
                }
                if (IsEqual(elementName, "YAxisType"))
                {
                    int x = Convert.ToInt32(item.Value);
                    this.YAxisType = (YAxis)x;
                    continue;
                }
                if (IsEqual(elementName, "ColumnOrLine"))
                {
                    int x = Convert.ToInt32(item.Value);
                    this.ColumnOrLine = (FigureType)x;
                    continue;
                }
                if (IsEqual(elementName, "MultipleColors"))
                {
                    // Only the exact text "1" gives true; "0", "true" or an empty value all give
                    // false, matching the "1"/"0" written by OnXmlSerialize.
                    this.MultipleColors = (item.Value == "1");
                    continue;
                }
            }

        }

        /// <summary>
        /// Writes the version marker and every Y setting after the base content, one child element
        /// per property.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            this.WriteInteger(node, "Alignment", (int)this.Alignment);
            this.WriteFloat(node, "ColumnWidth", this.ColumnWidth);
            this.WriteInteger(node, "YType", (int)this.YType);
            this.WriteInteger(node, "ClockFormat", this.ClockFormat);
            this.WriteString(node, "AxisFormat", AxisFormat);
            this.WriteString(node, "KeyCaption", this.KeyCaption);
            // A null list writes no YLanguages element, so after reading back YLanguages keeps its
            // prior value.
            if (this.YLanguages != null)
            {
                XElement nRows = new XElement("YLanguages");
                node.Add(nRows);

                foreach (ChartXYLanguage item in this.YLanguages)
                {
                    WriteString(nRows, "ChartXYLanguage", item.ToXml().ToString());
                }
            }
            // These four come after the language list, but order does not matter on reading, since
            // OnXmlDeserialize matches by element name.
            WriteInteger(node, "CalcYType", (int)this.CalcYType);
            WriteInteger(node, "YAxisType", (int)this.YAxisType);
            WriteInteger(node, "ColumnOrLine", (int)this.ColumnOrLine);
            // Written as "1" or "0" text instead of through WriteInteger, which is the form
            // OnXmlDeserialize compares against.
            WriteString(node, "MultipleColors", this.MultipleColors ? "1" : "0");
        }

        #endregion

    }
}
