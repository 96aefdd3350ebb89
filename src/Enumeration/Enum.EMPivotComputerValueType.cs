/*
 * Pivot value flags; CommonValue is zero, and AllValue and NullValue combine to 3.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    using System;
    [Flags]
    public enum EMPivotComputerValueType
    {
        CommonValue = 0,
        AllValue = 1,
        NullValue = 2,
    }
}
