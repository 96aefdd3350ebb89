namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// 排序类型
    /// </summary>
    public enum ChartSortType
    {
        /// <summary>
        /// 按结果表排序
        /// </summary>
        ResultTable,
        /// <summary>
        /// 按原表排序
        /// </summary>
        OringinalTable 
    }
    /// <summary>
    /// 合计列类型
    /// </summary>
    public enum ChartTotalType
    {
        /// <summary>
        /// 合计列
        /// </summary>
        Row,
        /// <summary>
        /// 合计行
        /// </summary>
        Column
    }
}
