/*
 * Adds a condition string and a value string to GlobalFilter, with no serialization code.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    public class GlobalFilterAuthorize:GlobalFilter
    {
        public string FilterCondition { get; set; }
        public string FilterValue { get; set; }
    }
}
