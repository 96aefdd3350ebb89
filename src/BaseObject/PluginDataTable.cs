/*
 * Stores one SQL statement used as a plugin's data source, together with the IID of the connection
 * it runs on and its own IID. These three strings are written to XML and read back. The SQL text
 * is held and serialized as given; nothing here parses or runs it.
 */
using Foresight.ServiceModel;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 插件中的数据SQL
    /// </summary>
    [JsonObject]
    public class PluginDataTable : DataTransferObject2
    {
        private const byte VER = 0;
        /// <summary>
        /// IID is not generated, so it is null until it is assigned or read.
        /// </summary>
        public PluginDataTable() { }
        /// <summary>
        /// 连接字符传
        /// </summary>
        [FIDatatableColumnMappingAttribute("ConnectionIID")]
        [JsonProperty]
        public string ConnectionIID { get; set; }

        /// <summary>
        /// 数据源Sql
        /// </summary>
        [FIDatatableColumnMappingAttribute("DataTableSQL")]
        [JsonProperty]
        public string DataTableSQL { get; set; }

        /// <summary>
        /// IID
        /// </summary>
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonProperty]
        public string IID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Elements are matched by name in any order, and VER and unknown names are ignored.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "ConnectionIID"))
                    this.ConnectionIID = item.Value;
                else if (IsEqual(name, "DataTableSQL"))
                    this.DataTableSQL = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ConnectionIID", this.ConnectionIID);
            WriteString(node, "DataTableSQL", this.DataTableSQL);
            WriteString(node, "IID", this.IID);
        }
    }


}
