/*
 * Describes display settings for one chart row: height, font size and styles, colours, alignment,
 * border, format, visibility and order. It has the same shape as FreeChartColumn, but with
 * RowHight in place of ColumnWidth and no LinkPath. The constructor seeds defaults, and
 * OnXmlDeserialize only assigns properties whose child element is present, so defaults survive
 * sparse XML. OnXmlSerialize writes every property plus a VER marker as named child elements, and
 * the read loop matches names back in any order.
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
	public class FreeChartRow : DataTransferObject2
	{
		private const byte VER = 0;
		/// <summary>
		/// These defaults are what a row keeps when its XML omits the element. XML with only IID
		/// and ChartIID yields FontSize -1, Visible 1, RowHight 20 and empty Border and Format.
		/// FontColor, BackColor and BorderColor get no default and stay null.
		/// </summary>
		public FreeChartRow()
		{
			this.FontSize = -1;
			this.HAlign = HAlignment.None;
			this.VAlign = VAlignment.None;
			this.Visible = 1;
			this.RowHight = 20;
			this.Bold = -1;
			this.Italic = -1;
			this.Indent = -1;
			this.UnderLine = -1;
			this.Border = "";
			this.Format = "";
		}
		[FIDatatableColumnMapping("IID")]
		[JsonProperty]
		public string IID {get; set;}
		[FIDatatableColumnMapping("ChartIID")]
		[JsonProperty]
		public string ChartIID {get; set;}
		[FIDatatableColumnMapping("FontSize")]
		[JsonProperty]
		public int FontSize {get; set;}
		[FIDatatableColumnMapping("FontColor")]
		[JsonProperty]
		public string FontColor {get; set;}
		[FIDatatableColumnMapping("BackColor")]
		[JsonProperty]
		public string BackColor {get; set;}
		[FIDatatableColumnMapping("HAlign")]
		[JsonProperty]
		public HAlignment HAlign {get; set;}
		[FIDatatableColumnMapping("VAlign")]
		[JsonProperty]
		public VAlignment VAlign {get; set;}
		[FIDatatableColumnMapping("OrderIndex")]
		[JsonProperty]
		public int OrderIndex {get; set;}
		[FIDatatableColumnMapping("Visible")]
		[JsonProperty]
		public int Visible {get; set;}
		[FIDatatableColumnMapping("RowHight")]
		[JsonProperty]
		public int RowHight {get; set;}
		[FIDatatableColumnMapping("BorderColor")]
		[JsonProperty]
		public string BorderColor {get; set;}
		[FIDatatableColumnMapping("Bold")]
		[JsonProperty]
		public int Bold {get; set;}
		[FIDatatableColumnMapping("Italic")]
		[JsonProperty]
		public int Italic {get; set;}
		[FIDatatableColumnMapping("Indent")]
		[JsonProperty]
		public int Indent {get; set;}
		[FIDatatableColumnMapping("UnderLine")]
		[JsonProperty]
		public int UnderLine {get; set;}
		[FIDatatableColumnMapping("Border")]
		[JsonProperty]
		public string Border {get; set;}
		[FIDatatableColumnMapping("Format")]
		[JsonProperty]
		public string Format {get; set;}
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// A name without a branch, including VER, is skipped. A repeated element overwrites
			// the earlier one, so the last occurrence wins.
			foreach (XElement childNode in node.Elements())
			{
				string childName = childNode.Name.ToString();
				// Integer and enum branches below parse with Convert.ToInt32. An empty or
				// non-numeric element throws FormatException after earlier elements have already
				// been assigned. The enum casts are unchecked, so "5" becomes (VAlignment)5
				// whatever members exist.
				if (IsEqual(childName,("IID"))){this.IID = (childNode.Value); }
				else if (IsEqual(childName,("ChartIID"))){this.ChartIID = (childNode.Value); }
				else if (IsEqual(childName,("FontSize"))){this.FontSize = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("FontColor"))){this.FontColor = (childNode.Value); }
				else if (IsEqual(childName,("BackColor"))){this.BackColor = (childNode.Value); }
				else if (IsEqual(childName,("HAlign"))){{int value=Convert.ToInt32(childNode.Value);this.HAlign = (HAlignment)value;}}
				else if (IsEqual(childName,("VAlign"))){{int value=Convert.ToInt32(childNode.Value);this.VAlign = (VAlignment)value;}}
				else if (IsEqual(childName,("OrderIndex"))){this.OrderIndex = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Visible"))){this.Visible = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("RowHight"))){this.RowHight = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("BorderColor"))){this.BorderColor = (childNode.Value); }
				else if (IsEqual(childName,("Bold"))){this.Bold = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Italic"))){this.Italic = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Indent"))){this.Indent = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("UnderLine"))){this.UnderLine = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Border"))){this.Border = (childNode.Value); }
				else if (IsEqual(childName,("Format"))){this.Format = (childNode.Value); }
			}
		}
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			// VER is written as the string "0" from the constant and is not read back by the loop
			// above.
			WriteString(node,"VER",VER.ToString());
			WriteString(node,"IID",IID);
			WriteString(node,"ChartIID",ChartIID);
			WriteInteger(node,"FontSize",FontSize);
			WriteString(node,"FontColor",FontColor);
			WriteString(node,"BackColor",BackColor);
			// Alignments are written as integers so the casts on read restore the same values.
			WriteInteger(node,"HAlign",(int)HAlign);
			WriteInteger(node,"VAlign",(int)VAlign);
			WriteInteger(node,"OrderIndex",OrderIndex);
			WriteInteger(node,"Visible",Visible);
			WriteInteger(node,"RowHight",RowHight);
			WriteString(node,"BorderColor",BorderColor);
			WriteInteger(node,"Bold",Bold);
			WriteInteger(node,"Italic",Italic);
			WriteInteger(node,"Indent",Indent);
			WriteInteger(node,"UnderLine",UnderLine);
			WriteString(node,"Border",Border);
			WriteString(node,"Format",Format);
		}
	}
}
