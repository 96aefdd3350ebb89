/*
 * Codes for the kinds of business object, grouped as 1–12, 20–24 and 98–100.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum BusinessObjectType
    {
        /// <summary>
        /// No member is 0, so default(BusinessObjectType) is an unnamed value.
        /// </summary>
        Workspace = 1,
        Board = 2,
        Chart = 3,
        Message = 4,
        DataTable = 5,
        DataConnection = 6,
        Plugin = 7,
        DSExternalDT = 8,
        GlobalFilter = 9,
        GlobalVariable = 10,
        Snapshot = 11,
        ColorScheme = 12,
        ChartXYZ = 20,
        ScatterStyle = 21,
        ChartPivot = 22,
        FreeChartCell = 23,
        BoardPivot = 24,

        TableField = 98,
        TableParams = 99,
        TableFilter = 100
    }
}
