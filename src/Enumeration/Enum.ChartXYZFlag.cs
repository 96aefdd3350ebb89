/*
 * Chart axis roles and the kinds of source a Y value can come from.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum ChartXYZFlag
    {
        X,
        Y,
        Z,
        XY
    }

    public enum ChartYType
    {
        Column, TargetData,Expression
    }
}
