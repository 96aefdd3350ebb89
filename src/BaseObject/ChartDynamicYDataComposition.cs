/*
 * Pairs an identifier and a chart identifier with an XStructure string, and converts the three to
 * and from XML child elements of the same names. A VER element is written first on serialize and
 * ignored on read.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartDynamicYDataComposition : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("ChartIID")]
        public System.String ChartIID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("XStructure")]
        public System.String XStructure { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Unknown children, including VER, are skipped. A repeated name keeps its last value.
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                // All three values are copied as raw element text, so an empty element gives an
                // empty string, not null.
                if (IsEqual(name, "ChartIID"))
                    this.ChartIID = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "XStructure"))
                    this.XStructure = item.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "IID", this.IID);
            // XStructure is written through WriteString like the two identifiers. The reader takes
            // it back as plain element text without parsing it.
            WriteString(node, "XStructure", this.XStructure);
        }
    }
}
