/*
 * Holds one data point of a dynamic gauge: a row index, an X value, a Y field name and IID, and a
 * decimal Y value, tied to a chart by ChartIID. On reading, the base class goes first, then each
 * field is matched by element name. On writing, a VER element comes first, followed by each field.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Dynamic Gauge chart
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ChartGaugeDynamicData : DataTransferObject2
    {
        /// <summary>
        /// Written out as a VER element; the reader has no branch for it, so it is skipped on load.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// Parsed with Convert.ToInt32 under the current culture, so empty or non-numeric text
        /// throws FormatException.
        /// </summary>
        [FIDatatableColumnMapping("RowIndex")]
        [JsonProperty]
        public int RowIndex { get; set; }

        [FIDatatableColumnMapping("XValue")]
        [JsonProperty]
        public string XValue { get; set; }

        [FIDatatableColumnMapping("YField")]
        [JsonProperty]
        public string YField { get; set; }

        /// <summary>
        /// Read with Convert.ToDecimal under the invariant culture, as WriteFloat writes it.
        /// </summary>
        [FIDatatableColumnMapping("YValue")]
        [JsonProperty]
        public decimal YValue { get; set; }



        [FIDatatableColumnMapping("YIID")]
        [JsonProperty]
        public string YIID { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var c in node.Elements())
            {
                string key = c.Name.ToString();

                // Under the invariant culture the comma is a group separator, so YValue text
                // "12,5" reads as 125 rather than 12.5, while "12.5" reads as 12.5. Empty text
                // throws FormatException.
                if (IsEqual(key, "ChartIID"))
                    this.ChartIID = c.Value;
                else if (IsEqual(key, "IID"))
                    this.IID = c.Value;
                else if (IsEqual(key, "RowIndex"))
                    this.RowIndex = Convert.ToInt32(c.Value);
                else if (IsEqual(key, "XValue"))
                    this.XValue = c.Value;
                else if (IsEqual(key, "YField"))
                    this.YField = c.Value;
                else if (IsEqual(key, "YValue"))
                    this.YValue = Convert.ToDecimal(c.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(key, "YIID"))
                    this.YIID = c.Value;
            }

        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "RowIndex", this.RowIndex);
            WriteString(node, "XValue", this.XValue);
            WriteString(node, "YField", this.YField);
            WriteFloat(node, "YValue", this.YValue);
            WriteString(node, "YIID", this.YIID);
        }
    }
}
