/*
 * A data object of seven strings: description, caption and hyperlink display text, plus the
 * identifiers IID, LanguageCode, ChartXYIID and ChartIID. Each is tagged with a column mapping of
 * the same name and copied to and from XML after the base class handles its part.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartXYLanguage : DataTransferObject2
    {
        const byte VER = 0;

        [FIDatatableColumnMapping("ChartXYDescription")]
        [JsonProperty]
        public String ChartXYDescription { get; set; }

        [FIDatatableColumnMapping("ChartXYCaption")]
        [JsonProperty]
        public String ChartXYCaption { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        [FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public String LanguageCode { get; set; }

        [FIDatatableColumnMapping("ChartXYIID")]
        [JsonProperty]
        public String ChartXYIID { get; set; }

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public String ChartIID { get; set; }

        [FIDatatableColumnMapping("HyperlinkDisplayText")]
        [JsonProperty]
        public String HyperlinkDisplayText { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Every property is a string, so no conversion here can fail. Unmatched elements such
            // as VER are skipped, absent ones leave the property unchanged, and a repeated name
            // keeps the last value.
            foreach (XElement e in node.Elements())
            {
                string sName = e.Name.ToString();

                if (IsEqual(sName, "ChartXYDescription"))
                    ChartXYDescription = e.Value;
                else if (IsEqual(sName, "ChartXYCaption"))
                    ChartXYCaption = e.Value;
                else if (IsEqual(sName, "IID"))
                    IID = e.Value;
                else if (IsEqual(sName, "LanguageCode"))
                    LanguageCode = e.Value;
                else if (IsEqual(sName, "ChartXYIID"))
                    ChartXYIID = e.Value;
                else if (IsEqual(sName, "ChartIID"))
                    ChartIID = e.Value;
                else if (IsEqual(sName, "HyperlinkDisplayText"))
                    HyperlinkDisplayText = e.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // The version goes first, then each property under its own name. These names must stay
            // identical to the ones tested in OnXmlDeserialize, or a value will not be read back.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartXYDescription", ChartXYDescription);
            WriteString(node, "ChartXYCaption", ChartXYCaption);
            WriteString(node, "IID", IID);
            WriteString(node, "LanguageCode", LanguageCode);
            WriteString(node, "ChartXYIID", ChartXYIID);
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "HyperlinkDisplayText", HyperlinkDisplayText);
        }
    }
}
