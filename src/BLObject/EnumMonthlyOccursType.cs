/*
 * Enums for schedule recurrence: the day within a month, whether a daily run happens once or
 * repeats, and the unit of the repeat interval.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    public enum EnumMonthlyOccursType
    {
        AnyDay,
        FirstDay,
        LastDay
    }

    public enum EnumDailyFrequencyType
    {
        Once,
        Every
    }

    public enum EnumOccursNumUnit
    {
        Hour,
        Minute
    }
}
