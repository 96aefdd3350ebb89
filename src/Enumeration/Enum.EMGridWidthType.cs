/*
 * Which grid a stored width layout belongs to: chart data or management.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMGridWidthType
    {
        ChartData,
        Management
    }
}
