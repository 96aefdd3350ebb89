/*
 * Defines report display objects: a title block, a per-report summary, a group summary holding an
 * array of those summaries, and a group tree. ReportGroupEntity nests child groups and
 * FReportValueObjectClient reports in lists that start empty, so items can be added without a null
 * check. The three DataTransferObject2 classes here add no XML overrides, unlike the other objects
 * in this namespace.
 */
using System;
using System.Collections.Generic;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class ReportTitle : DataTransferObject2
    {
        [JsonProperty]
        public string DisplayTitle { get; set; }

        [JsonProperty]
        public string DateTitle { get; set; }

        [JsonProperty]
        public string ReportName { get; set; }

        [JsonProperty]
        public string LeftTitle { get; set; }
        
        const byte VER = 0;
    }

    [JsonObject]
    public class ReportSummary : DataTransferObject2
    {
        /// <summary>
        /// ShowName, ZALVITRAUsed and CanEntry have no JsonProperty attribute.
        /// </summary>
        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string TableName { get; set; }

        [JsonProperty]
        public string Version { get; set; }

        public string ShowName { get; set; }

        [JsonProperty]
        public string LedgerID { get; set; }

        [JsonProperty]
        public string LastModifyTime { get; set; }

        [JsonProperty]
        public int ReportType { get; set; }

        [JsonProperty]
        public bool IsLocked { get; set; }

        public bool ZALVITRAUsed { get; set; }
        
        public bool CanEntry { get; set; }

        const byte VER = 1;
    }

    /// <summary>
    /// Unlike the two classes above, this class has no [JsonObject] attribute, although its
    /// properties still carry [JsonProperty].
    /// </summary>
    public class ReportGroupSummary : DataTransferObject2
    {
        [JsonProperty]
        public string GroupID { get; set; }

        [JsonProperty]
        public string GroupName { get; set; }

        /// <summary>
        /// Reports has no initializer, so it is null until assigned.
        /// </summary>
        [JsonProperty]
        public ReportSummary[] Reports { get; set; }

        const byte VER = 0;
    }

    /// <summary>
    /// 这个是报表组对象，为了方便处理报表组各种查找，当前只做页面显示用
    /// </summary>
    public class ReportGroupEntity
    {
        #region 首先自身信息
        /// <summary>
        /// 组ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 组名称
        /// </summary>
        public string Name { get; set; }
        //区分是不是可以输入的，主要用于可见范围
        public bool isEnable = true;

        #endregion
        /// <summary>
        /// 组中子组
        /// </summary>
        public List<ReportGroupEntity> Children = new List<ReportGroupEntity>();
        /// <summary>
        /// 组中包含的报表
        /// </summary>
        public List<FReportValueObjectClient> reports = new List<FReportValueObjectClient>();
        
        //是否要选中组
        public bool isSelected;
       
    }
}
