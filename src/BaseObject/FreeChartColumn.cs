/*
 * Describes display settings for one chart column: width, font size and styles, colours,
 * alignment, border, format, visibility, order and a link path value. The constructor seeds
 * defaults. OnXmlDeserialize only assigns properties whose child element is present, so those
 * defaults survive loading from XML that omits elements. OnXmlSerialize writes every property plus
 * a VER marker as named child elements, and the read loop matches the names back in any order.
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
	public class FreeChartColumn : DataTransferObject2
	{
		private const byte VER = 0;
		/// <summary>
		/// These are the values a column loaded from sparse XML keeps. For example, XML holding
		/// only IID yields FontSize -1, Visible 1, ColumnWidth 50 and LinkPath 0. FontColor,
		/// BackColor and BorderColor get no default and stay null.
		/// </summary>
		public FreeChartColumn()
		{
			this.FontSize = -1;
			this.HAlign = HAlignment.None;
			this.VAlign = VAlignment.None;
			this.Visible = 1;
			this.ColumnWidth = 50;
			this.Bold = -1;
			this.Italic = -1;
			this.Indent = -1;
			this.UnderLine = -1;
			// Border and Format start as empty strings rather than null, so a fresh column passes
			// empty strings to WriteString for them.
			this.Border = "";
			this.Format = "";
			this.LinkPath = 0;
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
		[FIDatatableColumnMapping("ColumnWidth")]
		[JsonProperty]
		public int ColumnWidth {get; set;}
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
		[FIDatatableColumnMapping("LinkPath")]
		[JsonProperty]
		public int LinkPath {get; set;}
		protected override void OnXmlDeserialize(XElement node)
		{
			base.OnXmlDeserialize(node);
			// A name with no branch, such as VER, is ignored, and a repeated element overwrites
			// the earlier one, so the last occurrence wins.
			foreach (XElement childNode in node.Elements())
			{
				string childName = childNode.Name.ToString();
				// In the chain below, integer and enum fields parse with Convert.ToInt32. An empty
				// or non-numeric value such as "wide" throws FormatException, and properties from
				// earlier elements are already set by then. HAlign and VAlign are cast without a
				// range check, so "2" gives (HAlignment)2 whether or not a member has that value.
				if (IsEqual(childName,("IID"))){this.IID = (childNode.Value); }
				else if (IsEqual(childName,("ChartIID"))){this.ChartIID = (childNode.Value); }
				else if (IsEqual(childName,("FontSize"))){this.FontSize = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("FontColor"))){this.FontColor = (childNode.Value); }
				else if (IsEqual(childName,("BackColor"))){this.BackColor = (childNode.Value); }
				else if (IsEqual(childName,("HAlign"))){{int value=Convert.ToInt32(childNode.Value);this.HAlign = (HAlignment)value;}}
				else if (IsEqual(childName,("VAlign"))){{int value=Convert.ToInt32(childNode.Value);this.VAlign = (VAlignment)value;}}
				else if (IsEqual(childName,("OrderIndex"))){this.OrderIndex = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Visible"))){this.Visible = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("ColumnWidth"))){this.ColumnWidth = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("BorderColor"))){this.BorderColor = (childNode.Value); }
				else if (IsEqual(childName,("Bold"))){this.Bold = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Italic"))){this.Italic = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Indent"))){this.Indent = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("UnderLine"))){this.UnderLine = Convert.ToInt32(childNode.Value); }
				else if (IsEqual(childName,("Border"))){this.Border = (childNode.Value); }
				else if (IsEqual(childName,("Format"))){this.Format = (childNode.Value); }
				else if (IsEqual(childName,("LinkPath"))){this.LinkPath = Convert.ToInt32(childNode.Value); }
			}
		}
		protected override void OnXmlSerialize(XElement node)
		{
			base.OnXmlSerialize(node);
			// VER is written as the string "0" from the constant, while the loop above never reads
			// it back.
			WriteString(node,"VER",VER.ToString());
			WriteString(node,"IID",IID);
			WriteString(node,"ChartIID",ChartIID);
			WriteInteger(node,"FontSize",FontSize);
			WriteString(node,"FontColor",FontColor);
			WriteString(node,"BackColor",BackColor);
			// Alignments go out as their underlying integers, which the casts on read turn back
			// into the same values.
			WriteInteger(node,"HAlign",(int)HAlign);
			WriteInteger(node,"VAlign",(int)VAlign);
			WriteInteger(node,"OrderIndex",OrderIndex);
			WriteInteger(node,"Visible",Visible);
			WriteInteger(node,"ColumnWidth",ColumnWidth);
			WriteString(node,"BorderColor",BorderColor);
			WriteInteger(node,"Bold",Bold);
			WriteInteger(node,"Italic",Italic);
			WriteInteger(node,"Indent",Indent);
			WriteInteger(node,"UnderLine",UnderLine);
			WriteString(node,"Border",Border);
			WriteString(node,"Format",Format);
			WriteInteger(node,"LinkPath",LinkPath);
		}
	}
}
