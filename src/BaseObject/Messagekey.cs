/*
 * Holds a FieldName with an integer DataType under an IID and MessageID, shaped for JSON, a mapped
 * data table and XML. Serialising writes the base content, a VER marker, then DataType through
 * WriteInteger and the three strings. Deserialising reads the base first and then copies each
 * recognised child element, parsing DataType with Convert.ToInt32.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject]
    public class Messagekey : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("DataType"), JsonProperty]
        public int DataType { get; set; }

        [FIDatatableColumnMapping("FieldName"), JsonProperty]
        public string FieldName { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("MessageID")]
        public string MessageID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Child order is free, and unknown names, VER among them, are skipped; a repeated name
            // keeps the last value.
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "DataType"))
                {
                    // Text such as "3" gives 3, while an empty element or non-numeric text throws
                    // FormatException and stops the read.
                    this.DataType = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "FieldName"))
                {
                    this.FieldName = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "MessageID"))
                {
                    this.MessageID = element.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Writes "0", the VER constant's value, as literal text.
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteInteger(node, "DataType", this.DataType);
            DataTransferObject2.WriteString(node, "FieldName", this.FieldName);
            DataTransferObject2.WriteString(node, "IID", this.IID);
            DataTransferObject2.WriteString(node, "MessageID", this.MessageID);
        }
    }
}
