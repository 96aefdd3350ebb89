/*
 * Holds one report's listing data as public fields. On construction, Name is empty, ID is -1 and
 * GroupID is "00". LastUpdateTime is the current time converted to UTC, the same as
 * DateTime.UtcNow at that moment.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public class FReportValueObjectClient
    {
        public string Name = "";
        public int RptType;
        public int ID = -1;
        public Guid InnerID = Guid.Empty;
        public bool Locked;
        public bool ZALVITRAUsed;
        public bool CanBeDataSource;
        public string GroupID = "00";

        public DateTime LastUpdateTime = DateTime.Now.ToUniversalTime();

        public bool CanSelectMutilDepartment;
        public bool CanSelectMutilLocation;

        //区分是不是可以输入的，主要用于可见范围
        public bool isEnable;

        public bool IsSelected;

        /// <summary>
        /// 是否有使用权限
        /// </summary>
        public bool HasPermission;

        /// <summary>
        /// 是否开启预编译
        /// </summary>
        public bool CanUsePreformation = false;
    }

}
