/*
 * Holds one filter condition of a chart extension: a column, an expression, an operation string, a
 * filter type and value, and an order index, tied to a chart and an extension by their IIDs. Each
 * field goes to XML, JSON and a mapped data-table column. OnXmlSerialize writes the base content,
 * then VER, then each field; OnXmlDeserialize lets the base read first, then assigns fields by
 * element name.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ChartExtensionFilter : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("ColumnName")]
        [JsonProperty]
        public string ColumnName { get; set; }

        [FIDatatableColumnMapping("ChartExtensionIID")]
        [JsonProperty]
        public string ChartExtensionIID { get; set; }

        /// <summary>
        /// Element, column and JSON names all use this exact spelling, so an element spelled
        /// differently is not read into this property.
        /// </summary>
        [FIDatatableColumnMapping("Expresion")]
        [JsonProperty]
        public string Expresion { get; set; }

        /// <summary>
        /// A plain int, so any integer read from XML is kept as given, with no check against a set
        /// of filter kinds.
        /// </summary>
        [FIDatatableColumnMapping("FilterType")]
        [JsonProperty]
        public int FilterType { get; set; }

        [FIDatatableColumnMapping("FilterValue")]
        [JsonProperty]
        public string FilterValue { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("OperationString")]
        [JsonProperty]
        public string OperationString { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }
     
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var c in node.Elements())
            {
                string key = c.Name.ToString();

                 // Elements with no branch, such as VER, are skipped. A missing element leaves its
                 // property as it was, which on a new object is null for the strings and 0 for
                 // FilterType and OrderIndex. Empty or non-numeric text for either integer throws
                 // FormatException.
                 if (IsEqual(key, "ColumnName"))
                    this.ColumnName = c.Value;
                else if (IsEqual(key, "ChartExtensionIID"))
                    this.ChartExtensionIID = c.Value;
                else if (IsEqual(key, "Expresion"))
                    this.Expresion = c.Value;
                else if (IsEqual(key, "FilterType"))
                    this.FilterType = Convert.ToInt32(c.Value);
                else if (IsEqual(key, "FilterValue"))
                    this.FilterValue = c.Value;
                else if (IsEqual(key, "IID"))
                    this.IID = c.Value;
                else if (IsEqual(key, "OperationString"))
                    this.OperationString = c.Value;
                else if (IsEqual(key, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(c.Value);
                else if (IsEqual(key, "ChartIID"))
                    this.ChartIID = c.Value;
            }

        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "ColumnName", this.ColumnName);
            WriteString(node, "ChartExtensionIID", this.ChartExtensionIID);
            WriteString(node, "Expresion", this.Expresion);
            WriteInteger(node, "FilterType", this.FilterType);
            WriteString(node, "FilterValue", this.FilterValue);
            WriteString(node, "IID", this.IID);
            WriteString(node, "OperationString", this.OperationString);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "ChartIID", this.ChartIID);
        }
    }
}
