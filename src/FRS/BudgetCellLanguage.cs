/*
 * Per-language text for a budget cell, keyed by its own IID and linked to a budget and a budget
 * cell by Guid. Every property carries a JSON attribute, and all but IID and EnterText also carry
 * a table-column mapping. It converts to and from XML through the DataTransferObject2 hooks,
 * reading children by name and writing them back in a fixed order.
 */
using System;
using Foresight.ServiceModel;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class BudgetCellLanguage : DataTransferObject2
    {
        /// <summary>
        /// Emitted as VER on write; the read loop has no branch for it, so it is ignored when
        /// reading.
        /// </summary>
        const Byte VER = 0;

        #region properties

        [JsonProperty]
        public Guid IID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("BudgetIID")]
        public Guid BudgetIID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("BudgetCellIID")]
        public Guid BudgetCellIID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("LanguageCode")]
        public String LanguageCode { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("Description")]
        public String Description { get; set; }


        [JsonProperty]
        public String EnterText { get; set; }

        #endregion

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unknown names fall through every branch and are ignored, and later duplicates
            // overwrite earlier ones. A Guid element with malformed text makes new Guid throw
            // FormatException.
            foreach (var xe in node.Elements())
            {
                String name = xe.Name.ToString();

                if (IsEqual(name, "IID"))
                {
                    this.IID = new Guid(xe.Value);
                }
                else if (IsEqual(name, "BudgetIID"))
                {
                    this.BudgetIID = new Guid(xe.Value);
                }
                else if (IsEqual(name, "BudgetCellIID"))
                {
                    this.BudgetCellIID = new Guid(xe.Value);
                }
                else if (IsEqual(name, "LanguageCode"))
                {
                    this.LanguageCode = xe.Value;
                }
                else if (IsEqual(name, "Description"))
                {
                    this.Description = xe.Value;
                }
                else if (IsEqual(name, "EnterText"))
                {
                    this.EnterText = xe.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DataTransferObject2.WriteString(node, "VER", VER.ToString());

            DataTransferObject2.WriteString(node, "IID", this.IID.ToString());

            DataTransferObject2.WriteString(node, "BudgetIID", this.BudgetIID.ToString());

            DataTransferObject2.WriteString(node, "BudgetCellIID", this.BudgetCellIID.ToString());

            DataTransferObject2.WriteString(node, "LanguageCode", this.LanguageCode);

            DataTransferObject2.WriteString(node, "Description", this.Description);

            // Unlike in BudgetAccount, EnterText is both written here and read back above, so
            // language entry text survives an XML round trip.
            DataTransferObject2.WriteString(node, "EnterText", this.EnterText);
        }
    }
}
