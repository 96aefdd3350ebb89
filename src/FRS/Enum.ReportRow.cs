/*
 * Enums for report formatting and structure: report and row types, number formats, value units,
 * underline styles, cell and column types, scroll direction and alignment. Some of these sets
 * appear twice, once with the RPT prefix and once without, and the two copies have matching
 * members in the same order.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    /// <summary>
    /// 报表类型
    /// </summary>
    public enum ReportTypes
    {
        Regular, BusinessLine
    }
    /// <summary>
    /// 行类型
    /// </summary>
    public enum RPTRowType
    {
        Comment,
        Account,
        Formula,
        BlankRow,
        Header,
        Special,
        PageBreaker,
        Constant
    }
    /// <summary>
    /// 数字格式
    /// </summary>
    public enum RPTDigitalFormat
    {
        Normal, Number, Money, Percent
    }

    /// <summary>
    /// 数值单位
    /// </summary>
    public enum RPTCellValueUnit
    {
        /// <summary>
        /// Each value is the magnitude itself, so casting Kilo to int gives 1000; no member is 0.
        /// </summary>
        Normal = 1, Kilo = 1000, Million = 1000000
    }

    /// <summary>
    /// 下划线类型
    /// </summary>
    public enum RPTUnderlineType
    {
        None, Single, Double
    }

    /// <summary>
    /// Cell的类型
    /// </summary>
    public enum RPTCellType
    {
        Description,
        YTD,
        MTD,
        QTD,
        Percent,
        ChangeRate,
        Formula,
        Account,
        Constant
    }

    public enum RPTColumnType
    {
        Description,
        YTD,
        MTD,
        QTD,
        Percent,
        ChangeRate,
        Formula,
        Department,
        Location,
        Text,
        DepartmentNo,
        LocationNo,
        /// <summary>
        /// From DepartmentDescription onward the members are numbered out of declared order.
        /// Implicit codes stop at LocationNo = 11, so a new member added there without a value
        /// would take 12 and clash with DepartmentType.
        /// </summary>
        DepartmentDescription = 14,
        LocationDescription = 15,
        DepartmentType = 12,
        DepartmentTypeNo = 13
    }

    public enum RptColumnScrollType
    {
        None,  Department, Location
    }
    public enum DigitalFormat
    {
        Normal, Number, Money, Percent
    }

    public enum UnderlineType
    {
        None, Single, Double
    }

    public enum ColumnAlignment
    {
        None,
        Left,
        Center,
        Right
    }
}
