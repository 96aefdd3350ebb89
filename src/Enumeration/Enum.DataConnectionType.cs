/*
 * Data connection kinds with implicit codes in declared order, from MSSQL as 0 to Connector as 12;
 * inserting a member shifts every code after it.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum DataConnectionType
    {
        MSSQL,
        Oracle,
        ODBC,
        OleDb,
        SQLCE,
        External,
        SQLAnywhere,
        EmbedExtended,
        Excel,
        FIFRS,
        FPRT,
        DailySales,
        Connector
    }
}
