namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// System user type. 0, the default of a new user, is neither of the two.
    /// </summary>
    public enum ZALVITRAUserTypes
    {
        Administrator = 1, SuperAdmin = 2
    }
}
