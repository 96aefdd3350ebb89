namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// The level at which a user fills in budgets.
    /// </summary>
    public enum BudgetLevel
    {
    }
}
