/*
 * Moves a set of data-transfer objects between JSON and a custom XML form: Json.NET reads and
 * writes the properties, and each class has its own OnXmlSerialize/OnXmlDeserialize overrides.
 * Each override first lets the base class handle its share of the element. The serializer then
 * writes one child element per property, with booleans as "1"/"0" and integers through
 * WriteInteger. The deserializer walks the child elements and assigns them by name, so their order
 * does not matter. Nested objects and collections are stored as XML text inside an element, and
 * XElement.Parse plus FillFromXml rebuild them on read. A "VER" element holding the constant 0 is
 * written, but none of these readers looks at it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// A flat record of strings, flags and one integer, with no nested objects, so reading it never
    /// calls XElement.Parse and only the DBType branch can throw.
    /// </summary>
    [JsonObject]
    public class XData : DataTransferObject2
    {
        /// <summary>
        /// Goes into every serialized element as "VER", and OnXmlDeserialize has no branch for it,
        /// so changing this value changes only the output.
        /// </summary>
        private const byte VER = 0;

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string Caption { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public string Column { get; set; }

        [JsonProperty]
        public bool IsHierarchy { get; set; }

        [JsonProperty]
        public String IDOrName { get; set; }

        [JsonProperty]
        public string MLCaption { get; set; }

        [JsonProperty]
        public bool UseDataSource { get; set; }

        [JsonProperty]
        public String FieldFormat { get; set; }

        [JsonProperty]
        public String Alignment { get; set; }

        [JsonProperty]
        public int DBType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Any element name that matches no branch is skipped, including "VER" and whatever the
            // base wrote. A name that appears twice leaves the later value in place.
            foreach (var child in node.Elements())
            {
                // XName.ToString returns a namespaced name as "{namespace}local", and that full
                // form is what IsEqual compares.
                string name = child.Name.ToString();

                if (IsEqual(name, "IID"))
                {
                    IID = child.Value;
                }
                else if (IsEqual(name, "Caption"))
                {
                    Caption = child.Value;
                }
                else if (IsEqual(name, "Description"))
                {
                    Description = child.Value;
                }
                else if (IsEqual(name, "Column"))
                {
                    Column = child.Value;
                }
                else if (IsEqual(name, "IsHierarchy"))
                {
                    // Only the exact text "1" gives true, so "0", "true", "True" and an empty
                    // element all read as false. This matches the 1/0 that OnXmlSerialize writes.
                    IsHierarchy = child.Value == "1";
                }
                else if (IsEqual(name, "IDOrName"))
                {
                    IDOrName = child.Value;
                }
                else if (IsEqual(name, "MLCaption"))
                {
                    MLCaption = child.Value;
                }
                else if (IsEqual(name, "UseDataSource"))
                {
                    UseDataSource = child.Value == "1";
                }
                else if (IsEqual(name, "FieldFormat"))
                {
                    FieldFormat = child.Value;
                }
                else if (IsEqual(name, "Alignment"))
                {
                    Alignment = child.Value;
                }
                else if (IsEqual(name, "DBType"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text and
                    // OverflowException outside the Int32 range. The exception ends the loop, so
                    // any elements after this one are never read.
                    DBType = Convert.ToInt32(child.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            // Base content goes first, then the fields in a fixed order. The reader matches by
            // name, so reordering these lines does not affect reading.
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "Caption", Caption);
            WriteString(node, "Description", Description);
            WriteString(node, "Column", Column);
            // Flags are written as "1"/"0" because the reader treats only "1" as true.
            WriteString(node, "IsHierarchy", IsHierarchy ? "1" : "0");
            WriteString(node, "IDOrName", IDOrName);
            WriteString(node, "MLCaption", MLCaption);
            WriteString(node, "UseDataSource", UseDataSource ? "1" : "0");
            WriteString(node, "FieldFormat", FieldFormat);
            WriteString(node, "Alignment", Alignment);
            // DBType is written as an integer, so Convert.ToInt32 in OnXmlDeserialize can read it
            // back. For example, 12 is written and then read back as 12.
            WriteInteger(node, "DBType", DBType);
        }
    }

    /// <summary>
    /// A pair of strings. DTPreviewResult stores each of these as the embedded XML text of one item
    /// element.
    /// </summary>
    [JsonObject]
    public class KeyValueModel : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string Key { get; set; }

        [JsonProperty]
        public string Value { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var child in node.Elements())
            {
                string name = child.Name.ToString();
                if (IsEqual(name, "Key"))
                {
                    Key = child.Value;
                }
                else if (IsEqual(name, "Value"))
                {
                    Value = child.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Key", Key);
            WriteString(node, "Value", Value);
        }
    }

    /// <summary>
    /// A result made of an array of KeyValueModel, a count, a GridResult and two strings. The array
    /// and the GridResult are each kept as XML text in one element and parsed back on read.
    /// </summary>
    [JsonObject]
    public class DTPreviewResult : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public KeyValueModel[] AnalyzedParams { get; set; }

        [JsonProperty]
        public int Count { get; set; }

        [JsonProperty]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.GridResult Data { get; set; }

        [JsonProperty]
        public string ElapsedTime { get; set; }

        [JsonProperty]
        public string ErrorMessage { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var child in node.Elements())
            {
                string name = child.Name.ToString();
                // Every child of the container is read whatever its element name, and its text
                // must be a whole XML element such as KeyValueModel.ToXml produces. An empty
                // container gives an empty array, not null. A second AnalyzedParams element
                // replaces the first array.
                if (IsEqual(name, "AnalyzedParams"))
                {
                    List<KeyValueModel> items = new List<KeyValueModel>();
                    foreach (var item in child.Elements())
                    {
                        string itemValue = item.Value;
                        KeyValueModel obj = new KeyValueModel();
                        // XElement.Parse throws XmlException on text that is not well-formed XML,
                        // and that ends the rest of this deserialization.
                        obj.FillFromXml(XElement.Parse(itemValue));
                        items.Add(obj);
                    }
                    AnalyzedParams = items.ToArray();
                }
                else if (IsEqual(name, "Count"))
                {
                    // Non-numeric or out-of-range text throws here, just as it does for DBType.
                    Count = Convert.ToInt32(child.Value);
                }
                else if (IsEqual(name, "Data"))
                {
                    DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.GridResult obj = new DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.GridResult();
                    // The element's text is GridResult's own serialized XML, so GridResult's
                    // overrides decide which fields come back.
                    obj.FillFromXml(XElement.Parse(child.Value));
                    Data = obj;
                }
                else if (IsEqual(name, "ElapsedTime"))
                {
                    ElapsedTime = child.Value;
                }
                else if (IsEqual(name, "ErrorMessage"))
                {
                    ErrorMessage = child.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // A null array writes no element, so the property stays null after a round trip. An
            // empty array writes an empty container and comes back as an empty array.
            if (AnalyzedParams != null)
            {
                XElement child = new XElement("AnalyzedParams");
                node.Add(child);
                foreach (var item in AnalyzedParams)
                {
                    // Each item is serialized on its own and its XML is stored as the text of a
                    // "KeyValueModel" element, which the reader passes to XElement.Parse.
                    WriteString(child, "KeyValueModel", item.ToXml().ToString());
                }
            }
            // Count is always written, even when it is 0. Data is written only when it is
            // non-null.
            WriteInteger(node, "Count", Count);
            if (Data != null)
                WriteString(node, "Data", Data.ToXml().ToString());
            WriteString(node, "ElapsedTime", ElapsedTime);
            WriteString(node, "ErrorMessage", ErrorMessage);
        }
    }

    /// <summary>
    /// These four properties are private and have no [JsonProperty], so Json.NET leaves them out.
    /// The class adds no XML overrides, so its XML form is whatever FDataTable writes.
    /// </summary>
    [JsonObject]
    public class DataTableInfo : FDataTable
    {
        private String UserID { get; set; }
        private String UserName { get; set; }
        private String CategoryName { get; set; }
        private String ConnectionName { get; set; }
    }

    /// <summary>
    /// Combines an FDataTable with a connection, filters, fields, parameters, a transformation
    /// table and an embedded table, each of them nested as XML text.
    /// </summary>
    [JsonObject]
    public class DataTableStructure : FDataTable
    {
        private const byte VER = 0;

        public DataTableStructure()
            : base()
        {
            // TableParams starts as an empty list. A document without a TableParams element
            // therefore leaves it empty here, while DataTableFilters and Fields stay null.
            this.TableParams = new List<TableParams>();
        }

        public Boolean IsFifrsDT
        {
            get
            {
                // The check stops at a null EmbedDataTable before reading its property. The
                // comparison is ordinal and ignores case, so "firsdataserver.firsdata" gives true.
                // A null RunDLLClassFullName compares as less than the literal, which makes the
                // result false.
                return this.EmbedDataTable != null && String.Compare(EmbedDataTable.RunDLLClassFullName, "FIRSDataServer.FIRSData", StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        [JsonProperty]
        public FDataConnection DataConnection { get; set; }

        [JsonProperty]
        public List<TableFilter> DataTableFilters { get; set; }

        [JsonProperty]
        public List<TableField> Fields { get; set; }

        [JsonProperty]
        public List<TableParams> TableParams { get; set; }

        [JsonProperty]
        public TransformationTable TransformationTable { get; set; }

        /// <summary>
        /// This property has no [JsonProperty], but [JsonObject] uses the default opt-out member
        /// serialization, so Json.NET still serializes it.
        /// </summary>
        public EmbedExtendedDataTable EmbedDataTable { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var child in node.Elements())
            {
                string name = child.Name.ToString();
                // Each nested object's text is parsed and passed to a new instance's FillFromXml,
                // so a property is replaced only when its element is present.
                if (IsEqual(name, "DataConnection"))
                {
                    FDataConnection obj = new FDataConnection();
                    obj.FillFromXml(XElement.Parse(child.Value));
                    DataConnection = obj;
                }
                else if (IsEqual(name, "DataTableFilters"))
                {
                    List<TableFilter> items = new List<TableFilter>();
                    // Item element names are not checked. Every child's text is parsed as a
                    // TableFilter.
                    foreach (var item in child.Elements())
                    {
                        string itemValue = item.Value;
                        TableFilter obj = new TableFilter();
                        obj.FillFromXml(XElement.Parse(itemValue));
                        items.Add(obj);
                    }
                    // The list is built fresh and assigned as a whole, so a repeated
                    // DataTableFilters element drops the earlier items.
                    DataTableFilters = items;
                }
                else if (IsEqual(name, "Fields"))
                {
                    List<TableField> items = new List<TableField>();
                    foreach (var item in child.Elements())
                    {
                        string itemValue = item.Value;
                        TableField obj = new TableField();
                        obj.FillFromXml(XElement.Parse(itemValue));
                        items.Add(obj);
                    }
                    Fields = items;
                }
                else if (IsEqual(name, "TableParams"))
                {
                    List<TableParams> items = new List<TableParams>();
                    foreach (var item in child.Elements())
                    {
                        string itemValue = item.Value;
                        TableParams obj = new TableParams();
                        obj.FillFromXml(XElement.Parse(itemValue));
                        items.Add(obj);
                    }
                    // This replaces the list that the constructor created.
                    TableParams = items;
                }
                else if (IsEqual(name, "TransformationTable"))
                {
                    TransformationTable obj = new TransformationTable();
                    obj.FillFromXml(XElement.Parse(child.Value));
                    this.TransformationTable = obj;
                }
                else if (IsEqual(name, "EmbedDataTable"))
                {
                    EmbedExtendedDataTable obj = new EmbedExtendedDataTable();
                    obj.FillFromXml(XElement.Parse(child.Value));
                    EmbedDataTable = obj;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // Null nested objects and null lists write nothing, so on read they stay as they were.
            if (DataConnection != null)
                WriteString(node, "DataConnection", DataConnection.ToXml().ToString());
            if (DataTableFilters != null)
            {
                XElement child = new XElement("DataTableFilters");
                node.Add(child);
                foreach (var item in DataTableFilters)
                {
                    WriteString(child, "TableFilter", item.ToXml().ToString());
                }
            }
            if (Fields != null)
            {
                XElement child = new XElement("Fields");
                node.Add(child);
                foreach (var item in Fields)
                {
                    WriteString(child, "TableField", item.ToXml().ToString());
                }
            }
            if (TableParams != null)
            {
                XElement child = new XElement("TableParams");
                node.Add(child);
                foreach (var item in TableParams)
                {
                    // The items share the container's name "TableParams". The reader ignores item
                    // names, so this causes no confusion.
                    WriteString(child, "TableParams", item.ToXml().ToString());
                }
            }
            if (this.TransformationTable != null)
            {
                WriteString(node, "TransformationTable", this.TransformationTable.ToXml().ToString());
            }
            if (EmbedDataTable != null)
            {
                WriteString(node, "EmbedDataTable", EmbedDataTable.ToXml().ToString());
            }
        }
    }

    /// <summary>
    /// Five properties: four strings and a flag. It has no [JsonObject], but Json.NET still
    /// serializes its public properties by default.
    /// </summary>
    public class ExcelEntity : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string Document { get; set; }

        [JsonProperty]
        public string SheetName { get; set; }

        [JsonProperty]
        public string ColumnName { get; set; }

        [JsonProperty]
        public string Cell { get; set; }

        [JsonProperty]
        public Boolean IsPercent { get; set; }

        /// <summary>
        /// Reads Document, SheetName, ColumnName, Cell and IsPercent. Unmatched elements, including
        /// "VER", are ignored.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var child in node.Elements())
            {
                string name = child.Name.ToString();
                if (IsEqual(name, "Document"))
                {
                    Document = child.Value;
                }
                else if (IsEqual(name, "SheetName"))
                {
                    SheetName = child.Value;
                }
                else if (IsEqual(name, "ColumnName"))
                {
                    ColumnName = child.Value;
                }
                else if (IsEqual(name, "Cell"))
                {
                    Cell = child.Value;
                }
                else if (IsEqual(name, "IsPercent"))
                {
                    IsPercent = child.Value == "1";
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Document", Document);
            WriteString(node, "SheetName", SheetName);
            WriteString(node, "ColumnName", ColumnName);
            WriteString(node, "Cell", Cell);
            // IsPercent is written as "1"/"0", and the reader turns only "1" into true.
            WriteString(node, "IsPercent", IsPercent ? "1" : "0");
        }
    }
}
