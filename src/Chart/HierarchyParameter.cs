using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Chart
{
    /// <summary>
    /// The hierarchy member selected on an axis (LoadChartDataAdditionalArgs, ChartDataInputDrillDown).
    /// </summary>
    [JsonObject]
    public class HierarchyParameter : DataTransferObject2
    {
    }
}
