/*
 * Holds four string values (FieldName, FieldValue, IID, MessageID) and moves them through JSON, a
 * mapped data table and XML. The XML side works in both directions: OnXmlSerialize writes the base
 * content, then a VER marker, then the four strings. OnXmlDeserialize lets the base read first,
 * then scans the child elements and copies each recognised one into its property.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System.Xml.Linq;

    [JsonObject]
    public class MessageData : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("FieldName"), JsonProperty]
        public string FieldName { get; set; }

        [JsonProperty, FIDatatableColumnMapping("FieldValue")]
        public string FieldValue { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [FIDatatableColumnMapping("MessageID"), JsonProperty]
        public string MessageID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Children are matched by name in any order. Names that match no property, VER among
            // them, are skipped, and a repeated name leaves the last value read.
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "FieldName"))
                {
                    this.FieldName = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "FieldValue"))
                {
                    this.FieldValue = element.Value;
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
            // The VER text is the literal "0", the same value as the VER constant;
            // OnXmlDeserialize here reads no VER element.
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteString(node, "FieldName", this.FieldName);
            DataTransferObject2.WriteString(node, "FieldValue", this.FieldValue);
            DataTransferObject2.WriteString(node, "IID", this.IID);
            DataTransferObject2.WriteString(node, "MessageID", this.MessageID);
        }
    }
}
