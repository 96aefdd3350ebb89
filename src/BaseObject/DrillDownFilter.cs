/*
 * Describes one filter attached to a drill-down: the column it applies to, an expression, an
 * operation string, a filter value and type, and an order index. It links back through
 * DrillDownIID and maps column by column to a data table. The XML pair writes these after VER and
 * reads them back by element name; the two int fields are written as integers and parsed with
 * Convert.ToInt32, while the strings pass through unchanged.
 */
using System;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DrillDownFilter : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("ColumnName")]
        [JsonProperty]
        public string ColumnName { get; set; }

        [FIDatatableColumnMapping("DrillDownIID")]
        [JsonProperty]
        public string DrillDownIID { get; set; }

        /// <summary>
        /// The property, column and XML element all use the spelling Expresion, so renaming any one
        /// of them breaks the match with the others.
        /// </summary>
        [FIDatatableColumnMapping("Expresion")]
        [JsonProperty]
        public string Expresion { get; set; }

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

        /// <summary>
        /// OrderIndex is only stored and restored here; nothing in this class sorts by it.
        /// </summary>
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        /// <summary>
        /// The loop assigns by name only, so a missing element leaves the current value (e.g.
        /// OrderIndex stays 0 on a new object), and a repeated element overwrites the earlier one.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "ColumnName"))
                {
                    ColumnName = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DrillDownIID"))
                {
                    DrillDownIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "Expresion"))
                {
                    Expresion = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "FilterType"))
                {
                    // Empty or non-numeric text throws FormatException and stops the read partway,
                    // leaving earlier fields already assigned.
                    FilterType = Convert.ToInt32(element.Value);
                    continue;
                }
                else if (IsEqual(elementName, "FilterValue"))
                {
                    FilterValue = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    IID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "OperationString"))
                {
                    OperationString = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "OrderIndex"))
                {
                    OrderIndex = Convert.ToInt32(element.Value);
                    continue;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // The element order here does not have to match the property order, since the reader
            // looks elements up by name.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ColumnName", this.ColumnName);
            WriteString(node, "DrillDownIID", this.DrillDownIID);
            WriteString(node, "Expresion", this.Expresion);
            WriteInteger(node, "FilterType", this.FilterType);
            WriteString(node, "FilterValue", this.FilterValue);
            WriteString(node, "IID", this.IID);
            WriteString(node, "OperationString", this.OperationString);
            WriteInteger(node, "OrderIndex", this.OrderIndex);

        }

    }
}
