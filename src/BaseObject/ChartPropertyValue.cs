/*
 * Stores one named property value of a chart, with separate slots for text, long text, decimal,
 * integer, boolean and date-time forms, linked to the chart by ChartIID. BoolValue and
 * DecimalValue are kept as strings, while IntValue and DateTimeValue are typed and so go through
 * conversion on XML read. The XML hooks extend the base class's serialize and deserialize,
 * matching child elements by tag name.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartPropertyValue : DataTransferObject2
    {
        private const byte VER = 0x00;

        [FIDatatableColumnMapping("BoolValue")]
        [JsonProperty]
        public string BoolValue { get; set; }
        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }
        /// <summary>
        /// Non-nullable, so an object without this element holds default(DateTime), and that value
        /// is still written on serialize.
        /// </summary>
        [FIDatatableColumnMapping("DateTimeValue")]
        [JsonProperty]
        public DateTime DateTimeValue { get; set; }
        [FIDatatableColumnMapping("DecimalValue")]
        [JsonProperty]
        public string DecimalValue { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("IntValue")]
        [JsonProperty]
        public int IntValue { get; set; }
        [FIDatatableColumnMapping("LongStringValue")]
        [JsonProperty]
        public string LongStringValue { get; set; }
        [FIDatatableColumnMapping("PropertyName")]
        [JsonProperty]
        public string PropertyName { get; set; }
        [FIDatatableColumnMapping("StringValue")]
        [JsonProperty]
        public string StringValue { get; set; }

        #region Serialize
        /// <summary>
        /// Assigns each recognized child element to its property and ignores the rest; a repeated
        /// tag keeps its last value.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //root
            var root = node;
            foreach (var el in root.Elements())
            {
                string tagName = el.Name.ToString();
                if (IsEqual(tagName, "BoolValue"))
                {
                    this.BoolValue = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ChartIID"))
                {
                    this.ChartIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "DateTimeValue"))
                {
                    // Goes through the base helper ReadDateTime, paired here with WriteDateTime in
                    // OnXmlSerialize, so the date text format is whatever those two share.
                    this.DateTimeValue = ReadDateTime(el);
                    continue;
                }
                if (IsEqual(tagName, "DecimalValue"))
                {
                    this.DecimalValue = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IID"))
                {
                    this.IID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IntValue"))
                {
                    // Convert.ToInt32 throws on empty or non-integer text, so a blank IntValue
                    // element ends the read with an exception rather than giving 0.
                    this.IntValue = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "LongStringValue"))
                {
                    this.LongStringValue = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "PropertyName"))
                {
                    this.PropertyName = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "StringValue"))
                {
                    this.StringValue = el.Value;
                    continue;
                }
            }
        }

        /// <summary>
        /// Writes VER after the base content, then one entry per slot; IntValue goes through
        /// WriteInteger and DateTimeValue through WriteDateTime, the rest as strings.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            //root
            var root = node;

            //ver attribute
            WriteString(root, "VER", VER.ToString());

            WriteString(node, "BoolValue", this.BoolValue);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteDateTime(node, "DateTimeValue", this.DateTimeValue);
            WriteString(node, "DecimalValue", this.DecimalValue);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "IntValue", this.IntValue);
            WriteString(node, "LongStringValue", this.LongStringValue);
            WriteString(node, "PropertyName", this.PropertyName);
            WriteString(node, "StringValue", this.StringValue);
        }
        #endregion
    }
}
