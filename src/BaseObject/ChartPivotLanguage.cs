/*
 * Stores one language's caption and description for a chart pivot, tagged with LanguageCode and
 * linked to its pivot and chart through ChartPivotIID and ChartIID. It maps to table columns
 * through attributes, is exposed to Newtonsoft JSON, and round-trips through XML by overriding the
 * base class's serialize hooks. All properties are strings, so both directions copy text without
 * conversion.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartPivotLanguage : DataTransferObject2
    {
        private const byte VER = 0x00;

        [FIDatatableColumnMapping("ChartPivotDescription")]
        [JsonProperty]
        public string ChartPivotDescription { get; set; }
        [FIDatatableColumnMapping("ChartPivotCaption")]
        [JsonProperty]
        public string ChartPivotCaption { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public string LanguageCode { get; set; }

        [FIDatatableColumnMapping("ChartPivotIID")]
        [JsonProperty]
        public string ChartPivotIID { get; set; }
        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }


        #region Serialize
        /// <summary>
        /// Copies each matched child element's text into its property, stopping the tests at the
        /// first match through continue. Unknown tags are ignored, and a tag absent from the XML
        /// leaves its property null, as the class sets no defaults.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //root
            var root = node;
            foreach (var el in root.Elements())
            {
                string tagName = el.Name.ToString();
                if (IsEqual(tagName, "ChartPivotDescription"))
                {
                    this.ChartPivotDescription = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ChartPivotCaption"))
                {
                    this.ChartPivotCaption = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IID"))
                {
                    this.IID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "LanguageCode"))
                {
                    this.LanguageCode = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ChartPivotIID"))
                {
                    this.ChartPivotIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ChartIID"))
                {
                    this.ChartIID = el.Value;
                    continue;
                }
            }
        }

        /// <summary>
        /// Writes VER after the base content, then all six properties; these tag names must match
        /// those the reader tests.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            //root
            var root = node;

            //ver attribute
            WriteString(root, "VER", VER.ToString());

            WriteString(node, "ChartPivotDescription", this.ChartPivotDescription);
            WriteString(node, "ChartPivotCaption", this.ChartPivotCaption);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "ChartPivotIID", this.ChartPivotIID);
            WriteString(node, "ChartIID", this.ChartIID);
        }
        #endregion
    }
}
