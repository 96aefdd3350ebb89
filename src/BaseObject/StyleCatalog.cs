/*
 * Holds one catalog record and converts it to and from XML child elements alongside JSON and
 * data-table column mappings. The record has language map and description text, an identifier, an
 * integer level, a style name and a resource identifier. Only Level is numeric; every other field
 * round-trips as plain element text.
 */
using System;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class StyleCatalog : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("LanguageMap")]
        [JsonProperty]
        public string LanguageMap { get; set; }

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("Level")]
        [JsonProperty]
        public int Level { get; set; }

        [FIDatatableColumnMapping("StyleName")]
        [JsonProperty]
        public string StyleName { get; set; }

        [FIDatatableColumnMapping("LResourceID")]
        [JsonProperty]
        public string LResourceID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Each child element is dispatched by name; unmatched names such as VER are skipped,
            // and a repeated name keeps its last value.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "LanguageMap"))
                {
                    LanguageMap = element.Value;
                }
                else if (IsEqual(typeName, "Description"))
                {
                    Description = element.Value;
                }
                else if (IsEqual(typeName, "IID"))
                {
                    IID = element.Value;
                }
                else if (IsEqual(typeName, "Level"))
                {
                    // An empty or non-numeric Level element makes Convert.ToInt32 throw, which
                    // stops the rest of the load; a missing one leaves Level unchanged.
                    Level = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "StyleName"))
                {
                    StyleName = element.Value;
                }
                else if (IsEqual(typeName, "LResourceID"))
                {
                    LResourceID = element.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is written ahead of the fields on every save, though the read side has no branch
            // for it.
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "LanguageMap", LanguageMap);
            WriteString(node, "Description", Description);
            WriteString(node, "IID", IID);
            WriteInteger(node, "Level", Level);
            WriteString(node, "StyleName", StyleName);
            WriteString(node, "LResourceID", LResourceID);
        }
    }
}
