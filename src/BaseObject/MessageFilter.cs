/*
 * Describes a filter attached to a message: the field it applies to, a filter name, a plugin
 * identifier and an enabled value. Six of the seven properties carry a column-mapping attribute
 * with their own name as well as a JSON tag. The XML hooks call the base class first and then
 * write or read each field by element name.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class MessageFilter : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("FieldName")]
        [JsonProperty]
        public string FieldName { get; set; }

        [FIDatatableColumnMapping("FilterName")]
        [JsonProperty]
        public string FilterName { get; set; }

        [FIDatatableColumnMapping("PluginIID")]
        [JsonProperty]
        public string PluginIID { get; set; }

        [FIDatatableColumnMapping("Enabled")]
        [JsonProperty]
        public int Enabled { get; set; }

        [FIDatatableColumnMapping("MessageIID")]
        [JsonProperty]
        public string MessageIID { get; set; }

        /// <summary>
        /// DataType has no column mapping and is neither written nor read by the XML hooks, so only
        /// JSON carries it.
        /// </summary>
        [JsonProperty]
        public int DataType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Names not listed below are ignored here, and an element missing from the node leaves
            // its property unchanged.
            foreach (var xn in node.Elements())
            {
                string sA = xn.Name.ToString();
                if (IsEqual(sA, "MessageIID"))
                {
                    this.MessageIID = xn.Value;
                }
                else if (IsEqual(sA, "FieldName"))
                {
                    this.FieldName = xn.Value;
                }
                else if (IsEqual(sA, "IID"))
                {
                    this.IID = xn.Value;
                }
                else if (IsEqual(sA, "PluginIID"))
                {
                    this.PluginIID = xn.Value;
                }
                else if (IsEqual(sA, "FilterName"))
                {
                    this.FilterName = xn.Value;
                }
                else if (IsEqual(sA, "Enabled"))
                {
                    // Enabled is an int parsed with Convert.ToInt32, which throws on empty or
                    // non-numeric text. It is written as a number, so this class's own output
                    // reads back.
                    this.Enabled = System.Convert.ToInt32(xn.Value);
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteInteger(node, "Enabled", this.Enabled);
            WriteString(node, "FieldName", this.FieldName);
            WriteString(node, "IID", this.IID);
            WriteString(node, "MessageIID", this.MessageIID);
            WriteString(node, "PluginIID", this.PluginIID);
            WriteString(node, "FilterName", this.FilterName);
        }
    }
}
