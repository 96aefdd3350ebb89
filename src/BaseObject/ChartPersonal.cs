/*
 * Plain JSON shapes for a user's personal chart settings. ChartPersonal bundles per-column layout
 * entries with one set of client texts, and that set holds per-column captions. No member has
 * [JsonProperty], but Json.NET's default opt-out mode under [JsonObject] still serializes every
 * public property.
 */
using Foresight.ServiceModel;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;
using Serializable = System.SerializableAttribute;

///******************************************
//ChartGridWidth
//ChartGridColumnLanguage
//ChartPersonalLanguage
//ChartPersonal
//*************************************************/

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 个人的标题解释
    /// </summary>
    [JsonObject]
    public class ChartPersonal
    {
        public ChartGridWidth[] GridWidths { get; set; }

        public ChartPersonalLanguage ClientLanguage { get; set; }
    }
    
    /// <summary>
    /// 移动端专用
    /// </summary>
    [JsonObject]
    public class ChartGridWidth
    {
        public string ColumnKey { get; set; }

        public decimal Width { get; set; }

        public int OrderIndex { get; set; }

        public int Sort { get; set; }

        /// <summary>
        /// Visible is an int, not a bool, and nothing here limits its values, so readers and
        /// writers must agree on what each number means.
        /// </summary>
        public int Visible { get; set; }
    }

    [JsonObject]
    public class ChartGridColumnLanguage
    {
        public string ColumnKey { get; set; }

        public string Caption { get; set; }
    }

    /// <summary>
    /// 数据定义和图表本身客户端的解释。
    /// </summary>
    [JsonObject]
    public class ChartPersonalLanguage
    {
        public string ChartTitle { get; set; }

        public string ChartCaption { get; set; }

        public string ChartDescription { get; set; }

        public string ChartNote { get; set; }

        /// <summary>
        /// Each caption entry carries a ColumnKey, the same kind of key that ChartGridWidth uses
        /// for layout.
        /// </summary>
        public ChartGridColumnLanguage[] ColumnLanguage { get; set; }
    }

}
