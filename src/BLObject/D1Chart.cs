/*
 * Abstract DimChart subtype that adds one text field, DynamicYMatchField. The field is written
 * after the base's elements and this level's VER, and read back as raw element text.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public abstract class D1Chart: DimChart
    {
        const byte VER = 0;

        /// <summary>
        /// The Chart DynamicYMatchField
        /// </summary>
        [JsonProperty]
        [ChartProperty("DynamicYMatchField", ChartPropertyDataType.StringValue)]
        public string DynamicYMatchField { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";
                if (IsEqual(tmp, "DynamicYMatchField"))
                {
                    // An empty element gives an empty string. If the element is absent, the field
                    // keeps its current value.
                    this.DynamicYMatchField = name.Value;
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            // The base fields are written first, so this VER follows any VER the base writes.
            WriteString(node, "VER", VER + "");
            WriteString(node, "DynamicYMatchField", this.DynamicYMatchField);
        }
    }
}
