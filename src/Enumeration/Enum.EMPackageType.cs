/*
 * Kinds of package, coded 1 and 2; no member is 0.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMPackageType
    {
        DataPackage=1,
        DCPackage=2
    }
}
