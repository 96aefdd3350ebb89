using Foresight.ServiceModel;
using Foresight.Serialization;
using System.Collections.Generic;
using Foresight.StringSerializer.Extension;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Has no serialization code of its own; Filters may be null when nothing was assigned.
    /// </summary>
    public class UserAlertFilter
    {
        public string IID { get; set; }

        public string UserIID { get; set; }

        public List<ChartFilter> Filters { get; set; }
    }
}
