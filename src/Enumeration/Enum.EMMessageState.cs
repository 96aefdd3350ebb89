/*
 * Display state of a message: hidden, always shown or with its setting cancelled.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMMessageState
    {
        NotShow,
        AlwaysShow,
        CancelSet
    }
}
