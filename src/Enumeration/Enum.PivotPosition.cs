namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// Where a chart pivot is placed; stored as its number.
    /// </summary>
    public enum PivotPosition
    {
        Rows
    }
}
