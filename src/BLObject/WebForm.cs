/*
 * Adds a single URL string to CustomizableChart and carries it through XML after the base content,
 * writing a VER element and then a URL element.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;


using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class WebForm : CustomizableChart
    {
        private const Byte VER = 0;
        [JsonProperty]
        [ChartProperty("URL", ChartPropertyDataType.LongStringValue)]
        public string URL { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {

            base.OnXmlDeserialize(node);
            foreach (XElement item in node.Elements())
            {
                String itemName = item.Name.ToString();
                // Each matching element overwrites URL in turn, so with duplicates the last one
                // wins; if there is none, URL keeps its current value.
                if (IsEqual(itemName, "URL"))
                {
                    this.URL = item.Value;
                }
            }

        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "URL", URL);

        }

    }


}
