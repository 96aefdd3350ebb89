/*
 * Plain holders for a sample data table result: its fields, its table parameters and column type
 * details for each plugin. These classes have no XML serialization hooks. SampleDataTableResult
 * carries JsonObject, and PluginColumnInfo is a bare property bag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject()]
    public class SampleDataTableResult
    {
        /// <summary>
        /// 所有结果集
        /// </summary>
        public TableField[] Fields
        {
            get;
            set;
        }
            /// <summary>
        /// 参数
        /// </summary>
        [JsonProperty]
        public TableParams[] TableParams
        {
            get;
            set;
        }

        /// <summary>
        /// One entry per plugin, each giving that plugin's column types.
        /// </summary>
        public List<PluginColumnInfo> PluginFiledsType { get; set; }

    }

    /// <summary>
    /// Value and display field types are both stored as DBDataType, and IsFlat is kept as an int
    /// rather than a bool.
    /// </summary>
    public class PluginColumnInfo { 

        /// <summary>
        /// 插件ID
        /// </summary>
        public string PluginID { get; set; }

        public DBDataType ValueFieldType { get; set; }

        public DBDataType DispalyFieldType { get; set; }

        public int IsFlat { get; set; }
    }
}
