/*
 * Agent connection kinds with fixed codes; Files is 50 and ODBC is 100.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public enum AgentDataConnectionTypes
    {
        MSSQL = 0,
        Oracle = 1,
        Excel = 2,
        SQLAnyWhere = 3,
        Files = 50,
        ODBC = 100
    }
}
