/*
 * Categories of module info files, one of which is the system logo.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMModuleInfoFilesCategory
    {
        DCType,
        DTType,
        SystemLogo
    }
}
