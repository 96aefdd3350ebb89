namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// Data type of a field or parameter; stored as its number.
    /// </summary>
    public enum DBDataType
    {
        Unknown, Int, String
    }
}
