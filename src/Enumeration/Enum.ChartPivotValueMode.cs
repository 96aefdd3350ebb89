namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// How a pivot takes its values; stored as its number.
    /// </summary>
    public enum ChartPivotValueMode
    {
    }
}
