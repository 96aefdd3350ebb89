using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Chart
{
    /// <summary>
    /// One member of a pivot, such as the department or location a report drills down by (IFRSQuery).
    /// </summary>
    [JsonObject]
    public class PivotItem : DataTransferObject2
    {
    }
}
