/*
 * Holds the language-specific name, description and note for a data table, keyed by a language
 * code and linked to the table through DataTableIID, with each field mapped to a same-named data
 * table column. The XML pair writes the six strings as named elements after VER and reads them
 * back by name, so element order in the stored XML does not matter.
 */
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DataTableLanguage : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("DataTableNote")]
        [JsonProperty]
        public string DataTableNote { get; set; }

        [FIDatatableColumnMapping("DataTableDescription")]
        [JsonProperty]
        public string DataTableDescription { get; set; }

        [FIDatatableColumnMapping("DataTableName")]
        [JsonProperty]
        public string DataTableName { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public string LanguageCode { get; set; }

        [FIDatatableColumnMapping("DataTableIID")]
        [JsonProperty]
        public string DataTableIID { get; set; }

        /// <summary>
        /// Only the six known names are assigned. VER and any other element are skipped, a repeated
        /// name keeps the last value, and a missing name leaves the property as it was.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "DataTableNote"))
                {
                    DataTableNote = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DataTableDescription"))
                {
                    DataTableDescription = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DataTableName"))
                {
                    DataTableName = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    // IID has no default here, unlike DataTableClass, so it stays null unless the
                    // XML or a caller sets it.
                    IID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "LanguageCode"))
                {
                    LanguageCode = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DataTableIID"))
                {
                    DataTableIID = element.Value;
                    continue;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Every field is a string, so no integer conversion is needed on either side.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DataTableNote", this.DataTableNote);
            WriteString(node, "DataTableDescription", this.DataTableDescription);
            WriteString(node, "DataTableName", this.DataTableName);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "DataTableIID", this.DataTableIID);

        }
    }
}
