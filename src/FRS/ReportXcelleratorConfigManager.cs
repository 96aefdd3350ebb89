/*
 * Carries a report's current and old ID, its name, its preformation flags, its row count, and the
 * cache configs to keep or delete. It can rebind the kept configs to the current report.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [Newtonsoft.Json.JsonObject]
    public class ReportXcelleratorConfigManager
    {
         public Guid ReportID { get; set; }

        /// <summary>
        /// 报表改名的时候，这个保存老的ID
        /// </summary>
        public Guid OldReportID { get; set; }

        public string ReportName { get; set; }

        /// <summary>
        /// 为了报表改名，这个必须保存老的Enable状态
        /// </summary>
        public bool OldIsEnablePreformation { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// 是否使用了预编译
        /// </summary>

        public bool IsEnablePreformation { get; set; }

        /// <summary>
        /// 报表行数
        /// </summary>
        public int RowNumber { get; set; }

        public RPTPresentCacheConfig[] Configs { get; set; }

        public RPTPresentCacheConfig[] DeleteConfigs { get; set; }

        /// <summary>
        /// Configs must not be null, or the foreach throws, and null entries are skipped. Each
        /// remaining entry has RptInnerID set to ReportID before StateRecover runs on it, and
        /// DeleteConfigs is cleared at the end.
        /// </summary>
        public void ResetConfigsState()
        {
            foreach (var item in Configs)
            {
                if (item != null &&item.RptInnerID != ReportID)
                {
                    item.RptInnerID = ReportID;
                }

                if (item != null)
                {
                    item.StateRecover();
                }
            }
            DeleteConfigs = null;
        }
    }
}
