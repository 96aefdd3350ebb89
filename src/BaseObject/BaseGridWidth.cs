using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Base of the saved column widths (GridWidth).
    /// </summary>
    [JsonObject]
    public class BaseGridWidth : DataTransferObject2
    {
    }
}
