using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects
{
    /// <summary>
    /// A user as listed in a group (IFRSQuery.GetUsersByGroupID).
    /// </summary>
    [JsonObject]
    public class UserSimple : DataTransferObject2
    {
    }
}
