/*
 * Describes a URL target for a drill-down: a base address, a generator id, a type, an order index
 * and a list of parameter values, with each scalar mapped to a data table column. Scalars are
 * written and read as named elements. The parameter list is nested: each DrilldownUrlParamValues
 * is turned into its own XML, stored as the text of a child element under UrlParams, and parsed
 * back into a new object on read. The list has no column mapping, so only the JSON and XML paths
 * carry it.
 */
using System;
using System.Collections.Generic;
using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DrilldownForUrl : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("UrlGeneratorID")]
        [JsonProperty]
        public string UrlGeneratorID { get; set; }

        [FIDatatableColumnMapping("BaseAddress")]
        [JsonProperty]
        public string BaseAddress { get; set; }

        [FIDatatableColumnMapping("DrilldownIID")]
        [JsonProperty]
        public string DrilldownIID { get; set; }

        [FIDatatableColumnMapping("Type")]
        [JsonProperty]
        public EMDrilldownForUrl Type { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        /// <summary>
        /// Null unless set or read from XML. A null list is not written at all, while an empty list
        /// is written as an empty UrlParams element and read back as an empty list.
        /// </summary>
        [JsonProperty]
        public List<DrilldownUrlParamValues> UrlParams { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "IID"))
                {
                    IID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "UrlGeneratorID"))
                {
                    UrlGeneratorID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "BaseAddress"))
                {
                    BaseAddress = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DrilldownIID"))
                {
                    DrilldownIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "Type"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text; other
                    // numbers are cast to EMDrilldownForUrl without a range check.
                    var tempDrilDownForUrl = Convert.ToInt32(element.Value); 
                    Type = (EMDrilldownForUrl) tempDrilDownForUrl;
                    continue;
                }
                else if (IsEqual(elementName, "OrderIndex"))
                {
                    OrderIndex = Convert.ToInt32(element.Value);
                    continue;
                }
                else if (IsEqual(elementName, "UrlParams"))
                {
                    // A fresh list is built and assigned only once all children are parsed, so a
                    // failure inside the loop leaves any earlier UrlParams value in place. A
                    // second UrlParams element replaces the first list rather than adding to it.
                    var tempUrlParams = new List<DrilldownUrlParamValues>();
                    foreach (XElement item in element.Elements())
                    {
                        // The child's text is itself XML, the serialized parameter object, so it
                        // is parsed with XElement.Parse and handed to FillFromXml; text that is
                        // not well-formed XML throws.
                        var tempData = item.Value;
                        DrilldownUrlParamValues tempDrilldownUrlParamValues = new DrilldownUrlParamValues();
                        tempDrilldownUrlParamValues.FillFromXml(XElement.Parse(tempData));
                        tempUrlParams.Add(tempDrilldownUrlParamValues);
                    }
                    UrlParams = tempUrlParams;
                    continue;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "UrlGeneratorID", this.UrlGeneratorID);
            WriteString(node, "BaseAddress", this.BaseAddress);
            WriteString(node, "DrilldownIID", this.DrilldownIID);
            WriteInteger(node, "Type", (int)this.Type);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            if (UrlParams != null)
            {
                // The container is attached to node before its children are added; because
                // XElement is a reference type, items written into it afterwards still appear in
                // the output.
                XElement nodeUrlParams = new XElement("UrlParams");
                node.Add(nodeUrlParams);
                foreach (var item in UrlParams)
                {
                    // Each item's XML is flattened to a string and stored as element text, which
                    // the read side parses back. A null entry in the list throws here at ToXml.
                    WriteString(nodeUrlParams, "DrilldownUrlParamValues", item.ToXml().ToString());
                }
            }
        }
    }
}
