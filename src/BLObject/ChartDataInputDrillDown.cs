/*
 * Carries the inputs of a chart drill-down request and converts them to and from an XElement, on
 * top of what DataTransferObject2's base handlers write and read. OnXmlSerialize writes each
 * property as a named child element. Nested objects become XML text stored as the element's value,
 * and lists and dictionaries become a wrapper element with one child per item. OnXmlDeserialize
 * reverses this by walking every child of the node, matching it by name, and re-parsing nested
 * text with XElement.Parse before calling FillFromXml. Because children are matched by name,
 * element order does not matter to the reader, and names it does not know are skipped.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartDataInputDrillDown : DataTransferObject2
    {
        /// <summary>
        /// Format version written as the VER element on serialize; its text is "0".
        /// </summary>
        private const byte VER = 0;

        public ChartDataInputDrillDown() : base() { }
        [JsonProperty]
        public ChartDrillDown DrillDown { get; set; }
        [JsonProperty]
        public bool RefreshDataImmediate { get; set; }
        [JsonProperty]
        public string ThisSelectedY { get; set; }
        [JsonProperty]
        public HierarchyParameter SelectedX { get; set; }
        [JsonProperty]
        public HierarchyParameter SelectedZ { get; set; }
        [JsonProperty]
        public List<PivotValue> PivotValues { get; set; }
        [JsonProperty]
        public bool PivotOrSelectedYChanged { get; set; }
        [JsonProperty]
        public List<ChartFilter> filter { get; set; }
        [JsonProperty]
        public int timeZoneOffset { get; set; }
        [JsonProperty]
        public string LangaugeID { get; set; }
        [JsonProperty]
        public Dictionary<string, object> Parameters { get; set; }
        /// <summary>
        /// UserIID and OriginalChartData have no JsonProperty attribute, but they take part in the
        /// XML round trip like the other properties.
        /// </summary>
        public string UserIID { get; set; }
        public DrillDownParameter OriginalChartData { get; set; }
        /// <summary>
        /// The base handler runs first; this loop then sees every child, including those the base
        /// wrote, and skips names not matched below. If a name repeats, the later element
        /// overwrites the earlier value.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string xmlName = child.Name.ToString();
                if (DataTransferObject2.IsEqual(xmlName, "DrillDown"))
                {
                    ChartDrillDown fiSerializableObject = new ChartDrillDown();
                    // The element text is itself a complete XML document produced by
                    // ChartDrillDown.ToXml on the write side, so it is parsed again here; text
                    // that is not well-formed XML makes XElement.Parse throw.
                    fiSerializableObject.FillFromXml(XElement.Parse(child.Value));
                    this.DrillDown = fiSerializableObject;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "RefreshDataImmediate")) { this.RefreshDataImmediate = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "ThisSelectedY")) { this.ThisSelectedY = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "SelectedX"))
                {
                    HierarchyParameter fiSerializableObject = new HierarchyParameter();
                    fiSerializableObject.FillFromXml(XElement.Parse(child.Value));
                    this.SelectedX = fiSerializableObject;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "SelectedZ"))
                {
                    HierarchyParameter fiSerializableObject = new HierarchyParameter();
                    fiSerializableObject.FillFromXml(XElement.Parse(child.Value));
                    this.SelectedZ = fiSerializableObject;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "PivotValues"))
                {
                    List<PivotValue> fiobjList = new List<PivotValue>();
                    // Each child of the wrapper holds one PivotValue as XML text, and child names
                    // are not checked, so document order becomes list order. An empty wrapper
                    // yields an empty list, while a missing wrapper leaves PivotValues as it was.
                    foreach (XElement objNode in child.Elements())
                    {
                        string xmlValue = objNode.Value;
                        PivotValue fiSerializableObject = new PivotValue();
                        fiSerializableObject.FillFromXml(XElement.Parse(xmlValue));
                        fiobjList.Add(fiSerializableObject);
                    }
                    PivotValues = fiobjList;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "PivotOrSelectedYChanged")) { this.PivotOrSelectedYChanged = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "filter"))
                {
                    List<ChartFilter> fiobjList = new List<ChartFilter>();
                    foreach (XElement objNode in child.Elements())
                    {
                        string xmlValue = objNode.Value;
                        ChartFilter fiSerializableObject = new ChartFilter();
                        fiSerializableObject.FillFromXml(XElement.Parse(xmlValue));
                        fiobjList.Add(fiSerializableObject);
                    }
                    filter = fiobjList;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "timeZoneOffset")) { this.timeZoneOffset = Convert.ToInt32(child.Value); }
                else if (DataTransferObject2.IsEqual(xmlName, "LangaugeID")) { this.LangaugeID = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "Parameters"))
                {

                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    // Each entry's key comes from its key attribute and its value from
                    // DeserializeObject. A missing key attribute throws NullReferenceException,
                    // and a repeated key makes Dictionary.Add throw ArgumentException.
                    foreach (XElement dictionaryNode in child.Elements())
                    {
                        SupportedTypes type = new SupportedTypes();
                        object objValue = DataTransferObject2.DeserializeObject(dictionaryNode, ref type);
                        dictionary.Add(dictionaryNode.Attribute("key").Value, objValue);
                    }
                    this.Parameters = dictionary;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "UserIID")) { this.UserIID = child.Value; }
                else if(DataTransferObject2.IsEqual(xmlName,"OriginalChartData"))
                {
                    DrillDownParameter fiSerializableObject = new DrillDownParameter();
                    fiSerializableObject.FillFromXml(XElement.Parse(child.Value));
                    this.OriginalChartData = fiSerializableObject;
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            // The version constant is written right after the base content, so the output always
            // contains a VER element with text "0".
            DataTransferObject2.WriteString(node, "VER", VER.ToString());
            // Nested objects that are null are left out entirely, so reading such output leaves
            // the property null and a null round-trips as null.
            if (DrillDown != null)
            {
                DataTransferObject2.WriteString(node, "DrillDown", DrillDown.ToXml().ToString());
            }
            // Booleans travel as "1" or "0", and the reader compares the text with "1" exactly:
            // true round-trips, while any other text, such as "true", reads back as false.
            DataTransferObject2.WriteString(node, "RefreshDataImmediate", this.RefreshDataImmediate ? "1" : "0");
            DataTransferObject2.WriteString(node, "ThisSelectedY", this.ThisSelectedY);
            if (SelectedX != null)
            {
                DataTransferObject2.WriteString(node, "SelectedX", SelectedX.ToXml().ToString());
            }
            if (SelectedZ != null)
            {
                DataTransferObject2.WriteString(node, "SelectedZ", SelectedZ.ToXml().ToString());
            }
            if (PivotValues != null)
            {
                // The wrapper is added to node before its items are written into it, so an empty
                // list produces an empty PivotValues element, which reads back as an empty list
                // rather than null.
                XElement item_PivotValues = new XElement("PivotValues");
                node.Add(item_PivotValues);
                foreach (PivotValue obj in PivotValues)
                {
                    DataTransferObject2.WriteString(item_PivotValues, "PivotValue", obj.ToXml().ToString());
                }
            }
            DataTransferObject2.WriteString(node, "PivotOrSelectedYChanged", this.PivotOrSelectedYChanged ? "1" : "0");
            if (filter != null)
            {
                XElement item_filter = new XElement("filter");
                node.Add(item_filter);
                foreach (ChartFilter obj in filter)
                {
                    DataTransferObject2.WriteString(item_filter, "ChartFilter", obj.ToXml().ToString());
                }
            }
            // timeZoneOffset is read back with Convert.ToInt32, so a value such as -120
            // round-trips; element text that is not an integer makes Convert.ToInt32 throw
            // FormatException.
            DataTransferObject2.WriteInteger(node, "timeZoneOffset", this.timeZoneOffset);
            DataTransferObject2.WriteString(node, "LangaugeID", this.LangaugeID);
            if (Parameters != null)
            {
                XElement item_Parameters = new XElement("Parameters");
                node.Add(item_Parameters);
                foreach (KeyValuePair<string, object> kvp in Parameters)
                {
                    // SerializeObject returns the element it writes under item_Parameters, and the
                    // key is set as an attribute on that element, which is where the reader looks
                    // for it.
                    DataTransferObject2.SerializeObject(item_Parameters, "object", kvp.Value).SetAttributeValue("key", kvp.Key);
                }
            }
            DataTransferObject2.WriteString(node, "UserIID", this.UserIID);
            if(OriginalChartData!=null)
            {
                DataTransferObject2.WriteString(node, "OriginalChartData", OriginalChartData.ToXml().ToString());
            }
        }
    }
}
