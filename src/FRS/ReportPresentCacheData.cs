using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    /// <summary>
    /// Cached rendered layout of a report, sent as JSON.
    /// </summary>
    [JsonObject]
    public class ReportPresentCacheData
    {
        /// <summary>
        /// 表内部iid
        /// </summary>
        [JsonProperty]
        public string CalcID { get; set; }

        /// <summary>
        /// 报表定义宽度
        /// </summary>
        [JsonProperty]
        public int FixedWidth { get; set; }

        /// <summary>
        /// 表格定义的行的层次
        /// </summary>
        [JsonProperty]
        public string FixedRows { get; set; }

        /// <summary>
        /// 表格定义的列的层次数目
        /// </summary>
        [JsonProperty]
        public int FixedColsCount { get; set; }

        /// <summary>
        /// 表格的某些单元格的宽度信息，以单元格为单位，用于定义报表的某些行高
        /// </summary>
        [JsonProperty]
        public string FixedRowCols { get; set; }

        /// <summary>
        /// 报表缓存html数据
        /// </summary>
        [JsonProperty]
        public string Html { get; set; }
    }
}
