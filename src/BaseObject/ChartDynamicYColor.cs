/*
 * Stores a decimal range (MinValue to MaxValue) with back and fore colour strings, an order index
 * and identifier strings, and converts them to and from XML. OnXmlSerialize emits a VER marker and
 * then one element per property. OnXmlDeserialize assigns properties by matching child element
 * names and ignores any it does not know. Decimal text is parsed with the invariant culture, so
 * "12.5" reads as twelve and a half whatever the machine's culture.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartDynamicYColor : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("BackColor")]
        public System.String BackColor { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ForeColor")]
        public System.String ForeColor { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("MaxValue")]
        public System.Decimal MaxValue { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("MinValue")]
        public System.Decimal MinValue { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ProportionIID")]
        public System.String ProportionIID { get; set; }

        /// <summary>
        /// Unlike its neighbours, this property has no [JsonProperty]. Under [JsonObject()]'s
        /// default opt-out mode, Json.NET still serializes public properties, so it appears in JSON
        /// too.
        /// </summary>
        [FIDatatableColumnMapping("OrderIndex")]
        public int OrderIndex { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // A child absent from the XML leaves its property as it was: null for strings and 0
            // for numbers on a new instance.
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                // The branches follow a different order from the property list. That does not
                // matter, because each child is tested against every name until one matches.
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "MaxValue"))
                    this.MaxValue = Convert.ToDecimal(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "MinValue"))
                    this.MinValue = Convert.ToDecimal(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "ProportionIID"))
                    this.ProportionIID = item.Value;
                else if (IsEqual(name, "BackColor"))
                    this.BackColor = item.Value;
                else if (IsEqual(name, "ForeColor"))
                    this.ForeColor = item.Value;
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(item.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is written as "0", but the reader below has no branch for it.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            // Both bounds are decimals passed to WriteFloat, and the reader turns them back into
            // decimals with Convert.ToDecimal under the invariant culture.
            WriteFloat(node, "MaxValue", this.MaxValue);
            WriteFloat(node, "MinValue", this.MinValue);
            WriteString(node, "ProportionIID", this.ProportionIID);
            WriteString(node, "BackColor", this.BackColor);
            WriteString(node, "ForeColor", this.ForeColor);
            // OrderIndex is read back with Convert.ToInt32 under the current culture, so an empty
            // element throws FormatException.
            WriteInteger(node, "OrderIndex", this.OrderIndex);
        }
    }
}
