/*
 * Adds three optional sub-objects to FDataConnection and carries each through XML by writing its
 * serialized XML as the text of a named element. Serialization writes the base content, then a VER
 * element, then only the sub-objects that are non-null. Deserialization reads the base content
 * first, then parses the text of each known element back into a new object.
 */
using System;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using System.Xml.Linq;
using Newtonsoft.Json;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class DataConnectionStructure : FDataConnection
    {
        private const Byte VER = 0;

        [JsonProperty]
        public DataConnectionProperty DetailProperties { get; set; }

        [JsonProperty]
        public ExtendedDataConnection ExtendedInfo { get; set; }

        [JsonProperty]
        public EmbedExtendedDataConnection EmbedExtended { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement item in node.Elements())
            {
                String itemName = item.Name.ToString();
                // Each match builds a new object and replaces the property, so if a name occurs
                // twice the last one wins. An element with empty or malformed text makes
                // XElement.Parse throw.
                if (IsEqual(itemName, "DetailProperties"))
                {
                    DataConnectionProperty d = new DataConnectionProperty();
                    d.FillFromXml(XElement.Parse(item.Value));
                    this.DetailProperties = d;
                }
                else if (IsEqual(itemName, "ExtendedInfo"))
                {
                    ExtendedDataConnection edc = new ExtendedDataConnection();
                    edc.FillFromXml(XElement.Parse(item.Value));
                    this.ExtendedInfo = edc;
                }
                else if (IsEqual(itemName, "EmbedExtended"))
                {
                    EmbedExtendedDataConnection eedc = new EmbedExtendedDataConnection();
                    eedc.FillFromXml(XElement.Parse(item.Value));
                    this.EmbedExtended = eedc;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            // Null sub-objects are skipped, so on a newly created reading object those properties
            // stay null after a round trip.
            if (this.DetailProperties != null)
            {
                WriteString(node, "DetailProperties", this.DetailProperties.ToXml().ToString());
            }

            if (this.ExtendedInfo != null)
            {
                WriteString(node, "ExtendedInfo", this.ExtendedInfo.ToXml().ToString());
            }

            if (this.EmbedExtended != null)
            {
                WriteString(node, "EmbedExtended", this.EmbedExtended.ToXml().ToString());
            }
        }
    }
}
