/*
 * Holds one Y-axis mapping of a chart extension: a destination caption, a map string and a flag,
 * tied to a chart and an extension by their IIDs. For XML, the base class reads and writes first,
 * then each field is handled by element name; the same fields also go to JSON and data-table
 * columns.
 */
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Lưu thông tin xml của node
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ChartExtensionY : DataTransferObject2
    {

        /// <summary>
        /// Written out as a VER element; the reader has no branch for it, so it is skipped on load.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }


        [FIDatatableColumnMapping("DestYCaption")]
        [JsonProperty]
        public string DestYCaption { get; set; }

        [FIDatatableColumnMapping("ChartExtensionIID")]
        [JsonProperty]
        public string ChartExtensionIID { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// Kept in XML as the text "1" or "0" rather than as a boolean word.
        /// </summary>
        [FIDatatableColumnMapping("IsFixedString")]
        [JsonProperty]
        public bool IsFixedString { get; set; }

        [FIDatatableColumnMapping("Map")]
        [JsonProperty]
        public string Map { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var c in node.Elements())
            {
                string key = c.Name.ToString();
                // Only the exact text "1" reads as true for IsFixedString. "true", "0", an empty
                // value or anything else reads as false, so a round trip through the writer below
                // keeps the flag.
                if (IsEqual(key, "DestYCaption"))
                    this.DestYCaption = c.Value;
                else if (IsEqual(key, "ChartExtensionIID"))
                    this.ChartExtensionIID = c.Value;
                else if (IsEqual(key, "IID"))
                    this.IID = c.Value;
                else if (IsEqual(key, "IsFixedString"))
                    this.IsFixedString = c.Value == "1" ? true : false;
                else if (IsEqual(key, "Map"))
                    this.Map = c.Value;
                else if (IsEqual(key, "ChartIID"))
                    this.ChartIID = c.Value;
            }

        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DestYCaption", this.DestYCaption);
            WriteString(node, "ChartExtensionIID", this.ChartExtensionIID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "IsFixedString", this.IsFixedString ? "1" : "0");
            WriteString(node, "Map", this.Map);
            WriteString(node, "ChartIID", this.ChartIID);
        }
    }
}
