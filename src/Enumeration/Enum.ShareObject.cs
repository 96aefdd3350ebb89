/*
 * Horizontal alignment of a column, with the explicit codes 0 to 2.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum ColumnHorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
