namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Chart
{
    /// <summary>
    /// Kind of pivot a level value belongs to; stored as its number.
    /// </summary>
    public enum PivotType
    {
    }
}
