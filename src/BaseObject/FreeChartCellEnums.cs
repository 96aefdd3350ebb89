/*
 * Free chart cell options: how values are aggregated, what kind of content the cell holds, and its
 * horizontal and vertical alignment.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public enum FreeChartCellCalcType
    {
        FristRow,
        Sum,
        Avg,
        Count,
        Max,
        Min
    }
    public enum FreeChartCellType
    {
        Common,
        DTField,
        Formula
    }

    public enum HAlignment
    {
        /// <summary>
        /// None is zero, so an alignment that is never set defaults to None.
        /// </summary>
        None,
        Left,
        Center,
        Right
    }

    public enum VAlignment
    {
        None,
        Top,
        Center,
        Bottom
    }
}
