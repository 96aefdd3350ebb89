/*
 * Groups the settings of a schedule: an enabled flag, notes, an offset, an optional start and end
 * time, the names of data table caches it covers, an occurrence type and daily, weekly and monthly
 * frequency settings. It is a plain JSON object with no XML hooks.
 */
using System;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 版本依赖计划任务
    /// </summary>
    [JsonObject]
    public class CacheSchedule
    {
        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string ScheduleName { get; set; }

        [JsonProperty]
        public bool Enabled { get; set; }

        [JsonProperty]
        public string Notes { get; set; }

        [JsonProperty]
        public int Offset { get; set; }

        /// <summary>
        /// This property lacks [JsonProperty], but a bare [JsonObject] uses Json.NET's opt-out
        /// mode, so it is still serialized like the others. Null in any of the DateTime? properties
        /// means no value.
        /// </summary>
        public DateTime? JobTime { get; set; }

        [JsonProperty]
        public DateTime? StartTime { get; set; }

        [JsonProperty]
        public DateTime? EndTime { get; set; }

        [JsonProperty]
        public string[] DataTableCacheList { get; set; }

        [JsonProperty]
        public EnumOccursType OccursType { get; set; }

        [JsonProperty]
        public DailyFrequencyProperties DailyFrequency { get; set; }

        [JsonProperty]
        public WeeklyFrequencyProperties WeeklyFrequency { get; set; }

        [JsonProperty]
        public MonthlyFrequencyProperties MonthlyFrequency { get; set; }

    }
}
