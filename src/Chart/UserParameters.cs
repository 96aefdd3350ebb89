using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Chart
{
    /// <summary>
    /// A user's options, saved with IFICManagement.SaveUserOptions.
    /// </summary>
    [JsonObject]
    public class UserParameters : DataTransferObject2
    {
    }
}
