/*
 * Holds one department-and-location account row tied to a budget and a budget cell, and carries it
 * across three forms: data-table columns through the column-mapping attributes, JSON through the
 * Newtonsoft attributes, and XML through the two base-class hooks. OnXmlSerialize writes a VER
 * element and then one child element per property. OnXmlDeserialize reads the direct children by
 * name and sets only the properties it recognises. Because matching is by name, the order of the
 * written elements does not matter when reading them back.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
	[JsonObject]
	public class BudgetDepAndLocAccount : DataTransferObject2
	{
		/// <summary>
		/// Format version, written out as the VER element. This class's deserializer has no branch
		/// for VER, so the value is never read back here.
		/// </summary>
		private const byte VER = 0;
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetIID")]
		public System.Guid BudgetIID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetCellIID")]
		public System.Guid BudgetCellIID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("DepartmentID")]
		public string DepartmentID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LocationID")]
		public string LocationID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("Account")]
		public string Account { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("SubAccount")]
		public string SubAccount { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("FullAccount")]
		public string FullAccount { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("Percentages")]
		public string Percentages { get; set; }
		
		/// <summary>
		/// Unlike every other property in this class, AYM has no column-mapping attribute. It is
		/// still carried in JSON and in the XML written below.
		/// </summary>
		[JsonProperty]
		public string AYM { get; set; }
		
		protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
		{
			// The base hook runs first, so inherited state is read before this class's own
			// elements.
			base.OnXmlDeserialize(node);
        // Each direct child is tested against the known names, and the first match assigns its
        // value and moves on. An element with no match, VER included, is skipped. If a name
        // appears twice, the later element wins.
        foreach (var e in node.Elements())
            {
                string elem = e.Name.ToString();
                if (IsEqual(elem,"BudgetIID"))
                {
                    // new Guid(string) throws FormatException for text that is not a GUID, an
                    // empty element included. That exception ends the whole deserialize.
                    BudgetIID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"BudgetCellIID"))
                {
                    BudgetCellIID = new System.Guid(e.Value);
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
                if (IsEqual(elem,"Account"))
                {
                    Account = e.Value;
                    continue;
                }
                if (IsEqual(elem,"SubAccount"))
                {
                    SubAccount = e.Value;
                    continue;
                }
                if (IsEqual(elem,"FullAccount"))
                {
                    FullAccount = e.Value;
                    continue;
                }
                if (IsEqual(elem,"Percentages"))
                {
                    Percentages = e.Value;
                    continue;
                }
                if (IsEqual(elem,"AYM"))
                {
                    AYM = e.Value;
                    continue;
                }
            }
		}
		
		protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlSerialize(node);
        WriteString(node, "VER", VER.ToString());
            // Guid.ToString() uses the default hyphenated 8-4-4-4-12 hex form, which new Guid in
            // OnXmlDeserialize parses back to the same value.
            WriteString(node, "BudgetIID", BudgetIID.ToString());
            WriteString(node, "BudgetCellIID", BudgetCellIID.ToString());
            WriteString(node, "DepartmentID", DepartmentID);
            WriteString(node, "LocationID", LocationID);
            WriteString(node, "Account", Account);
            WriteString(node, "SubAccount", SubAccount);
            WriteString(node, "FullAccount", FullAccount);
            WriteString(node, "Percentages", Percentages);
            WriteString(node, "AYM", AYM);
		}
	}
}
