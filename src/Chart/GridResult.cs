using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Chart
{
    /// <summary>
    /// The rows a query returned for a grid (XData's Data).
    /// </summary>
    [JsonObject]
    public class GridResult : DataTransferObject2
    {
    }
}
