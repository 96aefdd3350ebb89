/*
 * How a package is validated: by license (1) or by password (2).
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMPackageValidateType
    {
        License=1,
        Password=2
    }
}
