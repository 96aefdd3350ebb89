/*
 * Describes one column of a budget layout (its identity, order, titles, width, visibility,
 * formula, filters, base month and number display) and converts it to and from XML. The
 * constructor fills in display defaults. OnXmlDeserialize then overwrites only the properties
 * whose elements are present, and OnXmlSerialize writes every property in a fixed order after a
 * VER element. Per-language titles live in a nested list of BudgetColumnLanguage objects, each
 * written through its own ToXml and read back through FillFromXml. NeedCalcColumn and
 * IsStaticColumn classify the column from ColumnType alone.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    using System;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using Foresight.Data;
    using Newtonsoft.Json;

    [JsonObject]
    public class BudgetColumn : Foresight.ServiceModel.DataTransferObject2
    {
        /// <summary>
        /// OnXmlSerialize writes this as its first element, but OnXmlDeserialize has no branch for
        /// the name, so the value is skipped on read.
        /// </summary>
        const byte VER = 0;

        public BudgetColumn()
        {
            // These defaults hold for a new column, and for any property whose element is missing
            // when XML is read into a freshly constructed instance.
            this.Visible = 1;
            this.Width = 50;

            // Every string property except LedgerID starts empty rather than null; LedgerID stays
            // null until it is set or read.
            this.Title = "";
            this.Title1 = "";
            this.Title2 = "";
            this.Title3 = "";
            this.DepartmentFilter = "";
            this.BranchFilter = "";
            this.Description = "";
            this.Formula = "";

            // Formats the local current date as a four-digit year followed by a two-digit month
            // and parses that text as an int, so BaseMonth equals year times 100 plus month, a
            // six-digit number.
            this.BaseMonth = Convert.ToInt32(DateTime.Now.ToString("yyyyMM"));
            this.DisplayFormat = DigitalFormat.Number;
            this.Digits = 2;
            this.CanEdit = true;

            this.OrderIndex = 1;
            this.IsActual = 0;
        }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public Guid IID { get; set; }

        [FIDatatableColumnMapping("BudgetIID")]
        [JsonProperty]
        public Guid BudgetIID { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        [FIDatatableColumnMapping("ColumnType")]
        [JsonProperty]
        public BudgetColumnType ColumnType { get; set; }

        [FIDatatableColumnMapping("Title")]
        [JsonProperty]
        public string Title { get; set; }

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        [FIDatatableColumnMapping("Width")]
        [JsonProperty]
        public int Width { get; set; }

        [FIDatatableColumnMapping("Visible")]
        [JsonProperty]
        public int Visible { get; set; }

        [FIDatatableColumnMapping("Formula")]
        [JsonProperty]
        public string Formula { get; set; }

        [FIDatatableColumnMapping("BranchFilter")]
        [JsonProperty]
        public string BranchFilter { get; set; }

        [FIDatatableColumnMapping("DepartmentFilter")]
        [JsonProperty]
        public string DepartmentFilter { get; set; }

        [FIDatatableColumnMapping("LedgerID")]
        [JsonProperty]
        public string LedgerID { get; set; }

        [FIDatatableColumnMapping("BaseMonth")]
        [JsonProperty]
        public int BaseMonth { get; set; }

        [FIDatatableColumnMapping("Title1")]
        [JsonProperty]
        public string Title1 { get; set; }

        [FIDatatableColumnMapping("Title2")]
        [JsonProperty]
        public string Title2 { get; set; }

        [FIDatatableColumnMapping("Title3")]
        [JsonProperty]
        public string Title3 { get; set; }

        [FIDatatableColumnMapping("DisplayFormat")]
        [JsonProperty]
        public DigitalFormat DisplayFormat { get; set; }

        [FIDatatableColumnMapping("Digits")]
        [JsonProperty]
        public int Digits { get; set; }

        [FIDatatableColumnMapping("IsActual")]
        [JsonProperty]
        public int IsActual { get; set; }

        /// <summary>
        /// The backing list starts empty, so Languages is non-null on a new object. The setter
        /// accepts null, which is why OnXmlSerialize checks for it.
        /// </summary>
        List<BudgetColumnLanguage> _Languages = new List<BudgetColumnLanguage>();
        [JsonProperty]
        public List<BudgetColumnLanguage> Languages
        {
            get { return this._Languages; }
            set { this._Languages = value; }
        }

        [JsonProperty]
        public bool CanEdit { get; set; }

        /// <summary>
        /// Walks the direct child elements once: each recognised name sets one property and any
        /// other name is skipped, so missing elements leave earlier values in place.
        /// Convert.ToInt32 and new Guid throw on text that is not a number or a GUID, which stops
        /// the read partway with the earlier properties already assigned.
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
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "ColumnType"))
                {
                    // The integer is cast to the enum without a range check, so a number that
                    // matches no named member still becomes a BudgetColumnType value.
                    var i = Convert.ToInt32(n.Value);
                    this.ColumnType = (BudgetColumnType)i;
                }
                else if (IsEqual(name, "Title"))
                    this.Title = n.Value;
                else if (IsEqual(name, "Description"))
                    this.Description = n.Value;
                else if (IsEqual(name, "Width"))
                    this.Width = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "Visible"))
                    this.Visible = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "Formula"))
                    this.Formula = n.Value;
                else if (IsEqual(name, "BranchFilter"))
                    this.BranchFilter = n.Value;
                else if (IsEqual(name, "DepartmentFilter"))
                    this.DepartmentFilter = n.Value;
                else if (IsEqual(name, "LedgerID"))
                    this.LedgerID = n.Value;
                else if (IsEqual(name, "BaseMonth"))
                    this.BaseMonth = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "Title1"))
                    this.Title1 = n.Value;
                else if (IsEqual(name, "Title2"))
                    this.Title2 = n.Value;
                else if (IsEqual(name, "Title3"))
                    this.Title3 = n.Value;
                else if (IsEqual(name, "DisplayFormat"))
                {
                    // Same unchecked integer-to-enum cast as ColumnType, mirroring the (int) cast
                    // used when writing.
                    var i = Convert.ToInt32(n.Value);
                    this.DisplayFormat = (DigitalFormat)i;
                }
                else if (IsEqual(name, "Digits"))
                    this.Digits = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "IsActual"))
                    this.IsActual = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "Languages"))
                {
                    // Builds a fresh list and then replaces _Languages, so existing entries are
                    // discarded rather than merged. If the Languages element appears twice, the
                    // last one wins.
                    var languages = new List<BudgetColumnLanguage>();

                    foreach (var n2 in n.Elements())
                    {
                        // The wrapper element's own name is never checked. Each wrapper must
                        // contain a child named root; this matches what OnXmlSerialize writes only
                        // when the item's ToXml().Root carries that name.
                        var item = new BudgetColumnLanguage();
                        item.FillFromXml(n2.Element("root"));

                        languages.Add(item);
                    }

                    this._Languages = languages;
                }
                else if (IsEqual(name, "CanEdit"))
                    this.CanEdit = (n.Value == "1");
            }
        }

        /// <summary>
        /// Writes VER first, then the scalar properties, then the Languages block, then CanEdit.
        /// Enums are written as their integer values, which OnXmlDeserialize casts back.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", this.IID.ToString());
            WriteString(node, "BudgetIID", this.BudgetIID.ToString());
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteInteger(node, "ColumnType", (int)this.ColumnType);
            WriteString(node, "Title", this.Title);
            WriteString(node, "Description", this.Description);
            WriteInteger(node, "Width", this.Width);
            WriteInteger(node, "Visible", this.Visible);
            WriteString(node, "Formula", this.Formula);
            WriteString(node, "BranchFilter", this.BranchFilter);
            WriteString(node, "DepartmentFilter", this.DepartmentFilter);
            WriteString(node, "LedgerID", this.LedgerID);
            WriteInteger(node, "BaseMonth", this.BaseMonth);
            WriteString(node, "Title1", this.Title1);
            WriteString(node, "Title2", this.Title2);
            WriteString(node, "Title3", this.Title3);
            WriteInteger(node, "DisplayFormat", (int)this.DisplayFormat);
            WriteInteger(node, "Digits", this.Digits);
            WriteInteger(node, "IsActual", this.IsActual);

            // A null list writes no Languages element at all, so reading that XML leaves the
            // reader's list as it was, which is empty on a new instance.
            if (this.Languages != null)
            {
                var e1 = new XElement("Languages");
                node.Add(e1);

                foreach (var obj in this.Languages)
                {
                    // Each item gets its own wrapper element holding the item's root XML, giving
                    // the nesting Languages, then BudgetColumnLanguage, then the item's root.
                    var e2 = new XElement("BudgetColumnLanguage");
                    e2.Add(obj.ToXml().Root);

                    e1.Add(e2);
                }
            }

            // Written as "1" or "0" to match the exact "1" test on read.
            WriteString(node, "CanEdit", this.CanEdit ? "1" : "0");
        }

        /// <summary>
        /// True for MTD and the three static types. Every column for which IsStaticColumn is true
        /// is also true here, and MTD is the only type that counts as a calculated column without
        /// being static.
        /// </summary>
        public bool NeedCalcColumn
        {
            get
            {
                return this.ColumnType == BudgetColumnType.MTD 
                    || this.ColumnType == BudgetColumnType.MTDStatic
                    || this.ColumnType == BudgetColumnType.R12Static
                    || this.ColumnType == BudgetColumnType.YTDStatic ;
            }
        }

        public bool IsStaticColumn
        {
            get
            {
                return this.ColumnType == BudgetColumnType.MTDStatic
                    || this.ColumnType == BudgetColumnType.R12Static
                    || this.ColumnType == BudgetColumnType.YTDStatic;
            }
        }
    }
}
