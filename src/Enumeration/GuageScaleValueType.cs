/*
 * How a gauge scale value is worked out: by an aggregate or a custom value.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum GuageScaleValueType
    {
        Sum,Max,Min,Avg,Custom
    }
}
