/*
 * What a sort applies to: the chart, the chart Z axis or a pivot.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// 排序类型
    /// </summary>
    public enum SortType
    {
        Chart, ChartZ, Pivot
    }
}
