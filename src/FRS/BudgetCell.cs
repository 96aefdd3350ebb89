/*
 * A budget cell definition holding layout, formatting, filter and formula settings plus four child
 * collections: accounts, department-and-location accounts, per-language text and
 * department-and-location YTD configs. The constructor sets defaults, so a bare instance is a
 * visible, editable Comment cell at OrderIndex 1. Its XML overrides only pass through to the base
 * class, so the JsonProperty and FIDatatableColumnMapping attributes are what mark members for
 * JSON and table mapping. EnterText, the child lists and CanEdit carry JsonProperty but no column
 * mapping. CellIsFixedDepAndLoc holds the only logic.
 */
using System;
using System.Collections.Generic;
using Foresight.ServiceModel;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class BudgetCell : DataTransferObject2
    {
        const Byte VER = 0;

        #region properties
        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public Guid IID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("BudgetIID")]
        public Guid BudgetIID { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("OrderIndex")]
        public Int32 OrderIndex { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("CellType")]
        public BudgetCellType CellType { get; set; }


        /// <summary>
        /// IsNegative, Bold, Visible and ShowMoneySymbol are Int32 flags. The constructor sets
        /// Visible to 1 and Bold and ShowMoneySymbol to 0, while IsNegative keeps the default 0.
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("IsNegative")]
        public Int32 IsNegative { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("Description")]
        public String Description { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("Formula")]
        public String Formula { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("Indent")]
        public Int32 Indent { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("UnderLine")]
        public UnderlineType UnderLine { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Bold")]
        public Int32 Bold { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Visible")]
        public Int32 Visible { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("BranchFilter")]
        public String BranchFilter { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("DepartmentFilter")]
        public String DepartmentFilter { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("FixedFilter")]
        public String FixedFilter { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("DisplayFormat")]
        public DigitalFormat DisplayFormat { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("ShowMoneySymbol")]
        public Int32 ShowMoneySymbol { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Ratio")]
        public String Ratio { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Level")]
        public Int32 Level { get; set; }

        [JsonProperty]
        public String EnterText { get; set; }

        /// <summary>
        /// Each child list starts empty when the object is created, but the setters accept any
        /// value, including null, so whoever replaces a list decides what readers will see.
        /// </summary>
        private List<BudgetAccount> _Accounts = new List<BudgetAccount>();
        [JsonProperty]
        public List<BudgetAccount> Accounts
        {
            get
            {
                return this._Accounts;
            }
            set
            {
                this._Accounts = value;
            }
        }


        private List<BudgetDepAndLocAccount> _DepAndLocAccounts = new List<BudgetDepAndLocAccount>();
        [JsonProperty]
        public List<BudgetDepAndLocAccount> DepAndLocAccounts
        {
            get
            {
                return this._DepAndLocAccounts;
            }
            set
            {
                this._DepAndLocAccounts = value;
            }
        }

        private List<BudgetCellLanguage> _Languages = new List<BudgetCellLanguage>();
        [JsonProperty]
        public List<BudgetCellLanguage> Languages
        {
            get
            {
                return this._Languages;
            }
            set
            {
                this._Languages = value;
            }
        }

        private List<BudgetDepAndLocYTDConfig> _DepAndLocYTD = new List<BudgetDepAndLocYTDConfig>();
        [JsonProperty]
        public List<BudgetDepAndLocYTDConfig> DepAndLocYTD
        {
            get
            {
                return this._DepAndLocYTD;
            }
            set
            {
                this._DepAndLocYTD = value;
            }
        }

        [JsonProperty]
        public bool CanEdit { get; set; }
        #endregion

        /// <summary>
        /// These defaults decide how a cell looks when no value is assigned later: type Comment, no
        /// underline, Normal format, empty Ratio and EnterText, level 0. Formula, Description and
        /// the three filters stay null.
        /// </summary>
        public BudgetCell()
        {
            this.Visible = 1;
            this.CellType = BudgetCellType.Comment;
            this.Indent = 0;
            this.UnderLine = UnderlineType.None;
            this.Bold = 0;

            this.DisplayFormat = DigitalFormat.Normal;
            this.ShowMoneySymbol = 0;
            this.Ratio = "";
            this.EnterText = "";
            this.Level = 0;
            this.CanEdit = true;
            this.OrderIndex = 1;
        }

        #region public methods

        /// <summary>
        /// True only for a Fixed cell whose FixedFilter has at least two characters. A null or
        /// empty filter returns false before Length is read, so no null reference occurs. A
        /// one-character filter such as "A" also returns false while "AB" returns true, and any
        /// other CellType returns false whatever the filter.
        /// </summary>
        public bool CellIsFixedDepAndLoc()
        {
            return this.CellType == BudgetCellType.Fixed && !string.IsNullOrEmpty(this.FixedFilter) && this.FixedFilter.Length > 1;
        }

        #endregion

        #region overrides
        /// <summary>
        /// Both overrides just call the base implementation, so none of this class's own properties
        /// are read or written by these hooks.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
        }
        #endregion
    }
}
