/*
 * Holds the year-to-date configuration row that links a budget, one of its cells and one of its
 * columns to a department, a location and a percentages string. It moves between data-table
 * columns, JSON and XML. The two XML hooks mirror each other by element name: serialize writes VER
 * and then every property as a child element, and deserialize assigns the children whose names it
 * recognises.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
	[JsonObject]
	public class BudgetDepAndLocYTDConfig : DataTransferObject2
	{
		/// <summary>
		/// Written as the VER element. No branch in OnXmlDeserialize reads it, so an incoming VER
		/// element is ignored.
		/// </summary>
		private const byte VER = 0;
		
		[JsonProperty]
		[FIDatatableColumnMapping("IID")]
		public System.Guid IID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetIID")]
		public System.Guid BudgetIID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetCellIID")]
		public System.Guid BudgetCellIID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetColumnIID")]
		public System.Guid BudgetColumnIID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("DepartmentID")]
		public string DepartmentID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LocationID")]
		public string LocationID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("Percentages")]
		public string Percentages { get; set; }
		
		protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlDeserialize(node);
        // Matching is by element name, so element order is free. Unknown elements are skipped, and
        // a repeated element leaves the last value in place.
        foreach (var e in node.Elements())
            {
                string elem = e.Name.ToString();
                if (IsEqual(elem,"IID"))
                {
                    // A malformed or empty GUID text makes new Guid throw FormatException. The
                    // properties set before that point keep their new values, and the rest do not.
                    IID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"BudgetIID"))
                {
                    BudgetIID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"BudgetCellIID"))
                {
                    BudgetCellIID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"BudgetColumnIID"))
                {
                    BudgetColumnIID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"DepartmentID"))
                {
                    DepartmentID = e.Value;
                    continue;
                }
                if (IsEqual(elem,"LocationID"))
                {
                    LocationID = e.Value;
                    continue;
                }
                if (IsEqual(elem,"Percentages"))
                {
                    Percentages = e.Value;
                    continue;
                }
            }
		}
		
		protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlSerialize(node);
        // VER comes first, followed by the four GUIDs in the default hyphenated form that new Guid
        // accepts on the way back.
        WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID.ToString());
            WriteString(node, "BudgetIID", BudgetIID.ToString());
            WriteString(node, "BudgetCellIID", BudgetCellIID.ToString());
            WriteString(node, "BudgetColumnIID", BudgetColumnIID.ToString());
            WriteString(node, "DepartmentID", DepartmentID);
            WriteString(node, "LocationID", LocationID);
            WriteString(node, "Percentages", Percentages);
		}
	}
}
