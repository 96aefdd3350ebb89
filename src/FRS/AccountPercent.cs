/*
 * Basis for account percentages: historical or even.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public enum AccountPercent
    {
        Historical,
        Even
    }
}
