/*
 * Pairs a user identifier with a list of chart filters under the object's own identifier, with no
 * serialization hooks.
 */
using Foresight.ServiceModel;
using System.Collections.Generic;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public class UserAlertFilter
    {
        public string IID { get; set; }

        public string UserIID { get; set; }

        public List<ChartFilter> Filters { get; set; }
    }
}
