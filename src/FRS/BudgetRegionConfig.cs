/*
 * Links a budget and one of its cells to a department, a location and a parent identifier, plus a
 * percentages text and an AYM value. Every property is a string tagged with a JSON property and a
 * column-mapping attribute of its own name. The XML hooks call the base class first, then write
 * all seven fields under their property names and read them back by the same names.
 */
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.Data;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class BudgetRegionConfig : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("BudgetIID")]
        [JsonProperty]
        public string BudgetIID { get; set; }

        [FIDatatableColumnMapping("BudgetCellIID")]
        [JsonProperty]
        public string BudgetCellIID { get; set; }

        [FIDatatableColumnMapping("DepartmentID")]
        [JsonProperty]
        public string DepartmentID { get; set; }

        [FIDatatableColumnMapping("LocationID")]
        [JsonProperty]
        public string LocationID { get; set; }

        [FIDatatableColumnMapping("ParentID")]
        [JsonProperty]
        public string ParentID { get; set; }
       
        /// <summary>
        /// Percentages is kept as raw text. Nothing here parses or checks it, so its format depends
        /// on the code that fills it.
        /// </summary>
        [FIDatatableColumnMapping("Percentages")]
        [JsonProperty]
        public string Percentages { get; set; }
       
        [FIDatatableColumnMapping("AYM")]
        [JsonProperty]
        public string AYM { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Each child element is matched by name. Unknown names are ignored and a missing
            // element leaves its property unchanged, so a partial node fills only the fields it
            // contains.
            foreach (var xn in node.Elements())
            {
                string sA = xn.Name.ToString();
                if (IsEqual(sA, "BudgetIID"))
                {
                    BudgetIID = xn.Value;
                }
                else if (IsEqual(sA, "BudgetCellIID"))
                {
                    BudgetCellIID = xn.Value;
                }
                else if (IsEqual(sA, "DepartmentID"))
                {
                    DepartmentID = xn.Value;
                }
                else if (IsEqual(sA, "LocationID"))
                {
                    LocationID = xn.Value;
                }
                else if (IsEqual(sA, "ParentID"))
                {
                    ParentID = xn.Value;
                }
                else if (IsEqual(sA, "Percentages"))
                {
                    Percentages = xn.Value;
                }
                else if (IsEqual(sA, "AYM"))
                {
                    AYM = xn.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // The element names written here match the reader's branches one for one, so all seven
            // fields read back. VER has no reading branch in this class.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "BudgetIID", BudgetIID);
            WriteString(node, "BudgetCellIID", BudgetCellIID);
            WriteString(node, "DepartmentID", DepartmentID);
            WriteString(node, "LocationID", LocationID);
            WriteString(node, "ParentID", ParentID);
            WriteString(node, "Percentages", Percentages);
            WriteString(node, "AYM", AYM);
        }

    }
}
