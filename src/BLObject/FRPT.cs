/*
 * Adds three report settings to CustomizableChart and extends the base XML round trip with them.
 * Serialization appends VER, DefaultY, ShowAllZeroData and ShowTitleType after the base content.
 * Deserialization picks these out of the node's children by name once the base has read its own.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class FRPT : CustomizableChart
    {
        private const byte VER = 0;
        /// <summary>
        /// The ChartProperty attribute names this setting DefaultYIID, while the XML element used
        /// by the two methods below is DefaultY.
        /// </summary>
        [JsonProperty]
        [ChartProperty("DefaultYIID", ChartPropertyDataType.StringValue)]
        public string DefaultY { get; set; }

        [JsonProperty]
        [ChartProperty("ShowAllZeroData", ChartPropertyDataType.BoolValue)]
        public bool ShowAllZeroData { get; set; }

        [JsonProperty]
        [ChartProperty("ShowTitleType", ChartPropertyDataType.IntValue)]
        public int ShowTitleType { get; set; }
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string xmlName = child.Name.ToString();
                if (DataTransferObject2.IsEqual(xmlName, "DefaultY")) { this.DefaultY = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "ShowAllZeroData")) { this.ShowAllZeroData = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "ShowTitleType")) { this.ShowTitleType = Convert.ToInt32(child.Value); }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", VER.ToString());
            DataTransferObject2.WriteString(node, "DefaultY", this.DefaultY);

            DataTransferObject2.WriteString(node, "ShowAllZeroData", this.ShowAllZeroData ? "1" : "0");
            // ShowTitleType is read back with Convert.ToInt32, so element text that is not an
            // integer throws FormatException. ShowAllZeroData uses "1" for true, and any other
            // text reads as false.
            DataTransferObject2.WriteInteger(node, "ShowTitleType", this.ShowTitleType);
        }
    }
}
