/*
 * Budget layout enums: the kinds of cell and column, what a preload brings in, and the calculation
 * method.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public enum BudgetCellType
    {
        Comment,
        Budget,
        Dependent,
        Fixed,
        Formula,
        BlankRow,
        Header,
        SetValue
    }

    public enum BudgetColumnType
    {
        Description,
        MTD,
        Formula,
        Text,
        YTD,
        MTDStatic,
        YTDStatic,
        R12Static,
        Ratio
    }

    /// <summary>
    /// IFRSQuery.PreLoadBudget takes this as a long, so the codes 0 to 2, which follow declared
    /// order, must stay fixed.
    /// </summary>
    public enum PreLoadType
    {
        DataOnly,
        StructAndData,
        StructOnly
    }


    public enum CalcType
    {
       
        PFY,
        AVG
    }
}
