/*
 * Gives CustomizableChart gauge settings and extends its XML round trip with them. OnXmlSerialize
 * writes VER, then the nested GaugeValueSetting as XML text only when it is set, then three
 * strings. OnXmlDeserialize, after the base has read the node, matches children by name and
 * ignores the rest.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class Gauge : CustomizableChart
    {
        private const byte VER = 0;
        [JsonProperty]
        public GaugeValueSetting GaugeValueSetting {get;set;}
        /// <summary>
        /// The property and its XML element are both DefaultY, but its ChartProperty attribute uses
        /// the name DefaultYIID.
        /// </summary>
        [JsonProperty]
        [ChartProperty("DefaultYIID", ChartPropertyDataType.StringValue)]
        public string DefaultY { get; set; }

        [JsonProperty]
        [ChartProperty("GaugeColor", ChartPropertyDataType.StringValue)]
        public string GaugeColor { get; set; }

        [JsonProperty]
        [ChartProperty("GaugeFormat", ChartPropertyDataType.StringValue)]
        public string GaugeFormat { get; set; }
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string xmlName = child.Name.ToString();
                if (DataTransferObject2.IsEqual(xmlName, "GaugeValueSetting"))
                {
                    GaugeValueSetting fiSerializableObject = new GaugeValueSetting();                    
                    // The element text holds a whole XML document written by
                    // GaugeValueSetting.ToXml, so it is parsed again before FillFromXml fills the
                    // new instance.
                    fiSerializableObject.FillFromXml(XElement.Parse(child.Value));
                    this.GaugeValueSetting = fiSerializableObject;                    
                }
                else if (DataTransferObject2.IsEqual(xmlName, "DefaultY")) { this.DefaultY = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "GaugeColor")) { this.GaugeColor = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "GaugeFormat")) { this.GaugeFormat = child.Value; }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", VER.ToString());
            // A null GaugeValueSetting writes no element, so a reader leaves the property null as
            // well; the three strings below are written unconditionally.
            if (this.GaugeValueSetting != null)
            {
                DataTransferObject2.WriteString(node, "GaugeValueSetting", this.GaugeValueSetting.ToXml().ToString());
            } 
            DataTransferObject2.WriteString(node, "DefaultY", this.DefaultY);
            DataTransferObject2.WriteString(node, "GaugeColor", this.GaugeColor);
            DataTransferObject2.WriteString(node, "GaugeFormat", this.GaugeFormat);
        }
    }
}
