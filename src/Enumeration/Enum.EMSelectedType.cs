/*
 * User catalog choice: a single user or a level.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMUserCatalog
    { 
        User,
        Level
    }
}
