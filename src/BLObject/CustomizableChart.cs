/*
 * Abstract chart type built on ChartItem that holds scalar chart settings and several lists of
 * nested chart objects, and carries them through XML. Each scalar maps to one element: the bool
 * becomes "1" or "0", and the int is written with WriteInteger and read with Convert.ToInt32. Each
 * list becomes a wrapper element named after its property, whose children hold one item's XML as
 * text and are rebuilt through that item's FillFromXml. Reading scans every child by name, so the
 * element order in the XML does not affect the result.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public abstract class CustomizableChart: ChartItem
    {
        /// <summary>
        /// This level writes a VER of 0 alongside whatever ChartItem writes. Nothing in these
        /// methods reads VER back.
        /// </summary>
        const byte VER = 0;

        /// <summary>
        /// The chart title
        /// </summary>
        [JsonProperty]
        [ChartProperty("ChartTitle", ChartPropertyDataType.StringValue)]
        public string ChartTitle { get; set; }

        /// <summary>
        /// The chart DataTable Instance GUID
        /// </summary>
        [JsonProperty]
        [ChartProperty("DataTableIID", ChartPropertyDataType.StringValue)]
        public string DataTableIID { get; set; }


        /// <summary>
        /// The chart DefaultDrillDown
        /// </summary>
        [JsonProperty]
        [ChartProperty("DefaultDrillDown", ChartPropertyDataType.StringValue)]
        public string DefaultDrillDown { get; set; }

        /// <summary>
        /// The chart DrillDowns
        /// </summary>
        [JsonProperty]
        public List<ChartDrillDown> DrillDowns { get; set; }

        /// <summary>
        /// The chart Filters
        /// </summary>
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter> Filters { get; set; }

        /// <summary>
        /// The chart Pivots
        /// </summary>
        [JsonProperty]
        public List<ChartPivotStructure> Pivots { get; set; }

        /// <summary>
        /// The chart RefreshTimeSpan
        /// </summary>
        [JsonProperty]
        [ChartProperty("RefreshTimeSpan", ChartPropertyDataType.IntValue)]
        public int RefreshTimeSpan { get; set; }

        /// <summary>
        /// The chart YSs
        /// </summary>
        [JsonProperty]
        public List<ChartY> YS { get; set; }


        /// <summary>
        /// The chart PivotLinkage
        /// </summary>
        [JsonProperty]
        [ChartProperty("PivotLinkage", ChartPropertyDataType.BoolValue)]
        public bool PivotLinkage { get; set; }

        /// <summary>
        /// The chart The Param values
        /// </summary>
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartParamValue> ParamValues { get; set; }


        /// <summary>
        /// Reads the base fields first, then walks the children once. Each name selects one branch,
        /// unknown names are ignored, and a property with no element keeps its current value.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";

                if (IsEqual(tmp, "ChartTitle"))
                {
                    // Text properties take the element's text unchanged. An empty element gives an
                    // empty string, not null.
                    this.ChartTitle = name.Value;
                }
                else if (IsEqual(tmp, "DataTableIID"))
                {
                    this.DataTableIID = name.Value;
                }
                else if (IsEqual(tmp, "DefaultDrillDown"))
                {
                    this.DefaultDrillDown = name.Value;
                }
                else if (IsEqual(tmp, "DrillDowns"))
                {
                    // Each list branch builds a fresh list and assigns it only at the end, so any
                    // earlier list is replaced, not merged. If an item's text is not well-formed
                    // XML, Parse throws and the property keeps its previous value.
                    List<ChartDrillDown> drilldownsTmp = new List<ChartDrillDown>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        ChartDrillDown tmpClass = new ChartDrillDown();
                        // The child's element name is not checked: every child under DrillDowns is
                        // read as a ChartDrillDown.
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        drilldownsTmp.Add(tmpClass);
                    }
                    this.DrillDowns = drilldownsTmp;
                }
                else if (IsEqual(tmp, "Filters"))
                {
                    List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter> rowFiltersTmp = new List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter tmpClass = new DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        rowFiltersTmp.Add(tmpClass);
                    }
                    this.Filters = rowFiltersTmp;
                }
                else if (IsEqual(tmp, "Pivots"))
                {
                    List<ChartPivotStructure> PivotStructureTmp = new List<ChartPivotStructure>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        ChartPivotStructure tmpClass = new ChartPivotStructure();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        PivotStructureTmp.Add(tmpClass);
                    }
                    this.Pivots = PivotStructureTmp;
                }
                else if (IsEqual(tmp, "RefreshTimeSpan"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text, and
                    // OverflowException outside the Int32 range, for example on "2147483648".
                    this.RefreshTimeSpan = Convert.ToInt32(name.Value);
                }
                else if (IsEqual(tmp, "YS"))
                {
                    List<ChartY> YAxisesTmp = new List<ChartY>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        ChartY tmpClass = new ChartY();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        YAxisesTmp.Add(tmpClass);
                    }
                    this.YS = YAxisesTmp;
                }
                else if (IsEqual(tmp, "PivotLinkage"))
                {
                    // Only "1" gives true. "0", "true" and empty text all give false.
                    this.PivotLinkage = (name.Value == "1");
                }
                else if (IsEqual(tmp, "ParamValues"))
                {
                    // Parameter values appear in the list in the same order as their child
                    // elements.
                    List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartParamValue> paramValuesTmp = new List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartParamValue>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartParamValue tmpClass = new DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartParamValue();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        paramValuesTmp.Add(tmpClass);
                    }
                    this.ParamValues = paramValuesTmp;
                }
            }
        }

        /// <summary>
        /// Writes the base fields first, then this level's VER, then its own fields in a fixed
        /// order. Reading does not depend on that order.
        /// </summary>
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER + "");
            // Scalar fields are passed to WriteString every time, while each list is skipped when
            // it is null.
            WriteString(node, "ChartTitle", this.ChartTitle);
            WriteString(node, "DataTableIID", this.DataTableIID);
            WriteString(node, "DefaultDrillDown", this.DefaultDrillDown);
            // A null list produces no DrillDowns element, so reading back leaves DrillDowns
            // unchanged. An empty list produces an empty wrapper and reads back as an empty list.
            if (this.DrillDowns != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("DrillDowns");
                node.Add(collNode);
                foreach (var item in this.DrillDowns)
                {
                    // Each item's XML is stored as the text of one child, so it is escaped inside
                    // the wrapper and parsed again when read. The +"" turns a null ToXml result
                    // into an empty string.
                    WriteString(collNode, "ChartDrillDown", item.ToXml() + "");
                }
            }
            if (this.Filters != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("Filters");
                node.Add(collNode);
                foreach (var item in this.Filters)
                {
                    WriteString(collNode, "ChartFilter", item.ToXml() + "");
                }
            }
            if (this.Pivots != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("Pivots");
                node.Add(collNode);
                foreach (var item in this.Pivots)
                {
                    WriteString(collNode, "ChartPivotStructure", item.ToXml() + "");
                }
            }
            // The int and the bool have no null state, so they are always passed on, unlike the
            // lists.
            WriteInteger(node, "RefreshTimeSpan", this.RefreshTimeSpan);

            if (this.YS != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("YS");
                node.Add(collNode);
                foreach (var item in this.YS)
                {
                    WriteString(collNode, "ChartY", item.ToXml() + "");
                }
            }
            // True is stored as "1" and false as "0", the form the deserialize branch compares
            // against.
            WriteString(node, "PivotLinkage", this.PivotLinkage ? "1" : "0");
            
            if (this.ParamValues != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("ParamValues");
                node.Add(collNode);
                foreach (var item in this.ParamValues)
                {
                    WriteString(collNode, "ChartParamValue", item.ToXml() + "");
                }
            }
        }
    }
}
