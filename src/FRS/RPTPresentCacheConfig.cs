/*
 * Holds one report cache configuration and converts it to and from a single string whose fields
 * are separated by the character with code 200. ConvertToString always writes eleven fields and
 * adds three previous-state fields only when all of them are set. Parse reads the fields back by
 * position, so both methods must keep the same order. StateRecover copies the current period and
 * key lists into the Old fields and marks the entity General. ID, UserID, OldLastCacheTime and the
 * three lists are not carried by the string.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    /// <summary>
    /// 报表多缓存配置实体
    /// </summary>
    [JsonObject]
    public class RPTPresentCacheConfig
    {
        /// <summary>
        /// 配置ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 配置InnerID
        /// </summary>
        public Guid IID { get; set; }

        /// <summary>
        /// 报表InnerID
        /// </summary>
        public Guid RptInnerID { get; set; }

        /// <summary>
        /// 用户InnerID
        /// </summary>
        public Guid? UserID { get; set; }

        /// <summary>
        /// 偏移值
        /// </summary>
        public int? Offset { get; set; }

        /// <summary>
        /// 基础时间
        /// </summary>
        public string BasePeriod { get; set; }

        /// <summary>
        /// 部门(用于列表的Json)
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 地点(用于列表的Json)
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// 部门Key
        /// </summary>
        public string DepartmentKeys { get; set; }

        /// <summary>
        /// 地点Key
        /// </summary>
        public string LocationKeys { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsEnableRefresh { get; set; }

        /// <summary>
        /// 原缓存基础时间
        /// </summary>
        public string OldBasePeriod { get; set; }

        /// <summary>
        /// 原缓存的部门
        /// </summary>
        public string OldDepartmentKeys { get; set; }

        /// <summary>
        /// 原缓存的地点
        /// </summary>
        public string OldLocationKeys { get; set; }
        /// <summary>
        /// 原缓存时间
        /// </summary>
        public string OldLastCacheTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 上次缓存时间
        /// </summary>
        public DateTime? LastCacheTime { get; set; }

        /// <summary>
        /// 使用本配置的OIDs
        /// </summary>
        private List<string> _usersWithThisConfig = new List<string>();

        /// <summary>
        /// 使用本配置的OIDs
        /// </summary>
        public List<string> UsersWithThisConfig
        {
            // These lists start empty, so callers can add to them without a null check unless a
            // setter is handed null.
            get { return _usersWithThisConfig; }
            set { _usersWithThisConfig = value; }
        }

        /// <summary>
        /// 所有存在交集的用户配置中的部门
        /// </summary>
        private List<string> _usersAllPatchConfigDepts = new List<string>();

        /// <summary>
        /// 所有存在交集的用户配置中的部门
        /// </summary>
        public List<string> UsersAllPatchConfigDepts
        {
            get { return _usersAllPatchConfigDepts; }
            set { _usersAllPatchConfigDepts = value; }
        }

        /// <summary>
        /// 所有存在交集的用户配置中的地点
        /// </summary>
        private List<string> _usersAllPatchConfigLocs = new List<string>();

        /// <summary>
        /// 所有存在交集的用户配置中的地点
        /// </summary>
        public List<string> UsersAllPatchConfigLocs
        {
            get { return _usersAllPatchConfigLocs; }
            set { _usersAllPatchConfigLocs = value; }
        }

        /// <summary>
        /// 解析报表多缓存配置成员
        /// </summary>
        /// <param name="str">报表多缓存配置成员信息</param>
        /// <returns>报表多缓存配置成员</returns>
        public static RPTPresentCacheConfig Parse(string str)
        {
            RPTPresentCacheConfig result = null;

            #region 参数检查

            // Null or empty input returns null instead of throwing.
            if (string.IsNullOrEmpty(str))
            {
                return result;
            }

            #endregion

            // Same separator character that ConvertToString uses, so the two must change together.
            char s = Convert.ToChar(200);
            string[] sp = str.Split(s);

            // Fewer than ten fields gives null. Otherwise positions 0 to 9 are fixed slots, 10 is
            // BasePeriod, and 11 to 13 hold the previous state only when at least fourteen fields
            // exist.
            if (sp.Length >= 10)
            {
                result = new RPTPresentCacheConfig();
                // Empty GUID, number and date slots are skipped, leaving Guid.Empty, null or
                // DateTime.MinValue. Malformed text makes the Guid, int or DateTime parse throw
                // rather than return null.
                if (!string.IsNullOrEmpty(sp[0])) result.IID = new Guid(sp[0]);
                if (!string.IsNullOrEmpty(sp[1])) result.RptInnerID = new Guid(sp[1]);

                if (!string.IsNullOrEmpty(sp[2])) result.Offset = int.Parse(sp[2]);
                // Text fields are copied as they are, so an empty slot becomes an empty string,
                // not null.
                result.Department = sp[3];
                result.Location = sp[4];
                result.DepartmentKeys = sp[5];
                result.LocationKeys = sp[6];

                if (!string.IsNullOrEmpty(sp[7])) result.CreateTime = DateTime.Parse(sp[7]);
                if (!string.IsNullOrEmpty(sp[8])) result.LastCacheTime = DateTime.Parse(sp[8]);

                // The integer is cast to EntityState with no range check.
                if (!string.IsNullOrEmpty(sp[9])) result.EntityState = (EntityState)int.Parse(sp[9]);

                // BasePeriod is optional: a string with exactly ten fields leaves it null.
                if (sp.Length > 10 && !string.IsNullOrEmpty(sp[10])) result.BasePeriod = sp[10];

                // ConvertToString output has eleven fields, or fourteen when all three Old values
                // were set. With eleven this block is skipped and the Old fields stay null.
                if (sp.Length >= 14)
                {
                    if (!string.IsNullOrEmpty(sp[11])) result.OldBasePeriod = sp[11];
                    if (!string.IsNullOrEmpty(sp[12])) result.OldDepartmentKeys = sp[12];
                    if (!string.IsNullOrEmpty(sp[13])) result.OldLocationKeys = sp[13];
                }


            }

            return result;
        }

        /// <summary>
        /// 将实体对象转换成字符串
        /// </summary>
        public string ConvertToString()
        {
            string str = string.Empty;
            char sp = Convert.ToChar(200);

            // Field order must match the indexes Parse reads: IID, report ID, offset, department,
            // location, their keys, create time, last cache time, state and base period.
            str += this.IID.ToString();
            str += sp + this.RptInnerID.ToString();
            // A null Offset prints as an empty string, which Parse skips, so null reads back as
            // null.
            str += sp + this.Offset.ToString();
            str += sp + this.Department;
            str += sp + this.Location;
            str += sp + this.DepartmentKeys;
            str += sp + this.LocationKeys;
            str += sp + this.CreateTime.ToString("yyyy/MM/dd HH:mm:ss");
            // A null LastCacheTime becomes an empty slot, which Parse leaves as null.
            str += sp + ((this.LastCacheTime == null) ? "" : this.LastCacheTime.Value.ToString("yyyy/MM/dd HH:mm:ss"));
            str += sp + ((int)this.EntityState).ToString();
            str += sp + this.BasePeriod;

            // All three must be non-empty. If any is missing, none are written, so Parse sees
            // eleven fields.
            if (!string.IsNullOrEmpty(this.OldBasePeriod)
                && !string.IsNullOrEmpty(this.OldDepartmentKeys)
                && !string.IsNullOrEmpty(this.OldLocationKeys))
            {
                //有旧的，说明已经保存过一次了
                str += sp + this.OldBasePeriod;
                str += sp + this.OldDepartmentKeys;
                str += sp + this.OldLocationKeys;
            }


            return str;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public EntityState EntityState { get; set; }

        /// <summary>
        /// 状态恢复
        /// </summary>
        internal void StateRecover()
        {
            // Snapshots the current base period and key lists as the previous state. After this,
            // ConvertToString appends them only if all three current values were non-empty.
            this.OldBasePeriod = this.BasePeriod;
            this.OldDepartmentKeys = this.DepartmentKeys;
            this.OldLocationKeys = this.LocationKeys;
            // This value is not part of the delimited string; a null LastCacheTime gives an empty
            // string here.
            this.OldLastCacheTime = this.LastCacheTime == null ? "" : this.LastCacheTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            this.EntityState = EntityState.General;
        }

    }
}
