/*
 * Holds the display settings for one field of a plugin data source (the field name, its caption
 * and its data type) and converts them to and from XML child elements through the base
 * transfer-object hooks. Each instance gets a fresh GUID string as IID when it is built, and an
 * IID element read from XML then replaces it. Serialization writes a VER element first, then each
 * property, with the data type as its integer value. Deserialization walks the child elements by
 * name, so their order does not matter and unmatched names such as VER are skipped.
 */
using System;
using System.Xml.Linq;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 插件中数据源各个字段的显示设置(如:字段名 Intents , 字段显示 支付方式,字段类型(字符型)
    /// </summary>
    [JsonObject]
    public class PlugInCaption : Foresight.ServiceModel.DataTransferObject2
    {
        /// <summary>
        /// Format version written as the VER element; the reader does not look at it.
        /// </summary>
        private const byte VER = 0;
        public PlugInCaption()
        {
            IID = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// GUID标志
        /// </summary>
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 插件IID
        /// </summary>
        [FIDatatableColumnMappingAttribute("PluginIID")]
        [JsonProperty]
        public string PluginIID { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        [FIDatatableColumnMappingAttribute("FieldName")]
        [JsonProperty]
        public string FieldName { get; set; }

        /// <summary>
        /// 字段说明
        /// </summary>
        [FIDatatableColumnMappingAttribute("FieldCaption")]
        [JsonProperty]
        public string FieldCaption { get; set; }
        /// <summary>
        /// 字段数据类型
        /// </summary>
        [FIDatatableColumnMappingAttribute("FieldDataType")]
        [JsonProperty]
        public DBDataType FieldDataType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // A repeated element name overwrites the earlier value, since each match simply
            // assigns.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "PluginIID"))
                    this.PluginIID = item.Value;
                else if (IsEqual(name, "FieldName"))
                    this.FieldName = item.Value;
                else if (IsEqual(name, "FieldCaption"))
                    this.FieldCaption = item.Value;
                else if (IsEqual(name, "FieldDataType"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text and
                    // OverflowException past the int range, which stops the whole read; the cast
                    // to DBDataType then accepts any integer, whether or not it names a member.
                    var type = Convert.ToInt32(item.Value);
                    this.FieldDataType = (DBDataType)type;
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "PluginIID", this.PluginIID);
            WriteString(node, "FieldName", this.FieldName);
            WriteString(node, "FieldCaption", this.FieldCaption);
            WriteInteger(node, "FieldDataType", (int)this.FieldDataType);
        }
    }
}
