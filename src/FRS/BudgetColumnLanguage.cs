/*
 * Holds one language's titles and description for a budget column, tied to it by BudgetIID and
 * BudgetColumnIID, and converts them to and from XML. BudgetColumn nests these objects in its
 * Languages list, wrapping each one's XML root in its own element. Reading sets only the
 * properties whose elements are present, and writing emits VER followed by every property in a
 * fixed order.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    using System;
    using Foresight.Data;
    using Newtonsoft.Json;

    [JsonObject]
    public class BudgetColumnLanguage : Foresight.ServiceModel.DataTransferObject2
    {
        /// <summary>
        /// Written first on serialize, but no branch matches it on deserialize, so the value is
        /// ignored on read.
        /// </summary>
        const byte VER = 0;
        [FIDatatableColumnMapping("BudgetIID")]
        [JsonProperty]
        public Guid BudgetIID { get; set; }

        [FIDatatableColumnMapping("BudgetColumnIID")]
        [JsonProperty]
        public Guid BudgetColumnIID { get; set; }

        [FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public string LanguageCode { get; set; }

        [FIDatatableColumnMapping("Title")]
        [JsonProperty]
        public string Title { get; set; }

        [FIDatatableColumnMapping("Title1")]
        [JsonProperty]
        public string Title1 { get; set; }

        [FIDatatableColumnMapping("Title2")]
        [JsonProperty]
        public string Title2 { get; set; }

        [FIDatatableColumnMapping("Title3")]
        [JsonProperty]
        public string Title3 { get; set; }

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        /// <summary>
        /// Unknown element names are skipped. Text in either ID element that is not a valid GUID
        /// makes new Guid throw, leaving the properties read before it already set.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();

                if (IsEqual(name, "BudgetIID"))
                    this.BudgetIID = new Guid(n.Value);
                else if (IsEqual(name, "BudgetColumnIID"))
                    this.BudgetColumnIID = new Guid(n.Value);
                else if (IsEqual(name, "LanguageCode"))
                    this.LanguageCode = n.Value;
                else if (IsEqual(name, "Title"))
                    this.Title = n.Value;
                else if (IsEqual(name, "Title1"))
                    this.Title1 = n.Value;
                else if (IsEqual(name, "Title2"))
                    this.Title2 = n.Value;
                else if (IsEqual(name, "Title3"))
                    this.Title3 = n.Value;
                else if (IsEqual(name, "Description"))
                    this.Description = n.Value;
            }
        }

        /// <summary>
        /// No constructor assigns defaults here, so any string never set or read is still null when
        /// it is passed to WriteString.
        /// </summary>
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "BudgetIID", this.BudgetIID.ToString());
            WriteString(node, "BudgetColumnIID", this.BudgetColumnIID.ToString());
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "Title", this.Title);
            WriteString(node, "Title1", this.Title1);
            WriteString(node, "Title2", this.Title2);
            WriteString(node, "Title3", this.Title3);
            WriteString(node, "Description", this.Description);
        }
    }
}
