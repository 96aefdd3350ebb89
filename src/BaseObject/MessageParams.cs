/*
 * Holds the string and integer settings of one parameter row (IID, MessageID, ParamField,
 * ParamName, Format, UseDataSource, ShowIDValue) for JSON, a mapped data table and XML.
 * Serialisation writes the base content first, then a VER marker, five strings and two integers.
 * Deserialisation lets the base read first, then walks the child elements and fills the properties
 * whose names match.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject]
    public class MessageParams : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty, FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("MessageID")]
        public string MessageID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ParamField")]
        public string ParamField { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ParamName")]
        public string ParamName { get; set; }

        [FIDatatableColumnMapping("Format"), JsonProperty]
        public string Format { get; set; }

        /// <summary>
        /// Read from XML with Convert.ToInt32, so an empty UseDataSource element throws
        /// FormatException and a value beyond Int32 range throws OverflowException; the read stops
        /// there, and properties set from earlier children keep their new values.
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("UseDataSource")]
        public int UseDataSource { get; set; }

        /// <summary>
        /// Parsed the same way as UseDataSource: "1" gives 1, and " 7 " gives 7 because Int32
        /// parsing accepts surrounding white space, while "yes" throws.
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("ShowIDValue")]
        public int ShowIDValue { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // The order of children does not matter. Unmatched names such as VER are ignored, and
            // a later duplicate overwrites an earlier one.
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "IID"))
                {
                    this.IID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "MessageID"))
                {
                    this.MessageID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "ParamField"))
                {
                    this.ParamField = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "ParamName"))
                {
                    this.ParamName = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Format"))
                {
                    this.Format = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "UseDataSource"))
                {
                    this.UseDataSource = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "ShowIDValue"))
                {
                    this.ShowIDValue = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteString(node, "IID", this.IID);
            DataTransferObject2.WriteString(node, "MessageID", this.MessageID);
            DataTransferObject2.WriteString(node, "ParamField", this.ParamField);
            DataTransferObject2.WriteString(node, "ParamName", this.ParamName);
            DataTransferObject2.WriteString(node, "Format", this.Format);
            // The two integers go through WriteInteger instead of WriteString; on the read side
            // they are parsed back with Convert.ToInt32.
            DataTransferObject2.WriteInteger(node, "UseDataSource", this.UseDataSource);
            DataTransferObject2.WriteInteger(node, "ShowIDValue", this.ShowIDValue);
        }
    }
}
