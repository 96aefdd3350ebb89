/*
 * Links a chart to a destination chart with a drill-down type, each field mapped to a data table
 * column. Serialization writes VER, the three ids and the type as its integer value.
 * Deserialization matches children by name and turns the Type text back into an EMDrilldownType
 * through Convert.ToInt32 and a cast.
 */
using System;
using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DrillDown : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("DestChartIID")]
        [JsonProperty]
        public string DestChartIID { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("Type")]
        [JsonProperty]
        public EMDrilldownType Type { get; set; }

        /// <summary>
        /// Absent elements keep their current values, and unknown ones, including VER, are skipped.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "ChartIID"))
                {
                    ChartIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DestChartIID"))
                {
                    DestChartIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    IID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "Type"))
                {
                    // Text such as "1" becomes the enum member with value 1. An empty or
                    // non-numeric Type throws FormatException, and a number with no matching
                    // member is kept without error.
                    var tempType = Convert.ToInt32(element.Value);
                    Type = (EMDrilldownType) tempType;
                    continue;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "DestChartIID", this.DestChartIID);
            WriteString(node, "IID", this.IID);
            // Written as an integer so that the reader's Convert.ToInt32 can parse it.
            WriteInteger(node, "Type", (int)this.Type);

        }
    }
}
