/*
 * Holds an X value string, a Y field name with a decimal Y value, row and column indexes, and two
 * identifier strings, and converts them to and from XML. OnXmlSerialize writes VER and then each
 * property as a child element. OnXmlDeserialize assigns every child whose name it recognises and
 * skips the rest, so the element names in the two methods must match.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartDynamicYData : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("ChartIID")]
        public System.String ChartIID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ColIndex")]
        public System.Int32 ColIndex { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("RowIndex")]
        public System.Int32 RowIndex { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("XValue")]
        public System.String XValue { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("YField")]
        public System.String YField { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("YValue")]
        public System.Decimal YValue { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Children may arrive in any order. A repeated name keeps its last value, and a
            // missing one leaves the property as it was.
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                // RowIndex and ColIndex parse with Convert.ToInt32 under the current culture,
                // while YValue parses under the invariant culture, so "3.75" becomes 3.75m.
                // Non-numeric or empty text in any of these throws FormatException.
                if (IsEqual(name, "ChartIID"))
                    this.ChartIID = item.Value;
                else if (IsEqual(name, "ColIndex"))
                    this.ColIndex = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "RowIndex"))
                    this.RowIndex = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "XValue"))
                    this.XValue = item.Value;
                else if (IsEqual(name, "YField"))
                    this.YField = item.Value;
                else if (IsEqual(name, "YValue"))
                    this.YValue = Convert.ToDecimal(item.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is emitted as "0", but the deserializer never reads it.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartIID", this.ChartIID);
            WriteInteger(node, "ColIndex", this.ColIndex);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "RowIndex", this.RowIndex);
            WriteString(node, "XValue", this.XValue);
            WriteString(node, "YField", this.YField);
            // YValue is the only decimal here. It goes through WriteFloat and comes back through
            // Convert.ToDecimal.
            WriteFloat(node, "YValue", this.YValue);
        }
    }
}
