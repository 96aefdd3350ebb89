/*
 * Direction of a package transfer, with Export as 1 and Import as 2.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMPackageDirection
    {
        Import=2,
        Export=1
    }
}
