namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// Whether a chart pivot shows its caption; stored as its number.
    /// </summary>
    public enum PivotCaptionVisible
    {
        Show
    }
}
