/*
 * Holds identifiers, a name, integer Color, Shape and OrderIndex codes and a list of
 * ScatterPlotFilter objects, and moves them between JSON, data-table column mappings and XML.
 * OnXmlSerialize writes each scalar as a child element after the base class output, then nests
 * each filter's XML text under a Filters element. OnXmlDeserialize walks the child elements by
 * name and rebuilds the filters by parsing that text.
 */
using System;
using System.Collections.Generic;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ScatterPlotStyle : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element on every save; no read branch matches VER, so loading skips
        /// it.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("Name")]
        [JsonProperty]
        public string Name { get; set; }

        [FIDatatableColumnMapping("Color")]
        [JsonProperty]
        public int Color { get; set; }


        [FIDatatableColumnMapping("Shape")]
        [JsonProperty]
        public int Shape { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }


        /// <summary>
        /// Has no column mapping attribute, so among the shown paths only JSON and the XML methods
        /// below carry the filters.
        /// </summary>
        [JsonProperty]
        public List<ScatterPlotFilter> Filters { get; set; }



        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unmatched names, including VER, are ignored; a repeated name keeps its last value,
            // and a property whose element is absent keeps its current value.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "IID"))
                {
                    IID = element.Value;
                }
                else if (IsEqual(typeName, "ChartIID"))
                {
                    ChartIID = element.Value;
                }
                else if (IsEqual(typeName, "Name"))
                {
                    Name = element.Value;
                }
                else if (IsEqual(typeName, "Color"))
                {
                    Color = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "Shape"))
                {
                    Shape = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "OrderIndex"))
                {
                    OrderIndex = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "Filters"))
                {
                    var tmpFilters = new List<ScatterPlotFilter>();
                    // Sub-element names are not checked; each child's text must itself be a
                    // complete XML document, or XElement.Parse throws.
                    foreach (var subElement in element.Elements())
                    {
                        var xmlData = subElement.Value;
                        var newt = new ScatterPlotFilter();
                        newt.FillFromXml(XElement.Parse(xmlData));
                        tmpFilters.Add(newt);
                    }
                    this.Filters = tmpFilters;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", IID);
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "Name", Name);
            WriteInteger(node, "Color", Color);
            WriteInteger(node, "Shape", Shape);
            WriteInteger(node, "OrderIndex", OrderIndex);

            // A null list writes no Filters element, so a new instance reads back null; an empty
            // list writes an empty Filters element that reads back as an empty list.
            if (this.Filters != null)
            {
                var xmlLines = new XElement("Filters");
                node.Add(xmlLines);
                foreach (var item in this.Filters)
                {
                    // Each filter is stored as its ToXml output in string form, which the read
                    // side turns back into an element with XElement.Parse.
                    WriteString(xmlLines, "ScatterPlotFilter", item.ToXml().ToString());
                }
            }
        }
    }
}
