/*
 * Kinds of data a chart property value can hold, plus a marker for the default value.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum ChartPropertyDataType
    {
        StringValue,
        IntValue,
        BoolValue,
        DatetimeValue,
        DecimalValue,
        LongStringValue,
        DefaultValue
    }
}
