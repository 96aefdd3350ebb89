/*
 * Yes/No authentication state with the fixed codes 0 and 1.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum AuthenticationState
    {
        No=0, Yes=1
    }
}
