/*
 * Holds the layout, style and content settings of one cell in a free chart, plus three nested
 * lists, and converts itself to and from XML through the DataTransferObject2 hooks. OnXmlSerialize
 * writes a version element, then every scalar property as a named child, then each non-null list
 * as a wrapper element whose children carry one item's XML as text. OnXmlDeserialize walks the
 * children, matches their names with IsEqual and assigns the matching property. For list items it
 * parses that text back into new item objects with FillFromXml. The constructor's defaults matter
 * because deserialization overwrites only the properties whose elements appear.
 */
using System;
using Foresight.ServiceModel;
using System.Collections.Generic;
using System.Security.Cryptography;
using Foresight.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// The FreeChartCell
    /// </summary>
    [JsonObject]
    public class FreeChartCell : DataTransferObject2
    {
		#region DataTransferObject2 Members
        //Version flag of this class
        private const byte VER = 0;

        /// <summary>
        /// Sets the style fields to -1, None, Common, FristRow or an empty string instead of the
        /// type defaults of 0 and null. OnXmlDeserialize assigns only what the XML contains, so a
        /// cell read from a document without a Bold element keeps Bold at -1 from here. IID,
        /// ChartIID, FontColor, BackColor, BorderColor, CellValue and ValueType stay null. The
        /// three lists also stay null, and OnXmlSerialize writes no wrapper element for them.
        /// </summary>
        public FreeChartCell()
        {
            FontSize = -1;
            HAlign = HAlignment.None;
            VAlign = VAlignment.None;
            Bold = -1;
            Italic = -1;
            Indent = -1;
            UnderLine = -1;
            Border = "";
            Format = "";
            CellType = FreeChartCellType.Common;
            CellCalcType = FreeChartCellCalcType.FristRow;
            ColSpan = -1;
            RowSpan = -1;
        }
        /// <summary>
        /// Each scalar property carries a FIDatatableColumnMapping whose name equals both the
        /// property name and the XML element name used below, so a rename has to change all three
        /// together.
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }
        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public String ChartIID { get; set; }
        [FIDatatableColumnMapping("ColumnIndex")]
        [JsonProperty]
        public Int32 ColumnIndex { get; set; }
        [FIDatatableColumnMapping("RowIndex")]
        [JsonProperty]
        public Int32 RowIndex { get; set; }
        [FIDatatableColumnMapping("FontSize")]
        [JsonProperty]
        public Int32 FontSize { get; set; }
        [FIDatatableColumnMapping("FontColor")]
        [JsonProperty]
        public String FontColor { get; set; }
        [FIDatatableColumnMapping("BackColor")]
        [JsonProperty]
        public String BackColor { get; set; }
        /// <summary>
        /// HAlign, VAlign, CellType and CellCalcType are enums, but the XML stores them as integers
        /// and casts them back on reading.
        /// </summary>
        [FIDatatableColumnMapping("HAlign")]
        [JsonProperty]
        public HAlignment HAlign { get; set; }
        [FIDatatableColumnMapping("VAlign")]
        [JsonProperty]
        public VAlignment VAlign { get; set; }
        [FIDatatableColumnMapping("Border")]
        [JsonProperty]
        public String Border { get; set; }
        [FIDatatableColumnMapping("BorderColor")]
        [JsonProperty]
        public String BorderColor { get; set; }
        [FIDatatableColumnMapping("Bold")]
        [JsonProperty]
        public Int32 Bold { get; set; }
        [FIDatatableColumnMapping("Italic")]
        [JsonProperty]
        public Int32 Italic { get; set; }
        [FIDatatableColumnMapping("Indent")]
        [JsonProperty]
        public Int32 Indent { get; set; }
        [FIDatatableColumnMapping("UnderLine")]
        [JsonProperty]
        public Int32 UnderLine { get; set; }
        [FIDatatableColumnMapping("Format")]
        [JsonProperty]
        public String Format { get; set; }
        [FIDatatableColumnMapping("CellType")]
        [JsonProperty]
        public FreeChartCellType CellType { get; set; }
        [FIDatatableColumnMapping("CellValue")]
        [JsonProperty]
        public String CellValue { get; set; }
        [FIDatatableColumnMapping("ColSpan")]
        [JsonProperty]
        public Int32 ColSpan { get; set; }
        [FIDatatableColumnMapping("RowSpan")]
        [JsonProperty]
        public Int32 RowSpan { get; set; }
        [FIDatatableColumnMapping("ValueType")]
        [JsonProperty]
        public String ValueType { get; set; }
        [FIDatatableColumnMapping("CellCalcType")]
        [JsonProperty]
        public FreeChartCellCalcType CellCalcType { get; set; }
        /// <summary>
        /// The three lists have no column mapping attribute and reach XML only through the wrapper
        /// elements. A null list writes nothing and reads back as null. An empty list writes an
        /// empty wrapper and reads back as an empty list.
        /// </summary>
        [JsonProperty]
        public List<FreeChartCellLanguage> Languages { get; set; }
        [JsonProperty]
        public List<FreeChartCellColorFilter> ColorFilters { get; set; }
        [JsonProperty]
        public List<FreeChartCellDataFilter> DataFilters { get; set; }
        /// <summary>
        /// The callback when loading data from xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            //always call base
            base.OnXmlDeserialize(node);

            // Children are matched one at a time, so element order in the XML does not matter. A
            // repeated element overwrites the earlier value. Names with no branch fall through
            // untouched, and that includes the VER element that OnXmlSerialize writes.
            foreach (XElement childEle in node.Elements())
            {
                string childEleName = childEle.Name.ToString();
                if (IsEqual(childEleName, "IID"))
                {
                    this.IID = childEle.Value;
                }
                else if (IsEqual(childEleName, "ChartIID"))
                {
                    this.ChartIID = childEle.Value;
                }
                else if (IsEqual(childEleName, "ColumnIndex"))
                {
                    // Convert.ToInt32 on element text throws FormatException for empty or
                    // non-numeric text and OverflowException outside the Int32 range. Either one
                    // ends the load, and properties assigned before it keep their new values.
                    this.ColumnIndex = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "RowIndex"))
                {
                    this.RowIndex = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "FontSize"))
                {
                    this.FontSize = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "FontColor"))
                {
                    this.FontColor = childEle.Value;
                }
                else if (IsEqual(childEleName, "BackColor"))
                {
                    this.BackColor = childEle.Value;
                }
                else if (IsEqual(childEleName, "HAlign"))
                {
                    // The integer is cast straight to the enum, so a number that matches no
                    // HAlignment member is stored as it is and not rejected. VAlign, CellType and
                    // CellCalcType below are read the same way.
                    int value = Convert.ToInt32(childEle.Value);
                    this.HAlign = (HAlignment)value;
                }
                else if (IsEqual(childEleName, "VAlign"))
                {
                    int value = Convert.ToInt32(childEle.Value);
                    this.VAlign = (VAlignment)value;
                }
                else if (IsEqual(childEleName, "Border"))
                {
                    this.Border = childEle.Value;
                }
                else if (IsEqual(childEleName, "BorderColor"))
                {
                    this.BorderColor = childEle.Value;
                }
                else if (IsEqual(childEleName, "Bold"))
                {
                    this.Bold = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "Italic"))
                {
                    this.Italic = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "Indent"))
                {
                    this.Indent = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "UnderLine"))
                {
                    this.UnderLine = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "Format"))
                {
                    this.Format = childEle.Value;
                }
                else if (IsEqual(childEleName, "CellType"))
                {
                    int value = Convert.ToInt32(childEle.Value);
                    this.CellType = (FreeChartCellType)value;
                }
                else if (IsEqual(childEleName, "CellValue"))
                {
                    this.CellValue = childEle.Value;
                }
                else if (IsEqual(childEleName, "ColSpan"))
                {
                    this.ColSpan = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "RowSpan"))
                {
                    this.RowSpan = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "ValueType"))
                {
                    this.ValueType = childEle.Value;
                }
                else if (IsEqual(childEleName, "CellCalcType"))
                {
                    int value = Convert.ToInt32(childEle.Value);
                    this.CellCalcType = (FreeChartCellCalcType)value;
                }
                else if (IsEqual(childEleName, "Languages"))
                {
                    // A new list replaces any existing Languages, so a load never appends to
                    // earlier items. Each child's text, not its element structure, is parsed with
                    // XElement.Parse, which matches OnXmlSerialize storing each item's ToXml()
                    // output as a string. Child element names are not checked.
                    List<FreeChartCellLanguage> items = new List<FreeChartCellLanguage>();
                    foreach (var item in childEle.Elements())
                    {                     
                        string itemvalue = item.Value;
                        FreeChartCellLanguage newItem = new FreeChartCellLanguage();
                        // XElement.Parse throws XmlException when the text is not well-formed XML,
                        // for example when a child holds plain text instead of one item's markup.
                        newItem.FillFromXml(XElement.Parse(itemvalue));
                        items.Add(newItem);
                    }
                    this.Languages = items;
                }
                else if (IsEqual(childEleName, "ColorFilters"))
                {
                    // Same text-then-parse pattern as Languages: a new list replaces ColorFilters,
                    // and each child's text must be one serialized FreeChartCellColorFilter.
                    List<FreeChartCellColorFilter> items = new List<FreeChartCellColorFilter>();
                    foreach (var item in childEle.Elements())
                    {
                        string itemvalue = item.Value;
                        FreeChartCellColorFilter newItem = new FreeChartCellColorFilter();
                        newItem.FillFromXml(XElement.Parse(itemvalue));
                        items.Add(newItem);
                    }
                    this.ColorFilters = items;
                }
                else if (IsEqual(childEleName, "DataFilters"))
                {
                    // Same pattern again for DataFilters. An absent DataFilters element leaves the
                    // property at its current value instead of clearing it.
                    List<FreeChartCellDataFilter> items = new List<FreeChartCellDataFilter>();
                    foreach (var item in childEle.Elements())
                    {
                        string itemvalue = item.Value;
                        FreeChartCellDataFilter newItem = new FreeChartCellDataFilter();
                        newItem.FillFromXml(XElement.Parse(itemvalue));
                        items.Add(newItem);
                    }
                    this.DataFilters = items;
                }
            }
        }

        /// <summary>
        /// The callback when write data to xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlSerialize(XElement node)
        {
            //always call base
            base.OnXmlSerialize(node);

            //write the version number
            WriteString(node, "VER", VER.ToString());

            // Scalars follow VER in a fixed order. The reader matches elements by name, so it does
            // not need this order to read them back.
            WriteString(node, "IID", this.IID);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteInteger(node, "ColumnIndex", this.ColumnIndex);
            WriteInteger(node, "RowIndex", this.RowIndex);
            WriteInteger(node, "FontSize", this.FontSize);
            WriteString(node, "FontColor", this.FontColor);
            WriteString(node, "BackColor", this.BackColor);
            // Enums are written as their integer values, the same form OnXmlDeserialize casts
            // back. Renumbering an enum member therefore changes what stored XML means.
            WriteInteger(node, "HAlign", (int)this.HAlign);
            WriteInteger(node, "VAlign", (int)this.VAlign);
            WriteString(node, "Border", this.Border);
            WriteString(node, "BorderColor", this.BorderColor);
            WriteInteger(node, "Bold", this.Bold);
            WriteInteger(node, "Italic", this.Italic);
            WriteInteger(node, "Indent", this.Indent);
            WriteInteger(node, "UnderLine", this.UnderLine);
            WriteString(node, "Format", this.Format);
            WriteInteger(node, "CellType", (int)this.CellType);
            WriteString(node, "CellValue", this.CellValue);
            WriteInteger(node, "ColSpan", this.ColSpan);
            WriteInteger(node, "RowSpan", this.RowSpan);
            WriteString(node, "ValueType", this.ValueType);
            WriteInteger(node, "CellCalcType", (int)this.CellCalcType);
            // A list is written only when it is non-null. Each item is turned into its own XML,
            // then into a string, and written as the text of a child named after the item type.
            // This is why the reader parses item.Value instead of the child element itself. For
            // example, two languages give a Languages wrapper with two FreeChartCellLanguage
            // children, each holding one item's markup.
            if (this.Languages != null)
            {
                XElement items = new XElement("Languages");
                node.Add(items);
                foreach (var item in this.Languages)
                {
                    // ToXml is called on every entry, so every entry in the list must be non-null.
                    WriteString(items, "FreeChartCellLanguage", item.ToXml().ToString());
                }
            }
            if (this.ColorFilters != null)
            {
                XElement items = new XElement("ColorFilters");
                node.Add(items);
                foreach (var item in this.ColorFilters)
                {
                    WriteString(items, "FreeChartCellColorFilter", item.ToXml().ToString());
                }
            }
            if (this.DataFilters != null)
            {
                XElement items = new XElement("DataFilters");
                node.Add(items);
                foreach (var item in this.DataFilters)
                {
                    WriteString(items, "FreeChartCellDataFilter", item.ToXml().ToString());
                }
            }
        }

        #endregion
    }
}
