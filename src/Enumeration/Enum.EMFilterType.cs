/*
 * Whether a filter is public or belongs to the user.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMFilterType
    {
        PublicFilter,
        SelfFilter
    }
}
