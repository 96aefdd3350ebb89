/*
 * Plain data shapes for period-based report tables and report cell queries, with no behaviour
 * beyond constructors and one generated ID. FRPTColumns is the root and holds a list of
 * FRPTColumn. Each column holds its own FRPTCell list plus ConstFilter entries, and each
 * ConstFilter holds FRPTColumnFilter conditions, so a whole table nests under one object. The
 * E-prefixed sealed classes and ReportDataParam expose public fields rather than properties and
 * stand apart from the column tree.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable
{
    public class FRPTColumns
    {
        public FRPTColumns()
        {
            // Starting with an empty list lets callers add columns straight after construction,
            // though the public setter can still replace it with any value, including null.
            Columns = new List<FRPTColumn>();        
        }

        /// <summary>
        /// Left at Guid.Empty unless a caller assigns it.
        /// </summary>
        public Guid EQPConnection { get; set; }

        public List<FRPTColumn> Columns { get; set; }        
    }

    public class FRPTColumn
    {
        public FRPTColumn()
        {
            // Both lists and both strings get non-null defaults, but Const stays null and IsConst
            // stays false until set.
            Cells = new List<FRPTCell>();
            ConstFilters = new List<ConstFilter>();
            ColumnName = "";
            Formula = "";
        }

        public string ColumnName { get; set; }

        public List<FRPTCell> Cells { get; set; }

        public string Formula { get; set; }

        public bool IsConst { get; set; }

        public string Const { get; set; }

        public List<ConstFilter> ConstFilters { get; set; }
    }

    public class ConstFilter
    {
        public ConstFilter()
        {
            ColumnFilter = new List<FRPTColumnFilter>();
        }

        public string ConstValue { get; set; }

        public List<FRPTColumnFilter> ColumnFilter { get; set; }
    }


    public class FRPTColumnFilter
    {
        public string ColumnName { get; set; }

        public string Condition { get; set; }

        public string Value { get; set; }
    }

    [JsonObject]
    public class FRPTCell
    {
        /// <summary>
        /// The field initializer gives every new FRPTCell its own random ID, and the public setter
        /// lets a caller or Json.NET, which sets properties after construction, overwrite it with a
        /// stored ID.
        /// </summary>
        Guid _cellIID = Guid.NewGuid();        
        public Guid CellIID 
        {
            get
            {
                return _cellIID;
            }
            set
            {
                _cellIID = value;
            }
        }

        public string CellName { get; set; }

        public string ReportNO { get; set; }

        public string RowNO { get; set; }

        public string ColumnNO { get; set; }

        public string Row { get; set; }

        public string Column { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Period bounds are kept as plain strings; nothing here parses or validates them.
        /// </summary>
        public string PeriodFrom { get; set; }

        public string PeriodTo { get; set; }
    }

    /// <summary>
    /// 报表名称列表
    /// </summary>
    public class ReportList
    {
        /// <summary>
        /// Reports starts empty, so callers can add entries without a null check.
        /// </summary>
        public ReportList()
        {
            Reports = new List<ReportInfo>();
        }

        public List<ReportInfo> Reports { get; set; }
    }

    /// <summary>
    /// 单个报表名称信息
    /// </summary>
    public class ReportInfo
    {
        public string ReportName { get; set; }
        public string IID { get; set; }
    }

    /// <summary>
    /// These shapes use public fields instead of properties; Json.NET serializes public fields by
    /// default, so they still take part in JSON conversion.
    /// </summary>
    public sealed class EReportData
    {
        public bool CanBeDataSource;
        public bool CanSelectMutilDepartment;
        public bool CanSelectMutilLocation;
        public String GroupID;
        public Guid InnerID;
        public String ReportName;
        public int ReportType;
        public int ValueUnit;
    }

    public sealed class EReferencedCellData
    {
        public bool CalcCache;
        public Guid ColInnerID;
        public Guid InnerID;
        public Guid ReportInnerID;
        public Guid RowInnerID;
    }

    public sealed class EQueryCellParam
    {
        public Guid ColInnerID;
        public Guid ReportInnerID;
        public Guid RowInnerID;
    }

    public sealed class ECellData
    {
        public Guid ColInnerID;
        public int ColOrderID;
        public String Description;
        public bool IsAccountCell;
        public bool IsNumericValueCell;
        public Guid RowInnerID;
        public int RowOrderID;
    }

    public class ReportDataParam
    {
        public string Department;
        public int FromMonth;
        public int FromYear;
        public Guid Key;
        public string Location;
        public int Month;
        public int ToMonth;
        public int ToYear;
        public int Year;
    }

    public sealed class EReportCellValueData
    {
        /// <summary>
        /// CellValues is an array with no initializer, so it is null until assigned; ErrorCode and
        /// ErrorMessage travel alongside it in the same object.
        /// </summary>
        public EReportCellValue[] CellValues;
        public Int32 ErrorCode;
        public String ErrorMessage;
    }

    public sealed class EReportCellValue
    {
        public string DepartmentID;
        public decimal FValue;
        public Guid Key;
        public string LocationID;
        public int Month;
        public int Year;
    }
}
