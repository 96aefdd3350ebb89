/*
 * Holds a set of chart text fields together with a LanguageCode and a ChartIID, and writes or
 * reads them as XML child elements of a node. Serialization appends the base content, a VER marker
 * and one element per property. Deserialization matches child elements by name, so element order
 * does not matter. Every property is a string copied unchanged, so no value conversion can fail
 * while reading.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Linq;

    [JsonObject]
    public class ChartLanguage : DataTransferObject2
    {
        /// <summary>
        /// Written as "0"; no branch below reads "VER" back, so deserialization ignores it.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartDescription"), JsonProperty]
        public string ChartDescription { get; set; }

        [FIDatatableColumnMapping("ChartName"), JsonProperty]
        public string ChartName { get; set; }

        [FIDatatableColumnMapping("ChartTitle"), JsonProperty]
        public string ChartTitle { get; set; }

        [FIDatatableColumnMapping("ChartNote"), JsonProperty]
        public string ChartNote { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [FIDatatableColumnMapping("LanguageCode"), JsonProperty]
        public string LanguageCode { get; set; }

        [FIDatatableColumnMapping("ChartIID"), JsonProperty]
        public string ChartIID { get; set; }

        /// <summary>
        /// The property, the column mapping and the XML element all use the spelling "ChartYLable".
        /// Renaming the XML element would stop existing XML from being read into this property.
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("ChartYLable")]
        public string ChartYLable { get; set; }

        [FIDatatableColumnMapping("ChartSecondYLable"), JsonProperty]
        public string ChartSecondYLable { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Unknown children are skipped, and a repeated name keeps its last value. A missing
            // element leaves the property unchanged, which is null on a new object.
            foreach (XElement element in node.Elements())
            {
                // Name.ToString() includes any namespace, so only un-namespaced elements match the
                // names below.
                string localName = element.Name.ToString();
                if (IsEqual(localName, "ChartDescription"))
                {
                    this.ChartDescription = element.Value;
                }
                else if (IsEqual(localName, "ChartName"))
                {
                    this.ChartName = element.Value;
                }
                else if (IsEqual(localName, "ChartTitle"))
                {
                    this.ChartTitle = element.Value;
                }
                else if (IsEqual(localName, "ChartNote"))
                {
                    this.ChartNote = element.Value;
                }
                else if (IsEqual(localName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(localName, "LanguageCode"))
                {
                    this.LanguageCode = element.Value;
                }
                else if (IsEqual(localName, "ChartIID"))
                {
                    this.ChartIID = element.Value;
                }
                else if (IsEqual(localName, "ChartYLable"))
                {
                    this.ChartYLable = element.Value;
                }
                else if (IsEqual(localName, "ChartSecondYLable"))
                {
                    this.ChartSecondYLable = element.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // The element names here must match the strings in OnXmlDeserialize exactly, or a
            // round trip will silently drop that field.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartDescription", this.ChartDescription);
            WriteString(node, "ChartName", this.ChartName);
            WriteString(node, "ChartTitle", this.ChartTitle);
            WriteString(node, "ChartNote", this.ChartNote);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "ChartYLable", this.ChartYLable);
            WriteString(node, "ChartSecondYLable", this.ChartSecondYLable);
        }
    }
}
