/*
 * Abstract base for dimension-table query charts that adds sorting, a row limit, axis-label tilt,
 * a colour scheme, drill-down display and several nested structures to a customizable chart. Its
 * XML handlers run the base chart's handlers first and then read or write this level's values.
 * Scalars are stored as plain entries and booleans as "1" or "0". Lists and the two nested
 * structures are stored as the text of each object's own ToXml output and are rebuilt with
 * XElement.Parse and FillFromXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 维表查询图形
    /// </summary>
    /// <remarks> 2013-03-01 添加注释 </remarks>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class DimChart : CustomizableChart
    {
        /// <summary>
        /// Version number written as this level's VER entry; the reader below ignores VER.
        /// </summary>
        private const Byte VER = 0;

        /// <summary>
        /// 数据排序方式
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("ChartSortType", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.IntValue)]
        public Enumeration.ChartSortType ChartSortType { get; set; }

        /// <summary>
        /// 是否自动倾斜 (如果x轴显示文本则自动倾斜)
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("DisplayXWithInclined", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.BoolValue)]
        public Boolean DisplayXWithInclined { get; set; }


        /// <summary>
        /// X轴倾斜 (如果x轴显示文本则自动倾斜)
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("DisplayXWithInclinedValue", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.DecimalValue)]//角度
        public Decimal DisplayXWithInclinedValue { get; set; }

        /// <summary>
        /// 返回数据量的行数控制，如果返回数据量大，则数据将会变形难以辨认,建议为100行内的数据量
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("MaxRecCount", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.IntValue)]
        public Int32 MaxRecCount { get; set; }

        /// <summary>
        /// 扩展排序集合
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        public List<BaseObject.ChartSort> Sorts { get; set; }

        /// <summary>
        /// 指标排序
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        public ChartTargetYStructure TargetY { get; set; }

        /// <summary>
        /// 扩展字段集合
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        public ChartTotalRowStructure TotalRow { get; set; }

        /// <summary>
        /// 表格颜色体系, 系统预定义(如蓝色主题，绿色主题来定义颜色体系)
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("ColorScheme", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.StringValue)]
        public String ColorScheme { get; set; }

        /// <summary>
        /// 是否允许钻取后显示钻取后的字段
        /// </summary>
        /// <remarks> 2013-03-01 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("EnableShowDrillDownColumn", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.BoolValue)]
        public Boolean EnableShowDrillDownColumn { get; set; }

        /// <summary>
        /// 允许显示在钻取信息结果中的钻取字段列名
        /// </summary>
        /// <remarks> 2013-03-11 添加注释 </remarks>
        [JsonProperty]
        [CustomAttribute.ChartProperty("DrillDownColumnValue", DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.ChartPropertyDataType.StringValue)]
        public String DrillDownColumnValue { get; set; }

        /// <summary>
        /// 每列附加的属性集合
        /// </summary>
        /// <remarks> 2013-05-17 Add </remarks>
        [JsonProperty]
        public List<BaseObject.ChartExtensionColumn> EColumns { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Examines every child of the node, including those the base chart handled, and skips
            // names it does not match; a missing element leaves its property at its current value.
            foreach (XElement i in node.Elements())
            {
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "ChartSortType"))
                {
                    int iChartSortType = Convert.ToInt32(i.Value);
                    // Any integer parsed here is cast to ChartSortType without checking that it
                    // names a defined member; non-numeric text throws FormatException.
                    ChartSortType = (Enumeration.ChartSortType)iChartSortType;
                }
                else if (IsEqual(strItem, "DisplayXWithInclined"))
                {
                    // Only the exact text "1" gives true; any other value gives false.
                    DisplayXWithInclined = i.Value == "1";
                }
                else if (IsEqual(strItem, "DisplayXWithInclinedValue"))
                {
                    // Parsed with the invariant culture, so "12.5" reads as 12.5 even where the
                    // current culture uses a comma; the integer fields use Convert.ToInt32 with
                    // the current culture instead.
                    DisplayXWithInclinedValue = Convert.ToDecimal(i.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (IsEqual(strItem, "MaxRecCount"))
                {
                    MaxRecCount = Convert.ToInt32(i.Value);
                }
                else if (IsEqual(strItem, "Sorts"))
                {
                    // Each child of Sorts holds one sort's XML as text. The list is built locally
                    // and assigned only when every child parses, so a failure leaves the old Sorts
                    // in place.
                    List<BaseObject.ChartSort> Sorts_Sorts = new List<BaseObject.ChartSort>();
                    List<XElement> lstSorts_Sorts = i.Elements().ToList();
                    foreach (XElement j in lstSorts_Sorts)
                    {
                        string value = j.Value;
                        BaseObject.ChartSort o = new BaseObject.ChartSort();
                        o.FillFromXml(XElement.Parse(value));
                        Sorts_Sorts.Add(o);
                    }
                    Sorts = Sorts_Sorts;
                }
                else if (IsEqual(strItem, "TargetY"))//nested
                {
                    ChartTargetYStructure TargetY_TargetY = new ChartTargetYStructure();
                    // The element's text is the whole XML string of the structure, so it is parsed
                    // into an element before a new instance is filled; empty text would make
                    // XElement.Parse throw.
                    TargetY_TargetY.FillFromXml(XElement.Parse(i.Value));
                    TargetY = TargetY_TargetY;
                }
                else if (IsEqual(strItem, "TotalRow"))//nested
                {
                    ChartTotalRowStructure TotalRow_TotalRow = new ChartTotalRowStructure();
                    // Uses the same embedded-text form as TargetY, and the new instance replaces
                    // TotalRow only after FillFromXml returns.
                    TotalRow_TotalRow.FillFromXml(XElement.Parse(i.Value));
                    TotalRow = TotalRow_TotalRow;
                }
                else if (IsEqual(strItem, "ColorScheme"))
                {
                    ColorScheme = i.Value;
                }
                else if (IsEqual(strItem, "EnableShowDrillDownColumn"))
                {
                    EnableShowDrillDownColumn = (i.Value == "1");
                }
                else if (IsEqual(strItem, "DrillDownColumnValue"))
                {
                    DrillDownColumnValue = i.Value;
                }
                else if (IsEqual(strItem, "EColumns"))
                {
                    // Extension columns use the same one-object-per-child text layout as Sorts.
                    List<BaseObject.ChartExtensionColumn> EColumns_EColumns = new List<BaseObject.ChartExtensionColumn>();
                    List<XElement> lstEColumns_EColumns = i.Elements().ToList();
                    foreach (XElement j in lstEColumns_EColumns)
                    {
                        string value = j.Value;
                        BaseObject.ChartExtensionColumn o = new BaseObject.ChartExtensionColumn();
                        o.FillFromXml(XElement.Parse(value));
                        EColumns_EColumns.Add(o);
                    }
                    EColumns = EColumns_EColumns;
                }
            }
        }

        /// <summary>
        /// 重写XmlSerialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteInteger(node, "ChartSortType", (int)ChartSortType);
            WriteString(node, "DisplayXWithInclined", DisplayXWithInclined ? "1" : "0");
            // The decimal is written through WriteFloat, and the reader parses it back with the
            // invariant culture.
            WriteFloat(node, "DisplayXWithInclinedValue", DisplayXWithInclinedValue);
            WriteInteger(node, "MaxRecCount", MaxRecCount);
            // A null list writes nothing, so Sorts stays null when read into a fresh object; an
            // empty list writes an empty Sorts element that reads back as an empty list.
            if (Sorts != null)
            {
                XElement xeSorts = new XElement("Sorts");
                node.Add(xeSorts);
                foreach (BaseObject.ChartSort i in Sorts)
                {
                    // The child name ChartSort is informational only, because the reader takes
                    // each child's text whatever its name.
                    WriteString(xeSorts, "ChartSort", i.ToXml().ToString());
                }
            }
            // Nested structures are written only when set, each as a single entry whose text is
            // its ToXml output; the reader parses that text back.
            if (TargetY != null)
            {
                WriteString(node, "TargetY", TargetY.ToXml().ToString());
            }
            if (TotalRow != null)
            {
                WriteString(node, "TotalRow", TotalRow.ToXml().ToString());
            }
            WriteString(node, "ColorScheme", ColorScheme);
            WriteString(node, "EnableShowDrillDownColumn", EnableShowDrillDownColumn ? "1" : "0");
            WriteString(node, "DrillDownColumnValue", DrillDownColumnValue);
            // Uses the same layout as Sorts, with children named ChartExtensionColumn.
            if (EColumns != null)
            {
                XElement xeEColumns = new XElement("EColumns");
                node.Add(xeEColumns);
                foreach (BaseObject.ChartExtensionColumn i in EColumns)
                {
                    WriteString(xeEColumns, "ChartExtensionColumn", i.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
