/*
 * The login modes the system allows, and the source a user account comes from.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EMLoginMode
    {
        AD, System,ADAndSystem
    }

    public enum EMUserMode
    {
        System, AD
    }
}
