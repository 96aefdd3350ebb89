/*
 * Holds header and title text for one language code, plus an identifier, and converts these four
 * strings to and from XML. ChartExtensionColumn keeps a list of these objects. It writes each
 * one's ToXml() output as element text and rebuilds it with FillFromXml on the parsed text, so the
 * element names used here in both methods must stay in step.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartExtensionColumnLanguage : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("LanguageCode")]
        public System.String LanguageCode { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ColumnHeader")]
        public System.String ColumnHeader { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ColumnTitle")]
        public System.String ColumnTitle { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Children are matched by name in any order. Unknown ones, such as VER, are skipped,
            // and a repeated name keeps its last value.
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                // Values are taken as raw element text, so an empty element sets an empty string,
                // not null.
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "LanguageCode"))
                    this.LanguageCode = item.Value;
                else if (IsEqual(name, "ColumnHeader"))
                    this.ColumnHeader = item.Value;
                else if (IsEqual(name, "ColumnTitle"))
                    this.ColumnTitle = item.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is written as "0" ahead of the four strings and is not read back.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "ColumnHeader", this.ColumnHeader);
            WriteString(node, "ColumnTitle", this.ColumnTitle);
        }
    }
}
