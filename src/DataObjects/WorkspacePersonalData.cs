using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects
{
    /// <summary>
    /// A user's own settings of a workspace.
    /// </summary>
    [JsonObject]
    public class WorkspacePersonalData : DataTransferObject2
    {
    }
}
