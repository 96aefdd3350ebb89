/*
 * Holds a source and target Y caption pair, a chart identifier, a visibility flag and an order
 * index, and converts them to and from XML. The flag is written as "1" or "0" and read back as
 * true only when the text is exactly "1", so the two methods agree on it. Other children are
 * assigned by name, and unknown ones are ignored.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartDynamicYProportion : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("SourceYCaption")]
        public System.String SourceYCaption { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("TargetYCaption")]
        public System.String TargetYCaption { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ChartIID")]
        public System.String ChartIID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("Visible")]
        public System.Boolean Visible { get; set; }

        /// <summary>
        /// This property has no [JsonProperty], but [JsonObject()]'s default opt-out mode still
        /// lets Json.NET serialize it.
        /// </summary>
        [FIDatatableColumnMapping("OrderIndex")]
        public int OrderIndex { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                // For Visible, any text other than exactly "1" yields false. This includes "true",
                // "True" and " 1".
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "SourceYCaption"))
                    this.SourceYCaption = item.Value;
                else if (IsEqual(name, "TargetYCaption"))
                    this.TargetYCaption = item.Value;
                else if (IsEqual(name, "ChartIID"))
                    this.ChartIID = item.Value;
                else if (IsEqual(name, "Visible"))
                    this.Visible = item.Value == "1";
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(item.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is written as "0" and skipped on read.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "SourceYCaption", this.SourceYCaption);
            WriteString(node, "TargetYCaption", this.TargetYCaption);
            WriteString(node, "ChartIID", this.ChartIID);
            // The flag is encoded as "1" or "0" to match the exact "1" test in OnXmlDeserialize.
            WriteString(node, "Visible", this.Visible ? "1" : "0");
            // On read, OrderIndex uses Convert.ToInt32 under the current culture, so empty text
            // throws FormatException.
            WriteInteger(node, "OrderIndex", this.OrderIndex);
        }
    }
}
