/*
 * Holds one parameter entry with a caption, a value, an order index and links to a chart and a
 * data table, and writes or reads it as XML child elements of a node. Integers are parsed with
 * Convert.ToInt32 on read. The boolean HasDataSource is stored as the text "1" or "0". Reading
 * matches children by name, so element order does not matter.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Linq;

    [JsonObject]
    public class ChartParamValue : DataTransferObject2
    {
        /// <summary>
        /// Written as "0"; no branch below reads "VER", so it is ignored on read.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("IID"), JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("ParaCaption"), JsonProperty]
        public string ParaCaption { get; set; }

        [FIDatatableColumnMapping("ParaValue"), JsonProperty]
        public string ParaValue { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ChartIID")]
        public string ChartIID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("OrderIndex")]
        public int OrderIndex { get; set; }

        [JsonProperty, FIDatatableColumnMapping("DataTableIID")]
        public string DataTableIID { get; set; }

        /// <summary>
        /// DataType and HasDataSource have no column mapping, so only JSON and the XML methods
        /// carry them.
        /// </summary>
        [JsonProperty]
        public int DataType { get; set; }

        [JsonProperty]
        public bool HasDataSource { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Unknown children are skipped, and a repeated name keeps its last value. An absent
            // element leaves the property as it was: null, 0 or false on a new object.
            foreach (XElement element in node.Elements())
            {
                string localName = element.Name.ToString();
                if (IsEqual(localName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(localName, "ParaCaption"))
                {
                    this.ParaCaption = element.Value;
                }
                else if (IsEqual(localName, "ParaValue"))
                {
                    this.ParaValue = element.Value;
                }
                else if (IsEqual(localName, "ChartIID"))
                {
                    this.ChartIID = element.Value;
                }
                else if (IsEqual(localName, "OrderIndex"))
                {
                    // Empty or non-numeric text throws FormatException here and for DataType,
                    // which aborts the rest of the read.
                    this.OrderIndex = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(localName, "DataTableIID"))
                {
                    this.DataTableIID = element.Value;
                }
                else if (IsEqual(localName, "DataType"))
                {
                    this.DataType = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(localName, "HasDataSource"))
                {
                    // Only the exact text "1" yields true; "0", "true", " 1" or an empty element
                    // all give false.
                    this.HasDataSource = element.Value == "1";
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ParaCaption", this.ParaCaption);
            WriteString(node, "ParaValue", this.ParaValue);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "DataTableIID", this.DataTableIID);
            WriteInteger(node, "DataType", this.DataType);
            // Written as "1" or "0" to match the reader's comparison with "1": true becomes "1"
            // and reads back as true, and false becomes "0" and reads back as false.
            WriteString(node, "HasDataSource", this.HasDataSource ? "1" : "0");
        }
    }
}
