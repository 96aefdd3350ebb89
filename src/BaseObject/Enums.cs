/*
 * Enums for option-based chart modes, for flags that control how names are shown, and for how Y
 * values are aggregated.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 根据Options生成图表的类型
    /// </summary>
    public enum EOptionMode
    {
        OM_None,
        OM_Equals,
        OM_Hiberarchy
    }

    /// <summary>
    /// 生成名称通用方式
    /// </summary>
    [Flags]
    public enum EShowFlags
    {
        /// <summary>
        /// SF_Identifier and SF_Name are separate bits, so combining both gives 0x30; SF_None is
        /// zero.
        /// </summary>
        SF_None = 0x0,
        SF_Identifier = 0x10,
        SF_Name = 0x20
    }

    public enum CalcYTypeOption
    {
        SUM,
        AVG,
        COUNT
    }
}
