/*
 * Describes a column with URL, header and title text, a destination chart identifier, an order
 * index, an integer authentication setting and a drill-down type. It also holds four lists of
 * child objects and one nested ChartExtensionY. Scalar properties are written as child elements.
 * Each list becomes a container element with one child per entry, written from that entry's
 * ToXml() string, and ChartExtensionY is written the same way as a single element.
 * OnXmlDeserialize reverses this by calling XElement.Parse on each element's text and FillFromXml
 * on a fresh instance, so each child type's ToXml output must parse back into that type. A null
 * list writes no container, while an empty list writes an empty one.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartExtensionColumn : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ChartIID")]
        public System.String ChartIID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ColumnURL")]
        public System.String ColumnURL { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("OrderIndex")]
        public System.Int32 OrderIndex { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("SendAuthentication")]
        public System.Int32 SendAuthentication { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ColumnHeader")]
        public System.String ColumnHeader { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ColumnTitle")]
        public System.String ColumnTitle { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("DestChartIID")]
        public System.String DestChartIID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("Type")]
        public EMChartExtensionDrilldownType Type { get; set; }
        /// <summary>
        /// Unlike the scalar properties, the four lists and ChartExtensionY carry no column-mapping
        /// attribute.
        /// </summary>
        [JsonProperty()]
        public List<ChartExtensionColumnParamValue> UrlParams { get; set; }
        [JsonProperty()]
        public List<ChartExtensionColumnLanguage> ColumnLanguage { get; set; }
        [JsonProperty()]
        public List<ChartExtensionDetail> Details { get; set; }
        [JsonProperty()]
        public List<ChartExtensionFilter> Filters { get; set; }
        [JsonProperty()]
        public ChartExtensionY ChartExtensionY { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "ChartIID"))
                    this.ChartIID = item.Value;
                else if (IsEqual(name, "ColumnURL"))
                    this.ColumnURL = item.Value;
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "SendAuthentication"))
                    this.SendAuthentication = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ColumnHeader"))
                    this.ColumnHeader = item.Value;
                else if (IsEqual(name, "ColumnTitle"))
                    this.ColumnTitle = item.Value;
                else if (IsEqual(name, "DestChartIID"))
                    this.DestChartIID = item.Value;
                else if (IsEqual(name, "Type"))
                {
                    // Any integer is cast to the enum without a range check, so a number with no
                    // named member is kept as that raw value. Non-numeric text throws
                    // FormatException.
                    int value = Convert.ToInt32(item.Value);
                    this.Type = (EMChartExtensionDrilldownType)value;
                }
                else if (IsEqual(name, "UrlParams"))
                {
                    // Child element names are not checked: every child of UrlParams becomes one
                    // entry, and its text is parsed as a complete XML element. Malformed text
                    // makes XElement.Parse throw XmlException. An empty container gives an empty
                    // list, while a missing one leaves UrlParams as it was, which is null for a
                    // new instance.
                    List<ChartExtensionColumnParamValue> list = new List<ChartExtensionColumnParamValue>();
                    foreach (var element in item.Elements())
                    {
                        var value = element.Value;
                        var instance = new ChartExtensionColumnParamValue();
                        instance.FillFromXml(XElement.Parse(value));
                        list.Add(instance);
                    }
                    this.UrlParams = list;
                }
                else if (IsEqual(name, "ColumnLanguage"))
                {
                    // This uses the same parse-and-fill pattern as UrlParams, producing one
                    // ChartExtensionColumnLanguage per child element.
                    List<ChartExtensionColumnLanguage> list = new List<ChartExtensionColumnLanguage>();
                    foreach (var element in item.Elements())
                    {
                        var value = element.Value;
                        var instance = new ChartExtensionColumnLanguage();
                        instance.FillFromXml(XElement.Parse(value));
                        list.Add(instance);
                    }
                    this.ColumnLanguage = list;
                }
                else if (IsEqual(name, "Details"))
                {
                    // This uses the same pattern again for Details, with each child's text parsed
                    // into a ChartExtensionDetail.
                    List<ChartExtensionDetail> list = new List<ChartExtensionDetail>();
                    foreach (var element in item.Elements())
                    {
                        var value = element.Value;
                        var instance = new ChartExtensionDetail();
                        instance.FillFromXml(XElement.Parse(value));
                        list.Add(instance);
                    }
                    this.Details = list;
                }
                else if (IsEqual(name, "Filters"))
                {
                    // This uses the same pattern for Filters, where each child's text becomes a
                    // ChartExtensionFilter.
                    List<ChartExtensionFilter> list = new List<ChartExtensionFilter>();
                    foreach (var element in item.Elements())
                    {
                        var value = element.Value;
                        var instance = new ChartExtensionFilter();
                        instance.FillFromXml(XElement.Parse(value));
                        list.Add(instance);
                    }
                    this.Filters = list;
                }
                else if (IsEqual(name, "ChartExtensionY"))
                {
                    // ChartExtensionY is a single object, so the text of this element itself is
                    // parsed rather than that of its children. An empty element makes
                    // XElement.Parse("") throw.
                    var extensionY = new ChartExtensionY();
                    extensionY.FillFromXml(XElement.Parse(item.Value));
                    this.ChartExtensionY = extensionY;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // VER is written as "0", and OnXmlDeserialize has no branch for it.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "ColumnURL", this.ColumnURL);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteInteger(node, "SendAuthentication", this.SendAuthentication);
            WriteString(node, "ColumnHeader", this.ColumnHeader);
            WriteString(node, "ColumnTitle", this.ColumnTitle);
            WriteString(node, "DestChartIID", this.DestChartIID);
            // Type is stored as its integer value, which matches the Convert.ToInt32 and cast used
            // on read.
            WriteInteger(node, "Type", (int)this.Type);
            // The null check decides whether a container is emitted at all. With two params, the
            // output holds <UrlParams> with two ChartExtensionColumnParamValue children, each
            // holding the text of one param's ToXml().
            if (this.UrlParams != null)
            {
                XElement element = new XElement("UrlParams");
                node.Add(element);
                foreach (var item in this.UrlParams)
                {
                    // ToXml().ToString() flattens each entry to a string, which the reader
                    // recovers with XElement.Parse on the element's Value.
                    WriteString(element, "ChartExtensionColumnParamValue", item.ToXml().ToString());
                }
            }
            if (this.ColumnLanguage != null)
            {
                XElement element = new XElement("ColumnLanguage");
                node.Add(element);
                foreach (var item in this.ColumnLanguage)
                {
                    // Language entries are written as text in the same way.
                    // ChartExtensionColumnLanguage's own OnXmlSerialize decides what that text
                    // contains.
                    WriteString(element, "ChartExtensionColumnLanguage", item.ToXml().ToString());
                }
            }
            if (this.Details != null)
            {
                XElement element = new XElement("Details");
                node.Add(element);
                foreach (var item in this.Details)
                {
                    WriteString(element, "ChartExtensionDetail", item.ToXml().ToString());
                }
            }
            if (this.Filters != null)
            {
                XElement element = new XElement("Filters");
                node.Add(element);
                foreach (var item in this.Filters)
                {
                    WriteString(element, "ChartExtensionFilter", item.ToXml().ToString());
                }
            }
            // This element is omitted when ChartExtensionY is null, and a missing element leaves
            // ChartExtensionY unchanged on read.
            if (this.ChartExtensionY != null)
            {
                WriteString(node, "ChartExtensionY", this.ChartExtensionY.ToXml().ToString());
            }
        }
    }
}
