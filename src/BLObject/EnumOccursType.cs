/*
 * How often a schedule recurs: monthly, weekly or daily.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    public enum EnumOccursType
    {
        Monthly, Weekly,Daily
    }
}
