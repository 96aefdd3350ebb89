/*
 * Holds one language-specific value for a chart cell, keyed by chart, cell and language code. It
 * converts to and from XML through the base class's two hooks. Serialization writes a VER marker
 * and each string property as a child element. Deserialization matches child element names back to
 * properties in any order.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System.Xml.Linq;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
	[JsonObject]
	public class FreeChartCellLanguage : DataTransferObject2
	{
		private const byte VER = 0;
		[FIDatatableColumnMapping("IID")]
		[JsonProperty]
		public string IID {get; set;}
		[FIDatatableColumnMapping("ChartIID")]
		[JsonProperty]
		public string ChartIID {get; set;}
		[FIDatatableColumnMapping("CellIID")]
		[JsonProperty]
		public string CellIID {get; set;}
		[FIDatatableColumnMapping("LanguageCode")]
		[JsonProperty]
		public string LanguageCode {get; set;}
		[FIDatatableColumnMapping("CellValue")]
		[JsonProperty]
		public string CellValue {get; set;}
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// Every property here is a string, so no element can fail to parse. Unknown names,
			// including VER, are skipped, a repeated element overwrites the earlier one, and a
			// missing element leaves its property as it was, which is null on a fresh instance.
			foreach (XElement childNode in node.Elements())
			{
				string childName = childNode.Name.ToString();
				if (IsEqual(childName,("IID"))){this.IID = (childNode.Value); }
				else if (IsEqual(childName,("ChartIID"))){this.ChartIID = (childNode.Value); }
				else if (IsEqual(childName,("CellIID"))){this.CellIID = (childNode.Value); }
				else if (IsEqual(childName,("LanguageCode"))){this.LanguageCode = (childNode.Value); }
				else if (IsEqual(childName,("CellValue"))){this.CellValue = (childNode.Value); }
			}
		}
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			WriteString(node,"VER",VER.ToString());
			WriteString(node,"IID",IID);
			WriteString(node,"ChartIID",ChartIID);
			WriteString(node,"CellIID",CellIID);
			WriteString(node,"LanguageCode",LanguageCode);
			WriteString(node,"CellValue",CellValue);
		}
	}
}
