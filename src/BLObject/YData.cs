/*
 * Defines YData, a flat record of strings, 1/0 flags and integers, together with YColumnType, a
 * set of string constants. YData follows the same XML pattern as its sibling types. Its serializer
 * calls the base first and then writes "VER" and one element per property. Its deserializer
 * assigns child elements by name in any order. No property is nested, so reading never parses
 * embedded XML, and only the integer branches can throw.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// The largest flat record here. Flags are stored as "1"/"0" and the five integer fields are
    /// written through WriteInteger.
    /// </summary>
    [JsonObject]
    public class YData : DataTransferObject2
    {
        /// <summary>
        /// Written as "VER" but not matched in OnXmlDeserialize, so this value affects only the
        /// output.
        /// </summary>
        private const byte VER = 0;

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string ColumnType { get; set; }

        [JsonProperty]
        public string Caption { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public string CalculationType { get; set; }

        [JsonProperty]
        public string FigureType { get; set; }

        [JsonProperty]
        public string AxisType { get; set; }

        [JsonProperty]
        public bool MultipleColors { get; set; }

        [JsonProperty]
        public bool Visible { get; set; }

        [JsonProperty]
        public bool IsURL { get; set; }

        [JsonProperty]
        public string HyperlinkDisplayText { get; set; }

        [JsonProperty]
        public string Expression { get; set; }

        [JsonProperty]
        public bool Default { get; set; }

        [JsonProperty]
        public string Unit { get; set; }

        [JsonProperty]
        public string Alignment { get; set; }

        [JsonProperty]
        public int RWidth { get; set; }

        [JsonProperty]
        public string TargetFieldName { get; set; }

        [JsonProperty]
        public string BaseValue { get; set; }

        [JsonProperty]
        public String ScaleFormatDisplay { get; set; }

        [JsonProperty]
        public String FieldFormat { get; set; }

        [JsonProperty]
        public int Separator { get; set; }

        [JsonProperty]
        public int DecimlPoint { get; set; }

        [JsonProperty]
        public bool UseDataSource { get; set; }

        [JsonProperty]
        public String IDOrName { get; set; }

        [JsonProperty]
        public string MLCaption { get; set; }

        [JsonProperty]
        public int DBType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements that match no branch, including "VER", are skipped. A repeated name lets
            // the later value win.
            foreach (var child in node.Elements())
            {
                string name = child.Name.ToString();

                if (IsEqual(name, "IID"))
                {
                    IID = child.Value;
                }
                else if (IsEqual(name, "ColumnType"))
                {
                    ColumnType = child.Value;
                }
                else if (IsEqual(name, "Caption"))
                {
                    Caption = child.Value;
                }
                else if (IsEqual(name, "Description"))
                {
                    Description = child.Value;
                }
                else if (IsEqual(name, "CalculationType"))
                {
                    CalculationType = child.Value;
                }
                else if (IsEqual(name, "FigureType"))
                {
                    FigureType = child.Value;
                }
                else if (IsEqual(name, "AxisType"))
                {
                    AxisType = child.Value;
                }
                else if (IsEqual(name, "MultipleColors"))
                {
                    // MultipleColors, Visible, IsURL, Default and UseDataSource become true only
                    // for the exact text "1"; "true" or an empty element gives false.
                    MultipleColors = child.Value == "1";
                }
                else if (IsEqual(name, "Visible"))
                {
                    Visible = child.Value == "1";
                }
                else if (IsEqual(name, "IsURL"))
                {
                    IsURL = child.Value == "1";
                }
                else if (IsEqual(name, "HyperlinkDisplayText"))
                {
                    HyperlinkDisplayText = child.Value;
                }
                else if (IsEqual(name, "Expression"))
                {
                    Expression = child.Value;
                }
                else if (IsEqual(name, "Default"))
                {
                    Default = child.Value == "1";
                }
                else if (IsEqual(name, "Unit"))
                {
                    Unit = child.Value;
                }
                else if (IsEqual(name, "Alignment"))
                {
                    Alignment = child.Value;
                }
                else if (IsEqual(name, "RWidth"))
                {
                    // RWidth, Separator, DecimlPoint and DBType all go through Convert.ToInt32.
                    // Empty, non-numeric or out-of-range text throws, and the elements after it
                    // are not read.
                    RWidth = Convert.ToInt32(child.Value);
                }
                else if (IsEqual(name, "TargetFieldName"))
                {
                    TargetFieldName = child.Value;
                }
                else if (IsEqual(name, "BaseValue"))
                {
                    BaseValue = child.Value;
                }
                else if (IsEqual(name, "ScaleFormatDisplay"))
                {
                    ScaleFormatDisplay = child.Value;
                }
                else if (IsEqual(name, "FieldFormat"))
                {
                    FieldFormat = child.Value;
                }
                else if (IsEqual(name, "Separator"))
                {
                    Separator = Convert.ToInt32(child.Value);
                }
                else if (IsEqual(name, "DecimlPoint"))
                {
                    // The element name must match the property's spelling DecimlPoint exactly.
                    // Renaming either one without the other would stop stored XML from
                    // round-tripping.
                    DecimlPoint = Convert.ToInt32(child.Value);
                }
                else if (IsEqual(name, "UseDataSource"))
                {
                    UseDataSource = child.Value == "1";
                }
                else if (IsEqual(name, "IDOrName"))
                {
                    IDOrName = child.Value;
                }
                else if (IsEqual(name, "MLCaption"))
                {
                    MLCaption = child.Value;
                }
                else if (IsEqual(name, "DBType"))
                {
                    DBType = Convert.ToInt32(child.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // The order below only fixes the output layout. The reader matches elements by name,
            // so changing the order does not affect round-trips.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "ColumnType", ColumnType);
            WriteString(node, "Caption", Caption);
            WriteString(node, "Description", Description);
            WriteString(node, "CalculationType", CalculationType);
            WriteString(node, "FigureType", FigureType);
            WriteString(node, "AxisType", AxisType);
            // Flags are written as "1"/"0" to match the reader's test for "1".
            WriteString(node, "MultipleColors", MultipleColors ? "1" : "0");
            WriteString(node, "Visible", Visible ? "1" : "0");
            WriteString(node, "IsURL", IsURL ? "1" : "0");
            WriteString(node, "HyperlinkDisplayText", HyperlinkDisplayText);
            WriteString(node, "Expression", Expression);
            WriteString(node, "Default", Default ? "1" : "0");
            WriteString(node, "Unit", Unit);
            WriteString(node, "Alignment", Alignment);
            // The integer fields go through WriteInteger so Convert.ToInt32 can parse them on
            // read. For example, an RWidth of 120 is written and then read back as 120.
            WriteInteger(node, "RWidth", RWidth);
            WriteString(node, "TargetFieldName", TargetFieldName);
            WriteString(node, "BaseValue", BaseValue);
            WriteString(node, "ScaleFormatDisplay", ScaleFormatDisplay);
            WriteString(node, "FieldFormat", FieldFormat);
            WriteInteger(node, "Separator", Separator);
            WriteInteger(node, "DecimlPoint", DecimlPoint);
            WriteString(node, "UseDataSource", UseDataSource ? "1" : "0");
            WriteString(node, "IDOrName", IDOrName);
            WriteString(node, "MLCaption", MLCaption);
            WriteInteger(node, "DBType", DBType);
        }
    }

    /// <summary>
    /// Define the Column Types
    /// </summary>
    public class YColumnType
    {
        /// <summary>
        /// ColumnType is a plain string property, so these constants are what callers use to set it
        /// and compare against it.
        /// </summary>
        public const string Column = "Column";
        public const string Expression = "Expression";
        /// <summary>
        /// The value contains a space, so a match must use "Target Data", not the member name
        /// TargetData.
        /// </summary>
        public const string TargetData = "Target Data";
    }
}
