/*
 * Holds one filter entry for a chart cell: its column, operation text, filter value, left, right
 * and join characters, filter type and order. It converts to and from XML by overriding the base
 * class's two hooks. Serialization writes a VER marker and every property as a named child
 * element. Deserialization walks the child elements and assigns each recognised name back to its
 * property, so element order does not matter.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using System;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System.Xml.Linq;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
	[JsonObject]
	public class FreeChartCellDataFilter : DataTransferObject2
	{
		/// <summary>
		/// Written as the string "0" in the VER element. The read loop has no branch for VER, so it
		/// is skipped on load.
		/// </summary>
		private const byte VER = 0;
		[FIDatatableColumnMapping("ChartIID")]
		[JsonProperty]
		public string ChartIID {get; set;}
		[FIDatatableColumnMapping("ColumnName")]
		[JsonProperty]
		public string ColumnName {get; set;}
		[FIDatatableColumnMapping("FilterValue")]
		[JsonProperty]
		public string FilterValue {get; set;}
		[FIDatatableColumnMapping("IID")]
		[JsonProperty]
		public string IID {get; set;}
		[FIDatatableColumnMapping("OperationString")]
		[JsonProperty]
		public string OperationString {get; set;}
		[FIDatatableColumnMapping("OrderIndex")]
		[JsonProperty]
		public int OrderIndex {get; set;}
		[FIDatatableColumnMapping("LeftChar")]
		[JsonProperty]
		public string LeftChar {get; set;}
		[FIDatatableColumnMapping("RightChar")]
		[JsonProperty]
		public string RightChar {get; set;}
		[FIDatatableColumnMapping("JoinChar")]
		[JsonProperty]
		public string JoinChar {get; set;}
		[FIDatatableColumnMapping("FilterType")]
		[JsonProperty]
		public EMFilterType FilterType {get; set;}
		[FIDatatableColumnMapping("CellIID")]
		[JsonProperty]
		public string CellIID {get; set;}
		/// <summary>
		/// Unlike the other properties, it carries no column mapping or JsonProperty attribute. It
		/// is still read and written by both XML hooks below.
		/// </summary>
		public string DataSourceIID {get;set;}
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// A name with no branch is ignored, and a repeated element overwrites the earlier one,
			// so the last occurrence wins. A property whose element is absent keeps its current
			// value, which is null or 0 on a fresh instance.
			foreach (XElement childNode in node.Elements())
			{
				string childName = childNode.Name.ToString();
				// The OrderIndex and FilterType branches use Convert.ToInt32, so an empty or
				// non-numeric element throws FormatException. FilterType is cast without a range
				// check, so the text "7" yields (EMFilterType)7 even if no member has that value.
				if (IsEqual(childName,("ChartIID"))){this.ChartIID = (childNode.Value); }
				else if (IsEqual(childName,("ColumnName"))){this.ColumnName = (childNode.Value); }
				else if (IsEqual(childName,("FilterValue"))){this.FilterValue = (childNode.Value); }
				else if (IsEqual(childName,("IID"))){this.IID = (childNode.Value); }
				else if (IsEqual(childName,("OperationString"))){this.OperationString = (childNode.Value); }
				else if (IsEqual(childName,("OrderIndex"))){this.OrderIndex = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("LeftChar"))){this.LeftChar = (childNode.Value); }
				else if (IsEqual(childName,("RightChar"))){this.RightChar = (childNode.Value); }
				else if (IsEqual(childName,("JoinChar"))){this.JoinChar = (childNode.Value); }
				else if (IsEqual(childName,("FilterType"))){{int value=Convert.ToInt32(childNode.Value);this.FilterType = (EMFilterType)value;}}
				else if (IsEqual(childName,("CellIID"))){this.CellIID = (childNode.Value); }
				else if (IsEqual(childName,("DataSourceIID"))){this.DataSourceIID = (childNode.Value); }
			}
		}
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node,"VER",VER.ToString());
			WriteString(node,"ChartIID",ChartIID);
			WriteString(node,"ColumnName",ColumnName);
			WriteString(node,"FilterValue",FilterValue);
			WriteString(node,"IID",IID);
			WriteString(node,"OperationString",OperationString);
			WriteInteger(node,"OrderIndex",OrderIndex);
			WriteString(node,"LeftChar",LeftChar);
			WriteString(node,"RightChar",RightChar);
			WriteString(node,"JoinChar",JoinChar);
			// The enum goes out as its underlying integer, matching the cast on read.
			WriteInteger(node,"FilterType",(int)FilterType);
			WriteString(node,"CellIID",CellIID);
			WriteString(node,"DataSourceIID",DataSourceIID);
		}
	}
}
