/*
 * Whether a gauge scale is used as given or has to be computed.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum GaugeScaleComputeType
    {
        NoneCompute, NeedCompute
    }
}
