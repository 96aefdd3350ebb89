/*
 * Units for measuring an age, from Year down to Hour.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    public enum EnumAgeUnit
    {
        Year, Month, Week, Day, Hour
    }
}
