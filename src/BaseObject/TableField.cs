/*
 * Two data objects describe a table field. TableField holds the field's table, name, data type,
 * order, plugin and application type, and owns a list of MultiLevelField entries; each entry names
 * a table field by IID, code and name and carries a level number. Both classes write a VER element
 * and then their properties to XML, and read them back by element name after the base class. The
 * list is nested as text: each MultiLevelField is turned into its own XML, stored as the string
 * value of a child element, and parsed again on input, so the two classes' formats must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class TableField : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// The mapped column is DataTableID, while the property and the XML element both use
        /// DataTableIID.
        /// </summary>
        [FIDatatableColumnMapping("DataTableID")]
        [JsonProperty]
        public string DataTableIID
        {
            set;
            get;
        }
        /// <summary>
        /// Stored in XML as the enum's integer value; on read, any integer is cast back without
        /// checking that it names a defined DBDataType member.
        /// </summary>
        [FIDatatableColumnMapping("FieldDataType")]
        [JsonProperty]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.DBDataType FieldDataType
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
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("PluginIID")]
        [JsonProperty]
        public string PluginIID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("AppType")]
        [JsonProperty]
        public int AppType
        {
            set;
            get;
        }
        /// <summary>
        /// No column mapping. The list is filled only from JSON or from the nested XML below, and
        /// otherwise keeps its default of null.
        /// </summary>
        [JsonProperty]
        public List<MultiLevelField> MultiLevelFields
        {
            set;
            get;
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var nodeName = element.Name.ToString();
                if (IsEqual(nodeName, "DataTableIID"))
                {
                    this.DataTableIID = element.Value;
                }
                if (IsEqual(nodeName, "FieldDataType"))
                {
                    // Number text such as "3" becomes (DBDataType)3; empty or non-numeric text
                    // throws FormatException.
                    var value = Convert.ToInt32(element.Value);
                    this.FieldDataType = (DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.DBDataType)value;
                }
                if (IsEqual(nodeName, "FieldName"))
                {
                    this.FieldName = element.Value;
                }
                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = element.Value;
                }
                if (IsEqual(nodeName, "OrderIndex"))
                {
                    this.OrderIndex = Convert.ToInt32(element.Value);
                }
                if (IsEqual(nodeName, "PluginIID"))
                {
                    this.PluginIID = element.Value;
                }
                if (IsEqual(nodeName, "AppType"))
                {
                    this.AppType = Convert.ToInt32(element.Value);
                }

                // A fresh list replaces any existing one, so an empty wrapper element yields an
                // empty list rather than null.
                if (IsEqual(nodeName, "MultiLevelFields"))
                {
                    var list = new List<MultiLevelField>();

                    // Every child counts as an item whatever its element name. Its text must be
                    // one complete XML element, or XElement.Parse throws XmlException.
                    foreach (XElement item in element.Elements())
                    {
                        var xml = item.Value;
                        var ret = new MultiLevelField();
                        // Each nested object is read from its own parsed element, not from the
                        // surrounding TableField node.
                        ret.FillFromXml(XElement.Parse(xml));

                        list.Add(ret);
                    }

                    this.MultiLevelFields = list;
                }


            }

        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DataTableIID", DataTableIID);
            WriteInteger(node, "FieldDataType", (int)FieldDataType);
            WriteString(node, "FieldName", FieldName);
            WriteString(node, "IID", IID);
            WriteInteger(node, "OrderIndex", OrderIndex);
            WriteString(node, "PluginIID", PluginIID);
            WriteInteger(node, "AppType", AppType);

            // A null list writes no wrapper at all, while an empty list writes an empty wrapper.
            // Reading therefore gives back null in the first case and an empty list in the second.
            if (this.MultiLevelFields != null)
            {
                var element = new XElement("MultiLevelFields");
                node.Add(element);

                foreach (var item in this.MultiLevelFields)
                {
                    // Each item's ToXml() output is passed as a string value under a
                    // MultiLevelField element, which is the text the reader hands to
                    // XElement.Parse; two items produce two such children.
                    WriteString(element, "MultiLevelField", item.ToXml().ToString());
                }
            }


        }
    }
}

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// One level entry of a TableField, referencing a table field by IID, code and name and adding
    /// a level number. It uses the same VER-then-properties XML pattern as its owner.
    /// </summary>
    [JsonObject]
    public class MultiLevelField : DataTransferObject2
    {
        private const byte VER = 0;
        public MultiLevelField()
        {
        }

        /// <summary>
        /// IID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID
        {
            set;
            get;
        }

        [FIDatatableColumnMapping("TableFieldIID")]
        [JsonProperty]
        public string TableFieldIID
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("TableFieldCode")]
        [JsonProperty]
        public string TableFieldCode
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("TableFieldName")]
        [JsonProperty]
        public string TableFieldName
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("Level")]
        [JsonProperty]
        public int Level
        {
            get;
            set;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var nodeName = element.Name.ToString();
                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = element.Value;
                }
                if (IsEqual(nodeName, "TableFieldIID"))
                {
                    this.TableFieldIID = element.Value;
                }
                if (IsEqual(nodeName, "TableFieldCode"))
                {
                    this.TableFieldCode = element.Value;
                }
                if (IsEqual(nodeName, "TableFieldName"))
                {
                    this.TableFieldName = element.Value;
                }
                if (IsEqual(nodeName, "Level"))
                {
                    // Level must be numeric text; empty or non-numeric text throws
                    // FormatException.
                    this.Level = Convert.ToInt32(element.Value);
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "TableFieldIID", this.TableFieldIID);
            WriteString(node, "TableFieldCode", this.TableFieldCode);
            WriteString(node, "TableFieldName", this.TableFieldName);
            WriteInteger(node, "Level", this.Level);
        }
    }
}
