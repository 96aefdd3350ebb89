using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Management
{
    /// <summary>
    /// What depends on a data table (IFICManagement.GetDependencysByDTId).
    /// </summary>
    [JsonObject]
    public class DTDependencys : DataTransferObject2
    {
    }
}
