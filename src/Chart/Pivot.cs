using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Chart
{
    /// <summary>
    /// A tree of pivot members, such as the department or location tree of a report (IFRSQuery).
    /// </summary>
    [JsonObject]
    public class Pivot : DataTransferObject2
    {
    }
}
