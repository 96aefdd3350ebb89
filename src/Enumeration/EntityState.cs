/*
 * Change state of an entity, coded from General 0 through Delete 3.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EntityState
    {
        General = 0x0, Add=0x1,Modify=0x2,Delete=0x3
    }
}
