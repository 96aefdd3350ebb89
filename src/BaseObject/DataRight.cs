/*
 * Describes one access right: which table and object it concerns, the object's kind, the granted
 * AuthenticationState value and a table type number. Each property carries a column-mapping
 * attribute naming the data table column it maps to, and the same values travel as JSON and as
 * XML. Enums and the int are written as integers and read back with Convert.ToInt32 and a cast,
 * while strings pass through unchanged.
 */
using System;
using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DataRight : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// The property is DataTableIID but the mapped column is named DataTableID, while the XML
        /// element uses the property name, so column and element names differ for this one field.
        /// </summary>
        [FIDatatableColumnMapping("DataTableID")]
        [JsonProperty]
        public string DataTableIID { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("ObjectID")]
        [JsonProperty]
        public string ObjectID { get; set; }

        [FIDatatableColumnMapping("ObjectType")]
        [JsonProperty]
        public DBObjectType ObjectType { get; set; }

        [FIDatatableColumnMapping("RightValue")]
        [JsonProperty]
        public AuthenticationState RightValue { get; set; }

        [FIDatatableColumnMapping("DataTableType")]
        [JsonProperty]
        public int DataTableType { get; set; }


        /// <summary>
        /// Children are matched by name, later duplicates overwrite earlier ones, and absent
        /// elements leave the current value in place.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "DataTableIID"))
                {
                    DataTableIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    IID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "ObjectID"))
                {
                    ObjectID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "ObjectType"))
                {
                    // Empty or non-numeric text makes Convert.ToInt32 throw FormatException,
                    // ending the whole read; an out-of-range number is cast without a check.
                    var tempObjectType = Convert.ToInt32(element.Value);
                    ObjectType = (DBObjectType) tempObjectType;
                    continue;
                }
                else if (IsEqual(elementName, "RightValue"))
                {
                    var tempRightValue = Convert.ToInt32(element.Value);
                    RightValue = (AuthenticationState) tempRightValue;
                    continue;
                }
                else if (IsEqual(elementName, "DataTableType"))
                {
                    DataTableType = Convert.ToInt32(element.Value);
                    continue;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DataTableIID", this.DataTableIID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "ObjectID", this.ObjectID);
            WriteInteger(node, "ObjectType", (int)this.ObjectType);
            WriteInteger(node, "RightValue", (int)this.RightValue);
            // DataTableType is a plain int, so it is written as is, without the cast the two enum
            // fields need.
            WriteInteger(node, "DataTableType", this.DataTableType);

        }
    }
}
