/*
 * Holds a chart reference, a target identifier, a name, integer type, colour, line style and order
 * codes, a visibility flag and a double weight, and converts them to and from XML for the
 * DataTransferObject2 base. Serialization writes VER and then each property in a fixed order.
 * Deserialization matches child elements by name, so their order in the input does not matter.
 */
using System;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ScatterTargetStructure : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }


        [FIDatatableColumnMapping("TargetYIID")]
        [JsonProperty]
        public string TargetYIID { get; set; }

        [FIDatatableColumnMapping("Name")]
        [JsonProperty]
        public string Name { get; set; }

        [FIDatatableColumnMapping("XYType")]
        [JsonProperty]
        public int XYType { get; set; }

        [FIDatatableColumnMapping("Color")]
        [JsonProperty]
        public int Color { get; set; }

        [FIDatatableColumnMapping("Visible")]
        [JsonProperty]
        public bool Visible { get; set; }


        [FIDatatableColumnMapping("Weight")]
        [JsonProperty]
        public double Weight { get; set; }

        [FIDatatableColumnMapping("LineStyle")]
        [JsonProperty]
        public int LineStyle { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unknown elements fall through every branch and are skipped; an absent element leaves
            // its property at its current value, e.g. false for Visible and 0 for Weight on a new
            // instance.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "ChartIID"))
                {
                    ChartIID = element.Value;
                }
                else if (IsEqual(typeName, "TargetYIID"))
                {
                    TargetYIID = element.Value;
                }
                else if (IsEqual(typeName, "Name"))
                {
                    Name = element.Value;
                }
                else if (IsEqual(typeName, "XYType"))
                {
                    // Any int is accepted; no range check is applied here to XYType, Color or
                    // LineStyle.
                    XYType = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "Color"))
                {
                    Color = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "Visible"))
                {
                    // Only the exact text "1" gives true; "true", "0", an empty element or any
                    // other text gives false, matching the "1"/"0" form written on save.
                    Visible = (element.Value == "1");
                }
                else if (IsEqual(typeName, "Weight"))
                {
                    // Invariant culture means the decimal separator must be a dot, e.g. "1.5"
                    // reads as 1.5 under any thread culture; an empty element throws
                    // FormatException.
                    Weight = Convert.ToDouble(element.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (IsEqual(typeName, "LineStyle"))
                {
                    LineStyle = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "OrderIndex"))
                {
                    OrderIndex = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "TargetYIID", TargetYIID);
            WriteString(node, "Name", Name);
            WriteInteger(node, "XYType", XYType);
            WriteInteger(node, "Color", Color);
            // Visible goes out as "1" or "0" text rather than through a boolean writer, keeping
            // the form the read branch compares against.
            WriteString(node, "Visible", Visible ? "1" : "0");
            WriteFloat(node, "Weight", Weight);
            WriteInteger(node, "LineStyle", LineStyle);
            WriteInteger(node, "OrderIndex", OrderIndex);
        }
    }
}
