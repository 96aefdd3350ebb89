/*
 * Plain data shapes for scheduled snapshot jobs, carried as JSON through Newtonsoft attributes and
 * holding no logic of their own. A SnapshotJobSchedule owns an array of SnapshotDetails plus
 * separate daily, weekly and monthly frequency blocks. Each SnapshotDetails can carry
 * SnapshotToFRS mapping settings, built from ToFRSProperties pairs of a mapping field and an
 * expression. JobLog records one run, and ExecuteResult reports the outcome of an execution
 * request.
 */
using System;
using Newtonsoft.Json;
using Foresight.Data;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// [JsonObject] uses opt-out member serialization by default, so public properties such as
    /// Notes are serialized even without [JsonProperty].
    /// </summary>
    [JsonObject]
    public class SnapshotDetails
    {
        /// <summary>
        /// Backing field for ID; the explicit getter and setter only read and write it, so ID
        /// behaves like an auto-property.
        /// </summary>
        private string mID;

        [JsonProperty]
        [FIDatatableColumnMapping("ID")]
        public string ID { get { return mID; } set { mID = value; } }
        [JsonProperty]
        public String Name { get; set; }
        [JsonProperty]
        public String JobID { get; set; }
        [JsonProperty]
        public bool Enabled { get; set; }
        [JsonProperty]
        public string SourceDT { get; set; }
        [JsonProperty]
        public string DestDTName { get; set; }
        [JsonProperty]
        public string DestDC { get; set; }
        [JsonProperty]
        public bool AutoNaming { get; set; }
        [JsonProperty]
        public Int32 RetryCount { get; set; }
        [JsonProperty]
        public bool MailWhenFailed { get; set; }
        [JsonProperty]
        public String FailReceiver { get; set; }
        [JsonProperty]
        public bool MailWhenSucced { get; set; }
        [JsonProperty]
        public String SuccedReceiver { get; set; }
        /// <summary>
        /// MaxAge has no unit by itself; AgeUnit supplies it.
        /// </summary>
        [JsonProperty]
        public Int32 MaxAge { get; set; }
        [JsonProperty]
        public EnumAgeUnit AgeUnit { get; set; }
        [JsonProperty]
        public Boolean SendToFRS { get; set; }
        [JsonProperty]
        public SnapshotToFRS FRSProperties { get; set; }
        public String Notes {get;set;}
        [JsonProperty]
        public Int32 ExecuteCount { get; set; }
        [JsonProperty]
        public bool IsPackaged { get; set; }
    }

    /// <summary>
    /// These classes have no [JsonObject], but Newtonsoft still serializes all their public
    /// properties by default, and under default settings any null ToFRSProperties is written as
    /// null.
    /// </summary>
    public class SnapshotToFRS
    {
        public ToFRSProperties LedgerID { get; set; }
        public ToFRSProperties Year { get; set; }
        public ToFRSProperties Month { get; set; }
        public ToFRSProperties Department { get; set; }
        public ToFRSProperties Location { get; set; }
        public ToFRSProperties Account { get; set; }
        public ToFRSProperties SubAccount { get; set; }
        public ToFRSProperties OriDepartment { get; set; }
        public ToFRSProperties OriLocation { get; set; }
        public ToFRSProperties OriAccount { get; set; }
        public ToFRSProperties OriSubAccount { get; set; }

        /// <summary>
        /// YTD and MTD use SToFRSProperties, which adds an AutoCalc flag to the mapping field and
        /// expression pair.
        /// </summary>
        public SToFRSProperties YTD { get; set; }
        public SToFRSProperties MTD { get; set; }
    }

    public class ToFRSProperties
    {
        public String MappingField { get; set; }
        public String Expression { get; set; }
    }

    public class SToFRSProperties : ToFRSProperties
    {
        public Boolean AutoCalc { get; set; }
    }

    [JsonObject]
    public class SnapshotJobSchedule
    {
        [JsonProperty]
        public string ID { get; set; }
        [JsonProperty]
        public string Name { get; set; }
        [JsonProperty]
        public bool Enabled { get; set; }
        [JsonProperty]
        public string Notes { get; set; }
        [JsonProperty]
        public Int32 Offset { get; set; }
        /// <summary>
        /// JobTime is nullable, so a schedule can exist with no time set. Like Notes above, it is
        /// still serialized under the opt-out default of [JsonObject].
        /// </summary>
        public DateTime? JobTime { get; set; }
        [JsonProperty]
        public SnapshotDetails[] SnapshotList { get; set; }
        /// <summary>
        /// The three frequency blocks are independent references, and nothing in these classes ties
        /// which one is filled to OccursType.
        /// </summary>
        [JsonProperty]
        public EnumOccursType OccursType { get; set; }
        [JsonProperty]
        public DailyFrequencyProperties DailyFrequency { get; set; }
        [JsonProperty]
        public WeeklyFrequencyProperties WeeklyFrequency { get; set; }
        [JsonProperty]
        public MonthlyFrequencyProperties MonthlyFrequency { get; set; }
    }

    public class DailyFrequencyProperties
    {
        public EnumDailyFrequencyType FrequencyType { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public DateTime? OnceOccursTime { get; set; }
        /// <summary>
        /// OccursNum is a count whose unit is given by OccursNumUnit.
        /// </summary>
        public int OccursNum { get; set; }
        public EnumOccursNumUnit OccursNumUnit { get; set; }
    }

    public class WeeklyFrequencyProperties
    {
        /// <summary>
        /// One flag per weekday, so any combination of days can be stored, including none.
        /// </summary>
        public bool OccursOnMonday { get; set; }
        public bool OccursOnTuesday { get; set; }
        public bool OccursOnWednesday { get; set; }
        public bool OccursOnThursday { get; set; }
        public bool OccursOnFriday { get; set; }
        public bool OccursOnSaturday { get; set; }
        public bool OccursOnSunday { get; set; }
    }

    public class MonthlyFrequencyProperties
    {
        public EnumMonthlyOccursType SubOccursType { get; set; }
        public int DayNum { get; set; }
    }

    [JsonObject]
    public class JobLog
    {
        [JsonProperty]
        public int ID { get; set; }
        [JsonProperty]
        public string SnapshotID { get; set; }
        [JsonProperty]
        public string JobID { get; set; }
        [JsonProperty]
        public string SnapshotName { get; set; }
        [JsonProperty]
        public string JobName { get; set; }
        [JsonProperty]
        public DateTime? JobTime { get; set; }
        [JsonProperty]
        public DateTime? ActualTime { get; set; }
        [JsonProperty]
        public int IsAutoExecute { get; set; }
        [JsonProperty]
        public int Succed { get; set; }
        [JsonProperty]
        public string ErrorMsg { get; set; }
    }

    [JsonObject]
    public class ExecuteResult
    {
        [JsonProperty]
        public bool IsSucceed { get; set; }
        [JsonProperty]
        public string WaitingSign { get; set; }
        [JsonProperty]
        public bool NeedWaiting { get; set; }
    }

}
