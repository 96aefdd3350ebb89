/*
 * Carries a report's inner ID, a from and to year and month, and location and department IDs as
 * public fields.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    /// <summary>
    /// 报表访问参数的通用接口
    /// </summary>
    public sealed class EReportDisplayParam
    {
        public Guid rptInnerID;
        public int fromMonth;
        public int fromYear;
        public string locationID;
        public string departmentID;
        public int toMonth;
        public int toYear;
    }
}
