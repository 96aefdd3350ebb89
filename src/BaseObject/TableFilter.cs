/*
 * Holds one filter definition: the table and field it applies to, its data type and filter type, a
 * name and description, global-filter links, plugin and PIID identifiers and an FKField. XML
 * output writes VER and then each property, with the two enums as integers and IsGlobal as "1" or
 * "0". Input matches children by name after the base class has read its part. Every property
 * declares both a JSON attribute and a column mapping.
 */
using System;
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 数据表字段的过滤条件
    /// </summary>
    [JsonObject]
    public class TableFilter : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// Column DataTableID maps to property DataTableIID, and the XML element uses the property
        /// name.
        /// </summary>
        [FIDatatableColumnMapping("DataTableID")]
        [JsonProperty]
        public string DataTableIID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("FieldName")]
        [JsonProperty]
        public string FieldName
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("FilterDataType")]
        [JsonProperty]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.DBDataType FilterDataType
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("FilterName")]
        [JsonProperty]
        public string FilterName
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("FilterType")]
        [JsonProperty]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.FilterType FilterType
        {
            set;
            get;
        }
        /// <summary>
        /// As with DataTableIID, the column GlobalFilterID differs from the property and XML
        /// element name GlobalFilterIID.
        /// </summary>
        [FIDatatableColumnMapping("GlobalFilterID")]
        [JsonProperty]
        public string GlobalFilterIID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("IsGlobal")]
        [JsonProperty]
        public bool IsGlobal
        {
            set;
            get;
        }

        [FIDatatableColumnMapping("PluginID")]
        [JsonProperty]
        public string PluginID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("PIID")]
        [JsonProperty]
        public string PIID
        {
            set;
            get;
        }

        [FIDatatableColumnMapping("FKField")]
        [JsonProperty]
        public string FKField { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Each child is checked against every name. Unknown elements such as VER fall through,
            // and absent ones leave the defaults: false, zero-valued enums and null strings. A
            // repeated element overwrites the earlier value.
            foreach (XElement element in node.Elements())
            {
                var nodeName = element.Name.ToString();
                if (IsEqual(nodeName, "DataTableIID"))
                {
                    this.DataTableIID = element.Value;
                }
                if (IsEqual(nodeName, "Description"))
                {
                    this.Description = element.Value;
                }
                if (IsEqual(nodeName, "FieldName"))
                {
                    this.FieldName = element.Value;
                }
                if (IsEqual(nodeName, "FilterDataType"))
                {
                    // Enum values arrive as integer text, so "2" becomes (DBDataType)2 with no
                    // range check; non-numeric text throws FormatException. The FilterType branch
                    // below works the same way.
                    var value = Convert.ToInt32(element.Value);
                    this.FilterDataType = (DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.DBDataType)value;
                }
                if (IsEqual(nodeName, "FilterName"))
                {
                    this.FilterName = element.Value;
                }
                if (IsEqual(nodeName, "FilterType"))
                {
                    var value = Convert.ToInt32(element.Value);
                    this.FilterType = (DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.FilterType)value;
                }
                if (IsEqual(nodeName, "GlobalFilterIID"))
                {
                    this.GlobalFilterIID = element.Value;
                }
                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = element.Value;
                }
                if (IsEqual(nodeName, "IsGlobal"))
                {
                    // Only the exact text "1" sets true; "0", "true", "True" or an empty element
                    // all give false. This matches the "1"/"0" form written by OnXmlSerialize.
                    var value = element.Value;
                    this.IsGlobal = (value == "1");
                }

                if (IsEqual(nodeName, "PluginID"))
                {
                    this.PluginID = element.Value;
                }
                if (IsEqual(nodeName, "PIID"))
                {
                    this.PIID = element.Value;
                }
                if (IsEqual(nodeName, "FKField"))
                {
                    this.FKField = element.Value;
                }

            }

        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DataTableIID", DataTableIID);
            WriteString(node, "Description", Description);
            WriteString(node, "FieldName", FieldName);
            WriteInteger(node, "FilterDataType", (int)FilterDataType);
            WriteString(node, "FilterName", FilterName);
            WriteInteger(node, "FilterType", (int)FilterType);
            WriteString(node, "GlobalFilterIID", GlobalFilterIID);
            WriteString(node, "IID", IID);
            // Written as the string "1" or "0" rather than through WriteInteger, so the reader's
            // string comparison above is what brings it back.
            WriteString(node, "IsGlobal", IsGlobal ? "1" : "0");

            WriteString(node, "PluginID", PluginID);
            WriteString(node, "PIID", PIID);
            WriteString(node, "FKField", FKField);
        }
    }
}
