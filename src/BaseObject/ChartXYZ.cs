/*
 * An abstract data object holding caption, expression, formatting, field and visibility settings,
 * each mapped to a like-named column and copied to and from XML. A caption can have a
 * language-specific variant, and CaptionbyLanguage chooses between the two. Flags holds an integer
 * whose low four bits are also exposed as OptionMode, so both properties share one field, and
 * OptionMode travels in XML only inside Flags. Serialization writes base data, a VER element and
 * one element per property. Deserialization matches child elements by name, converting numeric
 * text with Convert.ToInt32 and visibility from "1" or "0".
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public abstract class ChartXYZ : DataTransferObject2
    {
        const byte VER = 0;

        [FIDatatableColumnMapping("Caption")]
        [JsonProperty]
        public String Caption { get; set; }

        /// <summary>
        /// Read-only and excluded from JSON. It returns CaptionForLanguage unless that is null or
        /// empty, and otherwise falls back to Caption. For example, CaptionForLanguage "" with
        /// Caption "Sales" gives "Sales".
        /// </summary>
        [JsonIgnore]
        public string CaptionbyLanguage
        {
            get
            {
                if (string.IsNullOrEmpty(this.CaptionForLanguage))
                {
                    return this.Caption;
                }
                else
                {
                    return this.CaptionForLanguage;
                }
            }
        }

        /// <summary>
        /// Unlike Caption this has no column mapping, but it is still written to and read from XML
        /// under its own name.
        /// </summary>
        [JsonProperty]
        public String CaptionForLanguage { get; set; }

        [FIDatatableColumnMapping("CellExpression")]
        [JsonProperty]
        public String CellExpression { get; set; }

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public String ChartIID { get; set; }

        [FIDatatableColumnMapping("DecimalPoint")]
        [JsonProperty]
        public Int32 DecimalPoint { get; set; }

        [FIDatatableColumnMapping("FieldName")]
        [JsonProperty]
        public String FieldName { get; set; }

        [FIDatatableColumnMapping("FieldType")]
        [JsonProperty]
        public Int32 FieldType { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public Int32 OrderIndex { get; set; }

        [FIDatatableColumnMapping("ThousandsSeparator")]
        [JsonProperty]
        public Int32 ThousandsSeparator { get; set; }

        [FIDatatableColumnMapping("Unit")]
        [JsonProperty]
        public Int32 Unit { get; set; }

        [FIDatatableColumnMapping("Visible")]
        [JsonProperty]
        public Boolean Visible { get; set; }

        [FIDatatableColumnMapping("XYZFlag")]
        [JsonProperty]
        public ChartXYZFlag XYZFlag { get; set; }

        /// <summary>
        /// Exposes the low four bits of _flags. The getter masks with 0x0F, so _flags 0x35 gives 5.
        /// The setter clears those bits and ORs in the value's low four bits, leaving the higher
        /// bits untouched: setting 2 on 0x35 yields 0x32, and setting 0x12 stores only 2.
        /// </summary>
        public EOptionMode OptionMode
        {
            get { return (EOptionMode)(this._flags & 0x0F); }
            set { this._flags = (this._flags & ~0x0F) | ((Int32)value & 0x0F); }
        }

        #region DisplayField

        [FIDatatableColumnMapping("DisplayFieldName")]
        [JsonProperty]
        public String DisplayFieldName { get; set; }

        #endregion

        [FIDatatableColumnMapping("Format")]
        [JsonProperty]
        public String Format { get; set; }

        [FIDatatableColumnMapping("UseDataSource")]
        [JsonProperty]
        public Int32 UseDataSource { get; set; }

        #region background information
        /// <summary>
        /// Shared backing store of Flags and OptionMode. Assigning Flags therefore also replaces
        /// the OptionMode bits.
        /// </summary>
        private int _flags;

        [FIDatatableColumnMapping("Flags")]
        [JsonProperty]
        public Int32 Flags
        {
            get { return this._flags; }
            set { this._flags = value; }
        }
        #endregion

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public String Description { get; set; }

        [FIDatatableColumnMapping("IsURL")]
        [JsonProperty]
        public Int32 IsURL { get; set; }

        [FIDatatableColumnMapping("HyperlinkDisplayText")]
        [JsonProperty]
        public String HyperlinkDisplayText { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unmatched names such as VER are skipped, and absent elements leave their properties
            // unchanged. Empty or non-numeric text in any integer element makes Convert.ToInt32
            // throw FormatException. XYZFlag is cast from its integer without a range check.
            foreach (XElement eSubElement in node.Elements())
            {
                string sName = eSubElement.Name.ToString();

                if (IsEqual(sName, "Caption"))
                    this.Caption = eSubElement.Value;
                else if (IsEqual(sName, "CaptionForLanguage"))
                    this.CaptionForLanguage = eSubElement.Value;
                else if (IsEqual(sName, "CellExpression"))
                    this.CellExpression = eSubElement.Value;
                else if (IsEqual(sName, "ChartIID"))
                    this.ChartIID = eSubElement.Value;
                else if (IsEqual(sName, "DecimalPoint"))
                    this.DecimalPoint = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "FieldName"))
                    this.FieldName = eSubElement.Value;
                else if (IsEqual(sName, "FieldType"))
                    this.FieldType = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "IID"))
                    this.IID = eSubElement.Value;
                else if (IsEqual(sName, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "ThousandsSeparator"))
                    this.ThousandsSeparator = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "Unit"))
                    this.Unit = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "Visible"))
                    this.Visible = eSubElement.Value == "1";
                else if (IsEqual(sName, "XYZFlag"))
                    this.XYZFlag = (ChartXYZFlag)Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "Flags"))
                    this.Flags = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "DisplayFieldName"))
                    this.DisplayFieldName = eSubElement.Value;
                else if (IsEqual(sName, "Format"))
                    this.Format = eSubElement.Value;
                else if (IsEqual(sName, "UseDataSource"))
                    this.UseDataSource = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "Description"))
                    this.Description = eSubElement.Value;
                else if (IsEqual(sName, "IsURL"))
                    this.IsURL = Convert.ToInt32(eSubElement.Value);
                else if (IsEqual(sName, "HyperlinkDisplayText"))
                    this.HyperlinkDisplayText = eSubElement.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // CaptionbyLanguage is derived and not written. Every name written here must match a
            // name tested in OnXmlDeserialize for the value to survive a round trip.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Caption", this.Caption);
            WriteString(node, "CaptionForLanguage", this.CaptionForLanguage);
            WriteString(node, "CellExpression", this.CellExpression);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteInteger(node, "DecimalPoint", this.DecimalPoint);
            WriteString(node, "FieldName", this.FieldName);
            WriteInteger(node, "FieldType", this.FieldType);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteInteger(node, "ThousandsSeparator", this.ThousandsSeparator);
            WriteInteger(node, "Unit", this.Unit);
            // OnXmlDeserialize treats only the exact text "1" as true, so "true" or "True" in this
            // element would read back as false.
            WriteString(node, "Visible", this.Visible ? "1" : "0");
            WriteInteger(node, "XYZFlag", (int)this.XYZFlag);
            // This integer also carries the OptionMode bits, which is why there is no separate
            // OptionMode element.
            WriteInteger(node, "Flags", this.Flags);
            WriteString(node, "DisplayFieldName", this.DisplayFieldName);
            WriteString(node, "Format", this.Format);
            WriteInteger(node, "UseDataSource", this.UseDataSource);
            WriteString(node, "Description", this.Description);
            WriteInteger(node, "IsURL", this.IsURL);
            WriteString(node, "HyperlinkDisplayText", this.HyperlinkDisplayText);
        }
    }
}
