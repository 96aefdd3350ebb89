/*
 * Describes one pivot field and carries it through XML and JSON, alongside classes holding fixed
 * display-mode strings and default-value tokens. PivotData writes the base content, a VER element,
 * then one element per property in a fixed order. Reading lets the base go first, then matches
 * each child element by name, so the order of elements in the input does not matter. Booleans
 * travel as the strings "1" and "0", and the two integer fields go through WriteInteger and
 * Convert.ToInt32. PivotDefaultValue lists '@' tokens with display captions, and
 * PivotDefaultValuePattern gives regular expressions for the date-relative tokens.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class PivotData : DataTransferObject2
    {
        private const Byte VER = 0;

        [JsonProperty]
        public String IID { get; set; }

        [JsonProperty]
        public String Caption { get; set; }

        [JsonProperty]
        public String Description { get; set; }

        [JsonProperty]
        public String Column { get; set; }

        [JsonProperty]
        public String Default { get; set; }

        [JsonProperty]
        public String MinPivotValue { get; set; }

        [JsonProperty]
        public String MaxPivotValue { get; set; }

        [JsonProperty]
        public Boolean IsAllAllowed { get; set; }

        [JsonProperty]
        public String FieldFormat { get; set; }

        [JsonProperty]
        public String PivotType { get; set; }

        [JsonProperty]
        public String IDOrName { get; set; }

        [JsonProperty]
        public Boolean UseDataSource { get; set; }

        [JsonProperty]
        public Boolean IsHierarchy { get; set; }

        [JsonProperty]
        public String PivotPositionCaption { get; set; }

        [JsonProperty]
        public String DisplayCaption { get; set; }

        [JsonProperty]
        public Boolean MultipleOptions { get; set; }

        [JsonProperty]
        public Int32 FieldType { get; set; }

        [JsonProperty]
        public Int32 DBType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unknown element names are ignored, and a property whose element is missing keeps its
            // current value, so reading into a reused object can leave earlier values in place.
            foreach (XElement item in node.Elements())
            {
                String itemName = item.Name.ToString();

                if (IsEqual(itemName, "IID"))
                {
                    this.IID = item.Value;
                }
                else if (IsEqual(itemName, "Caption"))
                {
                    this.Caption = item.Value;
                }
                else if (IsEqual(itemName, "Description"))
                {
                    this.Description = item.Value;
                }
                else if (IsEqual(itemName, "Column"))
                {
                    this.Column = item.Value;
                }
                else if (IsEqual(itemName, "Default"))
                {
                    this.Default = item.Value;
                }
                else if (IsEqual(itemName, "MinPivotValue"))
                {
                    this.MinPivotValue = item.Value;
                }
                else if (IsEqual(itemName, "MaxPivotValue"))
                {
                    this.MaxPivotValue = item.Value;
                }
                else if (IsEqual(itemName, "IsAllAllowed"))
                {
                    // Only the exact text "1" gives true; "true", "True" or " 1" all give false,
                    // which matches the "1"/"0" that OnXmlSerialize writes.
                    this.IsAllAllowed = item.Value == "1";
                }
                else if (IsEqual(itemName, "FieldFormat"))
                {
                    this.FieldFormat = item.Value;
                }
                else if (IsEqual(itemName, "PivotType"))
                {
                    this.PivotType = item.Value;
                }
                else if (IsEqual(itemName, "IDOrName"))
                {
                    this.IDOrName = item.Value;
                }
                else if (IsEqual(itemName, "UseDataSource"))
                {
                    this.UseDataSource = item.Value == "1";
                }
                else if (IsEqual(itemName, "IsHierarchy"))
                {
                    this.IsHierarchy = item.Value == "1";
                }
                else if (IsEqual(itemName, "PivotPositionCaption"))
                {
                    this.PivotPositionCaption = item.Value;
                }
                else if (IsEqual(itemName, "DisplayCaption"))
                {
                    this.DisplayCaption = item.Value;
                }
                else if (IsEqual(itemName, "MultipleOptions"))
                {
                    this.MultipleOptions = item.Value == "1";
                }
                else if (IsEqual(itemName, "FieldType"))
                {
                    // Convert.ToInt32 throws FormatException for empty or non-numeric text, so a
                    // malformed FieldType or DBType element aborts the whole read.
                    this.FieldType = Convert.ToInt32(item.Value);
                }
                else if (IsEqual(itemName, "DBType"))
                {
                    this.DBType = Convert.ToInt32(item.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Strings are written as they are, while booleans are encoded as "1"/"0" so that
            // OnXmlDeserialize can read them with a plain equality test.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "Caption", this.Caption);
            WriteString(node, "Description", this.Description);
            WriteString(node, "Column", this.Column);
            WriteString(node, "Default", this.Default);
            WriteString(node, "MinPivotValue", this.MinPivotValue);
            WriteString(node, "MaxPivotValue", this.MaxPivotValue);
            WriteString(node, "IsAllAllowed", this.IsAllAllowed ? "1" : "0");
            WriteString(node, "FieldFormat", this.FieldFormat);
            WriteString(node, "PivotType", this.PivotType);
            WriteString(node, "IDOrName", this.IDOrName);
            WriteString(node, "UseDataSource", this.UseDataSource ? "1" : "0");
            WriteString(node, "IsHierarchy", this.IsHierarchy ? "1" : "0");
            WriteString(node, "PivotPositionCaption", this.PivotPositionCaption);
            WriteString(node, "DisplayCaption", this.DisplayCaption);
            WriteString(node, "MultipleOptions", this.MultipleOptions ? "1" : "0");
            WriteInteger(node, "FieldType", this.FieldType);
            WriteInteger(node, "DBType", this.DBType);
        }

    }

    /// <summary>
    /// String constants for showing multi-level values by ID, by name, or both; IDandName holds the
    /// literal "ID And Name", spaces included.
    /// </summary>
    public class MultiLevelDisplayContent
    {
        public const String ID = "ID";
        public const String Name = "Name";
        public const String IDandName = "ID And Name";
    }

    /// <summary>
    /// Default-value tokens, each starting with '@', paired where a caption exists with display
    /// text of the form "( ... )". Blank has a caption but no token, and CD, CQ, CP, CFY and CFP
    /// have tokens but no caption here.
    /// </summary>
    public class PivotDefaultValue
    {
        public const String All = "@all";
        public const String ALL_CAPTION = "( All )";

        public const String Blank_CAPTION = "( Blank )";

        public const String Null = "@null";
        public const String Null_CAPTION = "( Null )";

        public const String First = "@first";
        public const String First_CAPTION = "( First )";

        public const String Last = "@last";
        public const String Last_CAPTION = "( Last )";

        public const String CM = "@cm";
        public const String CM_CAPTION = "( Current Month )";

        public const String CY = "@cy";
        public const String CY_CAPTION = "( Current Year )";

        public const String CD = "@cd";
        public const String CQ = "@cq";
        public const String CP = "@cp";

        public const String Today = "@today";
        public const String Today_CAPTION = "( Today )";

        public const String CFY = "@cfy";

        public const String CFP = "@cfp";
    }

    public class PivotDefaultValuePattern
    {
        public const String CM = "@[Cc][Mm]";
        public const String CY = "@[Cc][Yy]";
        public const String CD = "@[Cc][Dd]";
        public const String CQ = "@[Cc][Qq]";
        public const String CP = "@[Cc][Pp]";
        public const String CFY = "@[Cc][Ff][Yy]";
        public const String CFP = "@[Cc][Ff][Pp]";
    }
}
