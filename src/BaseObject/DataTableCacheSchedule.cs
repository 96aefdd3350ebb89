/*
 * Configures the caching of a data table defined by SQL: the connection, the target table name,
 * the main query with optional before and after SQL, row and refresh limits, indexes and
 * timestamps. It travels through XML by overriding the base hooks, which run first, and is also
 * marked for JSON. Booleans are written as 1 or 0, and the reader accepts that form.
 */
using System;
using Serializable = System.SerializableAttribute;
using Foresight.ServiceModel;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DataTableCacheSchedule : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string ScheduleName { get; set; }

        [JsonProperty]
        public string ConnectionIID { get; set; }

        /// <summary>
        /// ConnectionName and CacheSchedules are neither written nor read by the XML hooks below,
        /// so only JSON carries them.
        /// </summary>
        [JsonProperty]
        public string ConnectionName { get; set; }

        [JsonProperty]
        public string CacheSchedules { get; set; }

        [JsonProperty]
        public string PackageIID { get; set; }

        [JsonProperty]
        public string CacheDataTableName { get; set; }

        [JsonProperty]
        public bool Enabled { get; set; }

        [JsonProperty]
        public string DataTableSql { get; set; }

        [JsonProperty]
        public bool TwoPhasesExecute { get; set; }

        [JsonProperty]
        public int MaxRows { get; set; }

        [JsonProperty]
        public int RefreshTimeSpan { get; set; }

        [JsonProperty]
        public string BeforeDataTableSql { get; set; }

        [JsonProperty]
        public string AfterDataTableSql { get; set; }

        [JsonProperty]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Read-only text form of CreateTime: month and day without leading zeros, a four-digit
        /// year, a 12-hour clock and an AM/PM designator. With no format provider, the current
        /// culture supplies the separators and the designator. Json.NET's opt-out mode writes this
        /// property, but it has no setter, so it is skipped on read.
        /// </summary>
        public string CreateTime_Time
        {
            get
            {
                return CreateTime.ToString("M/d/yyyy h:mm:ss tt");
            }
        }

        [JsonProperty]
        public DateTime ModifyTime { get; set; }

        [JsonProperty]
        public string DataTableIndexes { get; set; }

        [JsonProperty]
        public string Notes { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var xn in node.Elements())
            {
                string sA = xn.Name.ToString();

                if (IsEqual(sA, "IID"))
                {
                    this.IID = xn.Value;
                }
                else if (IsEqual(sA, "ScheduleName"))
                {
                    this.ScheduleName = xn.Value;
                }
                else if (IsEqual(sA, "CacheDataTableName"))
                {
                    this.CacheDataTableName = xn.Value;
                }
                else if (IsEqual(sA, "ConnectionIID"))
                {
                    this.ConnectionIID = xn.Value;
                }
                else if (IsEqual(sA, "Enabled"))
                {
                    // True only for the exact text "1", or for "true" in any letter case after
                    // trimming. Inputs such as " 1 " or "yes" give false, and any other text
                    // quietly yields false.
                    this.Enabled = xn.Value == "1" || string.Equals(xn.Value.Trim(), bool.TrueString, StringComparison.OrdinalIgnoreCase);
                }
                else if (IsEqual(sA, "DataTableSql"))
                {
                    this.DataTableSql = xn.Value;
                }
                else if (IsEqual(sA, "BeforeDataTableSql"))
                {
                    this.BeforeDataTableSql = xn.Value;
                }
                else if (IsEqual(sA, "AfterDataTableSql"))
                {
                    this.AfterDataTableSql = xn.Value;
                }
                else if (IsEqual(sA, "CreateTime"))
                {
                    this.CreateTime = ReadDateTime(xn);
                }
                else if (IsEqual(sA, "ModifyTime"))
                {
                    this.ModifyTime = ReadDateTime(xn);
                }
                else if (IsEqual(sA, "MaxRows"))
                {
                    // Convert.ToInt32 on a string throws FormatException for empty or non-numeric
                    // text and OverflowException outside the Int32 range. Either exception
                    // propagates out of this method.
                    this.MaxRows = Convert.ToInt32(xn.Value);
                }
                else if (IsEqual(sA, "RefreshTimeSpan"))
                {
                    this.RefreshTimeSpan = Convert.ToInt32(xn.Value);
                }
                else if (IsEqual(sA, "Notes"))
                {
                    this.Notes = xn.Value;
                }
                else if (IsEqual(sA, "TwoPhasesExecute"))
                {
                    // This is stricter than Enabled: only the exact text "1" gives true, so "true"
                    // reads as false. OnXmlSerialize writes 1 or 0, so this class's own output
                    // reads back correctly.
                    this.TwoPhasesExecute = xn.Value == "1" ? true : false;
                }
                else if (IsEqual(sA, "DataTableIndexes"))
                {
                    this.DataTableIndexes = xn.Value;
                }
                else if (IsEqual(sA, "PackageIID"))
                {
                    this.PackageIID = xn.Value;
                }
            }
        }

        /// <summary>
        /// Writes the version tag and then every field that XML carries. The element order differs
        /// from the read chain, which does not matter because the reader matches by name. VER is
        /// written, but this reader has no branch for it.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ScheduleName", this.ScheduleName);
            WriteString(node, "ConnectionIID", this.ConnectionIID);
            WriteString(node, "CacheDataTableName", this.CacheDataTableName);
            WriteString(node, "Enabled", this.Enabled ? "1" : "0");
            WriteString(node, "DataTableSql", this.DataTableSql);
            WriteString(node, "TwoPhasesExecute", this.TwoPhasesExecute ? "1" : "0");
            WriteInteger(node, "MaxRows", this.MaxRows);
            WriteInteger(node, "RefreshTimeSpan", this.RefreshTimeSpan);
            WriteString(node, "BeforeDataTableSql", this.BeforeDataTableSql);
            WriteString(node, "AfterDataTableSql", this.AfterDataTableSql);
            WriteDateTime(node, "CreateTime", this.CreateTime);
            WriteDateTime(node, "ModifyTime", this.ModifyTime);
            WriteString(node, "DataTableIndexes", this.DataTableIndexes);
            WriteString(node, "Notes", this.Notes);
            WriteString(node, "PackageIID", this.PackageIID);
        }
    }
}
