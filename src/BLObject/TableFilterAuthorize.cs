/*
 * Adds free-text FilterCondition and FilterValue strings to TableFilter, with no XML handling of
 * its own here.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 表格过滤条件
    /// </summary>
    public class TableFilterAuthorize: TableFilter
    {
        public string FilterCondition { get; set; }

        public string FilterValue { get; set; }
    }
}
