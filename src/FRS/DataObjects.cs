/*
 * Defines a plain JSON parameter class for forecasts, a budget-language row with XML hooks, and
 * two JSON-attributed result holders for reports and budgets. BudgetLanguage serializes the same
 * way as the other data objects: VER and then each property as a named child, read back by
 * matching names.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
	/// <summary>
	/// ForecastParams does not derive from DataTransferObject2, and its properties carry no
	/// attributes. Under [JsonObject]'s default opt-out member handling, all of its public
	/// properties are still serialized.
	/// </summary>
	[JsonObject]
	public class ForecastParams
	{
		public string BudgetName { get; set; }
		public string LedgerID { get; set; }
		public int Period { get; set; }
		public int Year { get; set; }
		public int SourceType { get; set; }
		public string Source { get; set; }
		public string ActualGL { get; set; }
		public string ForecastGL { get; set; }
		public int UseABS { get; set; }
	}
	
	/// <summary>
	/// One localized budget name per language code, linked to a budget by BudgetIID.
	/// </summary>
	[JsonObject]
	public class BudgetLanguage : DataTransferObject2
	{
		private const byte VER = 0;
		
		[JsonProperty]
		[FIDatatableColumnMapping("IID")]
		public System.Guid IID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetIID")]
		public System.Guid BudgetIID { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("LanguageCode")]
		public string LanguageCode { get; set; }
		
		[JsonProperty]
		[FIDatatableColumnMapping("BudgetName")]
		public string BudgetName { get; set; }
		
		protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlDeserialize(node);
        // Unknown children such as VER are skipped, and a repeated name leaves the last value.
        foreach (var e in node.Elements())
            {
                string elem = e.Name.ToString();
                if (IsEqual(elem,"IID"))
                {
                    // new Guid throws FormatException on malformed or empty text, which stops the
                    // read.
                    IID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"BudgetIID"))
                {
                    BudgetIID = new System.Guid(e.Value);
                    continue;
                }
                if (IsEqual(elem,"LanguageCode"))
                {
                    LanguageCode = e.Value;
                    continue;
                }
                if (IsEqual(elem,"BudgetName"))
                {
                    BudgetName = e.Value;
                    continue;
                }
            }
		}
		
		protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
		{
			base.OnXmlSerialize(node);
        // VER is written here but is not read back by OnXmlDeserialize above.
        WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID.ToString());
            WriteString(node, "BudgetIID", BudgetIID.ToString());
            WriteString(node, "LanguageCode", LanguageCode);
            WriteString(node, "BudgetName", BudgetName);
		}
	}
	
	/// <summary>
	/// ReportResultData defines no XML hooks in this class. Its VER constant is not referenced
	/// here.
	/// </summary>
	[JsonObject]
	public class ReportResultData : DataTransferObject2
	{
		private const byte VER = 0;
		
		[JsonProperty]
		public string Html { get; set; }
		
		/// <summary>
		/// FixedRows is a string here, whereas BudgetInfo.FixedRows is an int.
		/// </summary>
		[JsonProperty]
		public string FixedRows { get; set; }
		
		[JsonProperty]
		public int FixedColsCount { get; set; }
		
		[JsonProperty]
		public string FixedRowCols { get; set; }
		
		[JsonProperty]
		public int FixedWidth { get; set; }
		
		[JsonProperty]
		public bool CanSelectMultiDepts { get; set; }
		
		[JsonProperty]
		public bool CanSelectMultiLocs { get; set; }
		
		[JsonProperty]
		public bool CanSelectDepts { get; set; }
		
		[JsonProperty]
		public bool CanSelectLocs { get; set; }
		
		[JsonProperty]
		public bool UseTreeView { get; set; }
		
		[JsonProperty]
		public string CalcID { get; set; }
		
		[JsonProperty]
		public bool ByDateRange { get; set; }
	}
	
	/// <summary>
	/// Like ReportResultData, BudgetResultData declares only JSON-attributed properties and no XML
	/// overrides.
	/// </summary>
	[JsonObject]
	public class BudgetResultData : DataTransferObject2
	{
		private const byte VER = 0;
		
		[JsonProperty]
		public string Html { get; set; }
		
		[JsonProperty]
		public string BudgetName { get; set; }
		
		[JsonProperty]
		public int BudgetVersion { get; set; }
		
		/// <summary>
		/// Levels is a nullable array. It has no initializer, so it stays null until it is set.
		/// </summary>
		[JsonProperty]
		public int[] Levels { get; set; }
	}
}
