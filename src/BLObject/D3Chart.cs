/*
 * Extends DimChart with a default Y value, a list of ChartX entries, a ChartZ entry and a
 * CreateXByPivot integer, and carries them through XML and JSON. OnXmlSerialize writes the base
 * content first and then its own elements. OnXmlDeserialize lets the base read first, then scans
 * every child element for the names it knows. Nested ChartX and ChartZ objects are not kept as XML
 * children: each is turned to XML, made into a string and written as an element's text, so reading
 * must call XElement.Parse on that text to rebuild it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Newtonsoft.Json;


using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public abstract class D3Chart : DimChart
    {
        /// <summary>
        /// Format version written as the VER element; OnXmlDeserialize in this class has no branch
        /// that reads it.
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty]
        [ChartProperty("DefaultYIID", ChartPropertyDataType.StringValue)]
        public string  DefaultY { get; set; }

        [JsonProperty]
        public List<ChartX> XS { get; set; }

        [JsonProperty]
        public ChartZ Z { get; set; }

        [JsonProperty]
        [ChartProperty("CreateXByPivot", ChartPropertyDataType.IntValue)]
        public Int32 CreateXByPivot { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement item in node.Elements())
            {
                String itemName = item.Name.ToString();
                if (IsEqual(itemName, "DefaultY"))
                {
                    this.DefaultY = item.Value;
                }
                else if (IsEqual(itemName, "XS"))
                {
                    // A fresh list replaces XS whenever an XS element is present. An empty XS
                    // element therefore gives an empty list, while a missing one leaves XS
                    // unchanged.
                    List<ChartX> xList = new List<ChartX>();
                    foreach (XElement xEle in item.Elements())
                    {
                        String xProperties = xEle.Value;
                        ChartX x = new ChartX();
                        // Each child's text holds a whole serialized ChartX; the child's own
                        // element name is not checked.
                        x.FillFromXml(XElement.Parse(xProperties));
                        xList.Add(x);
                    }
                    this.XS = xList;
                }
                else if (IsEqual(itemName, "Z"))
                {
                    ChartZ z = new ChartZ();
                    z.FillFromXml(XElement.Parse(item.Value));
                    this.Z = z;
                }
                else if (IsEqual(itemName, "CreateXByPivot"))
                {
                    // Convert.ToInt32 throws on empty or non-numeric text such as "abc", which
                    // aborts the whole read.
                    this.CreateXByPivot = Convert.ToInt32(item.Value);
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DefaultY", this.DefaultY);

            // A null XS writes no XS element at all, and the reader then leaves XS untouched; an
            // empty list writes an empty XS element.
            if (this.XS != null)
            {
                XElement xNode = new XElement("XS");
                node.Add(xNode);
                foreach (ChartX item in this.XS)
                {
                    WriteString(xNode, "ChartX", item.ToXml().ToString());
                }
            }

            if (this.Z != null)
            {
                
                WriteString(node, "Z", this.Z.ToXml().ToString());

            }

            WriteInteger(node, "CreateXByPivot", this.CreateXByPivot);
        }

    }
}
