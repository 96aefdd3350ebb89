/*
 * Where an embedded extended data connection comes from: provided by the system or imported.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EmbedExtendedDataConnectionType
    {
        System,
        Import
    }
}
