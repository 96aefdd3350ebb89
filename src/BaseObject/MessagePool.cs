/*
 * Holds one stored message entry, made up of a creation time, IID, message text, MessageID and an
 * integer ValidTimeSpan, usable through JSON, a mapped data table and XML. OnXmlSerialize writes
 * the base content, a VER marker, then each property with a writer chosen by its type.
 * OnXmlDeserialize reads the base first and then assigns each recognised child element, reading
 * CreateTime with ReadDateTime and ValidTimeSpan with Convert.ToInt32.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject]
    public class MessagePool : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// If the XML has no CreateTime element, the property keeps its prior value, which is
        /// default(DateTime) on a new instance, never null.
        /// </summary>
        [FIDatatableColumnMapping("CreateTime"), JsonProperty]
        public DateTime CreateTime { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("MessageContent")]
        public string MessageContent { get; set; }

        [JsonProperty, FIDatatableColumnMapping("MessageID")]
        public string MessageID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ValidTimeSpan")]
        public int ValidTimeSpan { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Each child is tested against the five names in turn; anything else, VER included,
            // falls through untouched.
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "CreateTime"))
                {
                    this.CreateTime = DataTransferObject2.ReadDateTime(element);
                }
                else if (DataTransferObject2.IsEqual(str, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "MessageContent"))
                {
                    this.MessageContent = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "MessageID"))
                {
                    this.MessageID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "ValidTimeSpan"))
                {
                    // Empty or non-numeric text throws FormatException here, and properties
                    // assigned from earlier children keep their values.
                    this.ValidTimeSpan = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteDateTime(node, "CreateTime", this.CreateTime);
            DataTransferObject2.WriteString(node, "IID", this.IID);
            DataTransferObject2.WriteString(node, "MessageContent", this.MessageContent);
            DataTransferObject2.WriteString(node, "MessageID", this.MessageID);
            DataTransferObject2.WriteInteger(node, "ValidTimeSpan", this.ValidTimeSpan);
        }
    }
}
