/*
 * Kinds of filter; Plugin is 3, so codes 1 and 2 have no name.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum FilterType
    {
        SingleValue, Plugin = 3
    }
}
