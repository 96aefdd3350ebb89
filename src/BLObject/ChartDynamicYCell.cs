/*
 * Holds one named Y value for a dynamic-Y chart row and reads and writes it as flat XML elements.
 * The field name is kept as plain text, and the decimal value is written by WriteFloat and read
 * back with invariant-culture parsing.
 */
using System;
using Foresight.ServiceModel;
using Foresight.Data;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartDynamicYCell : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string YField { get; set; }
        [JsonProperty]
        public decimal YValue { get; set; }
        
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements other than YField and YValue, such as VER, are passed over by this loop.
            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "YField"))
                {
                    this.YField = child.Value;
                }
                else if (IsEqual(childName, "YValue"))
                {
                    // The value is parsed with the invariant culture, so a value like "1.5" reads
                    // the same under any current culture, including one that uses a comma
                    // separator.
                    this.YValue = Convert.ToDecimal(child.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "YField", this.YField);
            // WriteFloat's output has to be text that Convert.ToDecimal can parse with the
            // invariant culture, or reading throws FormatException. A missing YValue element
            // leaves the value at 0 on a new instance.
            WriteFloat(node, "YValue", this.YValue);
            
        }
    }
}
