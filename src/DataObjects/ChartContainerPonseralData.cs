using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects
{
    /// <summary>
    /// A user's own settings of a chart container.
    /// </summary>
    [JsonObject]
    public class ChartContainerPonseralData : DataTransferObject2
    {
    }
}
