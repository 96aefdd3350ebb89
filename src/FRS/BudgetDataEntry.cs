/*
 * Represents one stored budget value, a decimal in BudgetData, located by budget, cell and column
 * IDs plus year, month, location and department, with edit, save and negative flags. It converts
 * the value to and from XML. ColumnIndex and RowIndex take no part in either XML method. The three
 * flags travel as "1" or "0" text, and the amount is parsed with the invariant culture.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    using System;
    using System.Xml.Linq;
    using Foresight.Data;
    using Newtonsoft.Json;

    /// <summary>
    /// 预算数据项
    /// </summary>
    [JsonObject]
    public class BudgetDataEntry : Foresight.ServiceModel.DataTransferObject2
    {
        /// <summary>
        /// Written first on serialize, but no branch reads it, so the value is skipped on read.
        /// </summary>
        const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public Guid IID { get; set; }

        [FIDatatableColumnMapping("BudgetIID")]
        [JsonProperty]
        public Guid BudgetIID { get; set; }

        [FIDatatableColumnMapping("BudgetCellIID")]
        [JsonProperty]
        public Guid BudgetCellIID { get; set; }

        [FIDatatableColumnMapping("BudgetColumnIID")]
        [JsonProperty]
        public Guid BudgetColumnIID { get; set; }

        [FIDatatableColumnMapping("BudgetYear")]
        [JsonProperty]
        public int BudgetYear { get; set; }

        [FIDatatableColumnMapping("BudgetMonth")]
        [JsonProperty]
        public int BudgetMonth { get; set; }

        [FIDatatableColumnMapping("BudgetLocation")]
        [JsonProperty]
        public string BudgetLocation { get; set; }

        [FIDatatableColumnMapping("BudgetDepartment")]
        [JsonProperty]
        public string BudgetDepartment { get; set; }

        /// <summary>
        /// Parsed on read with the invariant culture, so the text written by WriteFloat must use a
        /// period as its decimal point to come back as the same value.
        /// </summary>
        [FIDatatableColumnMapping("BudgetData")]
        [JsonProperty]
        public decimal BudgetData { get; set; }

        [JsonProperty]
        public bool CanEdit { get; set; }

        [JsonProperty]
        public bool CanSave { get; set; }

        /// <summary>
        /// Unlike ColumnIndex and RowIndex, this flag is both written and read as XML, even though
        /// it has no JsonProperty attribute.
        /// </summary>
        public bool IsNegative { get; set; }

        /// <summary>
        /// Neither OnXmlSerialize nor OnXmlDeserialize touches ColumnIndex or RowIndex, so after
        /// XML is read into a new instance both are zero.
        /// </summary>
        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        /// <summary>
        /// Unknown names are skipped. Malformed GUIDs or numbers throw from new Guid,
        /// Convert.ToInt32 or Convert.ToDecimal, leaving the properties read earlier already
        /// assigned. Each flag becomes true only for the exact text "1".
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();

                if (IsEqual(name, "IID"))
                    this.IID = new Guid(n.Value);
                else if (IsEqual(name, "BudgetIID"))
                    this.BudgetIID = new Guid(n.Value);
                else if (IsEqual(name, "BudgetCellIID"))
                    this.BudgetCellIID = new Guid(n.Value);
                else if (IsEqual(name, "BudgetColumnIID"))
                    this.BudgetColumnIID = new Guid(n.Value);
                else if (IsEqual(name, "BudgetYear"))
                    this.BudgetYear = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "BudgetMonth"))
                    this.BudgetMonth = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "BudgetLocation"))
                    this.BudgetLocation = n.Value;
                else if (IsEqual(name, "BudgetDepartment"))
                    this.BudgetDepartment = n.Value;
                else if (IsEqual(name, "BudgetData"))
                    this.BudgetData = Convert.ToDecimal(n.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "CanEdit"))
                    this.CanEdit = (n.Value == "1");
                else if (IsEqual(name, "CanSave"))
                    this.CanSave = (n.Value == "1");
                else if (IsEqual(name, "IsNegative"))
                    this.IsNegative = (n.Value == "1");
            }
        }

        /// <summary>
        /// Writes VER, then the IDs as GUID strings, then year, month, location, department and the
        /// amount. The three flags are written last as "1" or "0", the only encoding the read side
        /// maps back to true and false.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", this.IID.ToString());
            WriteString(node, "BudgetIID", this.BudgetIID.ToString());
            WriteString(node, "BudgetCellIID", this.BudgetCellIID.ToString());
            WriteString(node, "BudgetColumnIID", this.BudgetColumnIID.ToString());
            WriteInteger(node, "BudgetYear", this.BudgetYear);
            WriteInteger(node, "BudgetMonth", this.BudgetMonth);
            WriteString(node, "BudgetLocation", this.BudgetLocation);
            WriteString(node, "BudgetDepartment", this.BudgetDepartment);
            WriteFloat(node, "BudgetData", this.BudgetData);
            WriteString(node, "CanEdit", this.CanEdit ? "1" : "0");
            WriteString(node, "CanSave", this.CanSave ? "1" : "0");
            WriteString(node, "IsNegative", this.IsNegative ? "1" : "0");
        }
    }
}
