/*
 * Holds one color filter belonging to a free chart cell: three IID strings, an operation string
 * and filter value, an order index and filter type, a FilterCellIID, and font, back and border
 * colors. FreeChartCell keeps a list of these, writes each one's ToXml() output as text and, on
 * reading, parses that text and passes it to FillFromXml on a new instance. OnXmlSerialize writes
 * a version element, then each property as a named child. OnXmlDeserialize matches children back
 * by name.
 */
using System;
using Foresight.ServiceModel;
using System.Security.Cryptography;
using Foresight.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// The FreeChartCellColorFilter
    /// </summary>
    [JsonObject]
    public class FreeChartCellColorFilter : DataTransferObject2
    {
		#region DataTransferObject2 Members
        //Version flag of this class
        private const byte VER = 0;

        /// <summary>
        /// Every property has a FIDatatableColumnMapping whose name matches both the property and
        /// its XML element name, so a rename has to change all three together.
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        [FIDatatableColumnMapping("CellIID")]
        [JsonProperty]
        public String CellIID { get; set; }

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public String ChartIID { get; set; }

        [FIDatatableColumnMapping("OperationString")]
        [JsonProperty]
        public String OperationString { get; set; }

        [FIDatatableColumnMapping("FilterValue")]
        [JsonProperty]
        public String FilterValue { get; set; }

        /// <summary>
        /// OrderIndex and FilterType are plain Int32 values, not enums. The XML stores them as
        /// numbers and reads them back with Convert.ToInt32.
        /// </summary>
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public Int32 OrderIndex { get; set; }

        [FIDatatableColumnMapping("FilterType")]
        [JsonProperty]
        public Int32 FilterType { get; set; }

        [FIDatatableColumnMapping("FilterCellIID")]
        [JsonProperty]
        public String FilterCellIID { get; set; }
        [FIDatatableColumnMapping("FontColor")]
        [JsonProperty]
        public String FontColor { get; set; }
        [FIDatatableColumnMapping("BackColor")]
        [JsonProperty]
        public String BackColor { get; set; }
        [FIDatatableColumnMapping("BorderColor")]
        [JsonProperty]
        public String BorderColor { get; set; }
        /// <summary>
        /// The callback when loading data from xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            //always call base
            base.OnXmlDeserialize(node);

            // Unknown child names, VER included, are skipped, and a repeated element overwrites
            // the earlier value. Properties whose elements are missing keep their current values,
            // which on a new filter are null strings and zero integers.
            foreach (XElement childEle in node.Elements())
            {
                string childEleName = childEle.Name.ToString();
                if (IsEqual(childEleName, "IID"))
                {
                    this.IID = childEle.Value;
                }
                else if (IsEqual(childEleName, "CellIID"))
                {
                    this.CellIID = childEle.Value;
                }
                else if (IsEqual(childEleName, "ChartIID"))
                {
                    this.ChartIID = childEle.Value;
                }
                else if (IsEqual(childEleName, "OperationString"))
                {
                    this.OperationString = childEle.Value;
                }
                else if (IsEqual(childEleName, "FilterValue"))
                {
                    this.FilterValue = childEle.Value;
                }
                else if (IsEqual(childEleName, "OrderIndex"))
                {
                    // Empty or non-numeric text throws FormatException here and stops the load
                    // partway, with the properties read earlier already assigned.
                    this.OrderIndex = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "FilterType"))
                {
                    // FilterType is read the same way, so any integer is accepted without a range
                    // check.
                    this.FilterType = Convert.ToInt32(childEle.Value);
                }
                else if (IsEqual(childEleName, "FilterCellIID"))
                {
                    this.FilterCellIID = childEle.Value;
                }
                else if (IsEqual(childEleName, "FontColor"))
                {
                    this.FontColor = childEle.Value;
                }
                else if (IsEqual(childEleName, "BackColor"))
                {
                    this.BackColor = childEle.Value;
                }
                else if (IsEqual(childEleName, "BorderColor"))
                {
                    this.BorderColor = childEle.Value;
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

            // All eleven properties are written on each call. Because the reader matches by name,
            // adding a property means adding both a write here and a branch in OnXmlDeserialize.
            WriteString(node, "IID", this.IID);
            WriteString(node, "CellIID", this.CellIID);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "OperationString", this.OperationString);
            WriteString(node, "FilterValue", this.FilterValue);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteInteger(node, "FilterType", this.FilterType);
            WriteString(node, "FilterCellIID", this.FilterCellIID);
            WriteString(node, "FontColor", this.FontColor);
            WriteString(node, "BackColor", this.BackColor);
            WriteString(node, "BorderColor", this.BorderColor);
        }

        #endregion
    }
}
