/*
 * Sort order: ascending (0) or descending (1).
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum SortDirection
    {
        Asc,
        Desc
    }
}
