/*
 * Names a data table class with a description and an identifier that the constructor fills with a
 * fresh GUID string. The three strings are serialized to XML by element name and to JSON through
 * Newtonsoft.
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
    public class DataTableClass : DataTransferObject2
    {
        private const byte VER = 0;

        public DataTableClass()
        {
            // Every new instance starts with a unique IID; reading XML without an IID element
            // keeps this generated value rather than leaving the property null.
            this.IID = Guid.NewGuid().ToString();
        }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("DTClassName")]
        [JsonProperty]
        public string DTClassName { get; set; }

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "IID"))
                {
                    // An IID element in the XML replaces the constructor's GUID, so a round trip
                    // restores the stored identifier.
                    IID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DTClassName"))
                {
                    DTClassName = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "Description"))
                {
                    Description = element.Value;
                    continue;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "DTClassName", this.DTClassName);
            WriteString(node, "Description", this.Description);

        }
    }
}
