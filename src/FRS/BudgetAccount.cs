/*
 * A budget account record tied to a budget and a budget cell through two Guid keys, carrying
 * account, sub-account, percentages and full account text. FIDatatableColumnMapping attributes map
 * it to table columns and JsonProperty attributes mark it for JSON. It converts to and from XML by
 * overriding the two DataTransferObject2 hooks, each of which calls the base first and then
 * handles its own child elements.
 */
using System;
using Foresight.ServiceModel;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class BudgetAccount : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element on serialization; the deserialize loop has no branch for that
        /// name, so the value is not read back here.
        /// </summary>
        const Byte VER = 0;

        #region properties

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public Guid IID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("BudgetIID")]
        public Guid BudgetIID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("BudgetCellIID")]
        public Guid BudgetCellIID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("Account")]
        public string Account { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("SubAccount")]
        public string SubAccount { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("Percentages")]
        public string Percentages { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("FullAccount")]
        public string FullAccount { get; set; }
        #endregion

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Each child element is matched by name in turn. Names that match no branch are
            // skipped, and a repeated name overwrites the earlier value, so the last element wins.
            foreach (var xe in node.Elements())
            {
                String name = xe.Name.ToString();

                if (IsEqual(name, "IID"))
                {
                    // new Guid throws FormatException if the element text is not a valid Guid, and
                    // the exception leaves this method.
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
                else if (IsEqual(name, "Account"))
                {
                    this.Account = xe.Value;
                }
                else if (IsEqual(name, "SubAccount"))
                {
                    this.SubAccount = xe.Value;
                }
                else if (IsEqual(name, "Percentages"))
                {
                    this.Percentages = xe.Value;
                }
                else if (IsEqual(name, "FullAccount"))
                {
                    this.FullAccount = xe.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            DataTransferObject2.WriteString(node, "VER", VER.ToString());

            // Guid values are written with ToString's default hyphenated format, which the Guid
            // constructor in OnXmlDeserialize parses back.
            DataTransferObject2.WriteString(node, "IID", this.IID.ToString());

            DataTransferObject2.WriteString(node, "BudgetIID", this.BudgetIID.ToString());

            DataTransferObject2.WriteString(node, "BudgetCellIID", this.BudgetCellIID.ToString());

            DataTransferObject2.WriteString(node, "Account", this.Account);

            DataTransferObject2.WriteString(node, "SubAccount", this.SubAccount);

            DataTransferObject2.WriteString(node, "Percentages", this.Percentages);

            DataTransferObject2.WriteString(node, "FullAccount", this.FullAccount);
        }
    }
}
