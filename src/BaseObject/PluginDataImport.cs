/*
 * Holds the settings for importing a data table into a plugin: the display, value and parent
 * fields, a condition for the first node, a sort string and the owning plugin's IID. These map
 * one-to-one onto XML child elements. All seven properties are plain strings, so reading copies
 * element text without conversion and cannot fail on format. Serialization writes VER first and
 * then the properties in alphabetical order, while deserialization matches elements by name, so
 * that order is not required on input.
 */
using Foresight.ServiceModel;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 该对象主要用于记录数据表导入的设置信息
    /// </summary>
    [JsonObject]
    public class PluginDataImport : DataTransferObject2
    {

        private const byte VER = 0;
        /// <summary>
        /// No IID is generated here, so IID stays null until it is set or read from XML.
        /// </summary>
        public PluginDataImport() { }

        [FIDatatableColumnMappingAttribute("DisplayField")]
        [JsonProperty]
        public string DisplayField { get; set; }

        [FIDatatableColumnMappingAttribute("FirstNodeCondition")]
        [JsonProperty]
        public string FirstNodeCondition { get; set; }

        [FIDatatableColumnMappingAttribute("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMappingAttribute("ParentField")]
        [JsonProperty]
        public string ParentField { get; set; }

        [FIDatatableColumnMappingAttribute("PluginIID")]
        [JsonProperty]
        public string PluginIID { get; set; }

        [FIDatatableColumnMappingAttribute("SortStr")]
        [JsonProperty]
        public string SortStr { get; set; }

        [FIDatatableColumnMappingAttribute("ValueField")]
        [JsonProperty]
        public string ValueField { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Unmatched element names, VER included, are skipped, and a repeated name keeps its
            // last value.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "DisplayField"))
                    this.DisplayField = item.Value;
                else if (IsEqual(name, "FirstNodeCondition"))
                    this.FirstNodeCondition = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "ParentField"))
                    this.ParentField = item.Value;
                else if (IsEqual(name, "PluginIID"))
                    this.PluginIID = item.Value;
                else if (IsEqual(name, "SortStr"))
                    this.SortStr = item.Value;
                else if (IsEqual(name, "ValueField"))
                    this.ValueField = item.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // VER carries the constant format version; the reader does not consume it.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DisplayField", this.DisplayField);
            WriteString(node, "FirstNodeCondition", this.FirstNodeCondition);
            WriteString(node, "IID", this.IID);
            WriteString(node, "ParentField", this.ParentField);
            WriteString(node, "PluginIID", this.PluginIID);
            WriteString(node, "SortStr", this.SortStr);
            WriteString(node, "ValueField", this.ValueField);
        }
    }
}
