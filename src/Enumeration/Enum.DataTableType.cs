/*
 * Kinds of database object owner and of table or view, both numbered from 1.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum DBObjectType
    {
        otGroup = 1,
        otUser = 2,
        otVirtualRole = 3
    }

    public enum DBTableType
    {
        Table = 1,
        View = 2
    }
}
