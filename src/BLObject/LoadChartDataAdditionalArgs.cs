/*
 * Holds the arguments for loading chart data, such as preview data, pivot and axis selections,
 * filters and free-form parameters, and converts them to and from XML on top of
 * DataTransferObject2. Serialization writes scalars as text, booleans as "1" or "0", nested
 * objects as XML text inside an element, and collections as a wrapper with one child per item. Any
 * nested object or collection that is null is skipped. Deserialization walks the node's children
 * after the base handler, matches each by name, and rebuilds nested values by parsing their text
 * again and calling FillFromXml.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class LoadChartDataAdditionalArgs : DataTransferObject2
    {
        /// <summary>
        /// Format version; serialization always emits it as a VER element with text "0".
        /// </summary>
        private const byte VER = 0;

        [JsonProperty]
        public FIDataTable PreviewTargetYData { set; get; }
        [JsonProperty]
        public bool RefreshDataImmediate { set; get; }
        [JsonProperty]
        public List<PivotValue> PivotValues { set; get; }
        [JsonProperty]
        public String YIID { set; get; }
        [JsonProperty]
        public HierarchyParameter SelectedX { set; get; }
        [JsonProperty]
        public HierarchyParameter SelectedZ { set; get; }
        [JsonProperty]
        public Int32 timeZoneOffset { set; get; }
        [JsonProperty]
        public String LangaugeID { set; get; }
        [JsonProperty]
        public Boolean PivotOrSelectedYChanged { set; get; }
        [JsonProperty]
        public String ChartIID { set; get; }
        [JsonProperty]
        public BaseChartStructure Item { set; get; }
        [JsonProperty]
        public Boolean Preview { set; get; }
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter> filter { set; get; }
        [JsonProperty]
        public Boolean IsSaveFilter { set; get; }
        [JsonProperty]
        public Dictionary<String, Object> parameters { set; get; }
        /// <summary>
        /// FRPTRoot and UserIID carry no JsonProperty attribute, but they are written to and read
        /// from XML like the other fields.
        /// </summary>
        public String FRPTRoot { set; get; }
        public String UserIID { set; get; }
        
        /// <summary>
        /// Children are matched by name only, so order is free and unknown names are skipped; if a
        /// name repeats, the later element wins.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (System.Xml.Linq.XElement child in node.Elements())
            {
                string xmlName = child.Name.ToString();
                if (DataTransferObject2.IsEqual(xmlName, "PreviewTargetYData"))
                {
                    FIDataTable fiDataTable = new FIDataTable();
                    // PreviewTargetYData arrives as the text of FIDataTable.ToXml, so the text is
                    // parsed back into an element first; malformed text makes XElement.Parse
                    // throw.
                    fiDataTable.FillFromXml(System.Xml.Linq.XElement.Parse(child.Value));
                    PreviewTargetYData = fiDataTable;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "RefreshDataImmediate")) { this.RefreshDataImmediate = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "PivotValues"))
                {
                    List<PivotValue> fiobjList = new List<PivotValue>();
                    // One PivotValue per child in document order, and child element names are not
                    // checked. An empty wrapper gives an empty list, while an absent wrapper
                    // leaves PivotValues null on a new instance.
                    foreach (XElement objNode in child.Elements())
                    {
                        string xmlValue = objNode.Value;
                        PivotValue fiSerializableObject = new PivotValue();
                        fiSerializableObject.FillFromXml(System.Xml.Linq.XElement.Parse(xmlValue));
                        fiobjList.Add(fiSerializableObject);
                    }
                    PivotValues = fiobjList;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "YIID")) { this.YIID = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "SelectedX"))
                {
                    HierarchyParameter fiSerializableObject = new HierarchyParameter();
                    fiSerializableObject.FillFromXml(System.Xml.Linq.XElement.Parse(child.Value));
                    this.SelectedX = fiSerializableObject;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "SelectedZ"))
                {
                    HierarchyParameter fiSerializableObject = new HierarchyParameter();
                    fiSerializableObject.FillFromXml(System.Xml.Linq.XElement.Parse(child.Value));
                    this.SelectedZ = fiSerializableObject;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "timeZoneOffset")) { this.timeZoneOffset = Convert.ToInt32(child.Value); }
                else if (DataTransferObject2.IsEqual(xmlName, "LangaugeID")) { this.LangaugeID = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "PivotOrSelectedYChanged")) { this.PivotOrSelectedYChanged = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "ChartIID")) { this.ChartIID = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "Item"))
                {
                    BaseChartStructure fiSerializableObject = new BaseChartStructure();
                    // The target type here is always BaseChartStructure, so that type's
                    // FillFromXml decides which parts of the text are read.
                    fiSerializableObject.FillFromXml(System.Xml.Linq.XElement.Parse(child.Value));
                    this.Item = fiSerializableObject;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "Preview")) { this.Preview = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "filter"))
                {
                    List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter> fiobjList = new List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter>();
                    foreach (XElement objNode in child.Elements())
                    {
                        string xmlValue = objNode.Value;
                        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter fiSerializableObject = new DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter();
                        fiSerializableObject.FillFromXml(System.Xml.Linq.XElement.Parse(xmlValue));
                        fiobjList.Add(fiSerializableObject);
                    }
                    filter = fiobjList;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "IsSaveFilter")) { this.IsSaveFilter = child.Value == "1"; }
                else if (DataTransferObject2.IsEqual(xmlName, "parameters"))
                {                    
                    Dictionary<String, Object> dictionary = new Dictionary<string, object>();
                    // Each entry's key comes from its key attribute and its value from
                    // DeserializeObject. A missing attribute throws NullReferenceException, and a
                    // repeated key makes Dictionary.Add throw ArgumentException.
                    foreach (XElement dictionaryNode in child.Elements())
                    {
                        SupportedTypes type = new SupportedTypes();
                        object objValue = DataTransferObject2.DeserializeObject(dictionaryNode, ref type);
                        dictionary.Add(dictionaryNode.Attribute("key").Value, objValue);
                    }
                    this.parameters = dictionary;
                }
                else if (DataTransferObject2.IsEqual(xmlName, "FRPTRoot")) { this.FRPTRoot = child.Value; }
                else if (DataTransferObject2.IsEqual(xmlName, "UserIID")) { this.UserIID = child.Value; }

            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            // VER goes directly after the base content, ahead of this class's own fields.
            DataTransferObject2.WriteString(node, "VER", VER.ToString());
            if (PreviewTargetYData != null)
            {
                DataTransferObject2.WriteString(node, "PreviewTargetYData", PreviewTargetYData.ToXml().ToString());
            }
            DataTransferObject2.WriteString(node, "RefreshDataImmediate", this.RefreshDataImmediate ? "1" : "0");
            if (PivotValues != null)
            {
                XElement item_PivotValues = new XElement("PivotValues");
                node.Add(item_PivotValues);
                foreach (PivotValue obj in PivotValues)
                {
                    DataTransferObject2.WriteString(item_PivotValues, "PivotValue", obj.ToXml().ToString());
                }
            }
            DataTransferObject2.WriteString(node, "YIID", this.YIID);
            if (SelectedX != null)
            {
                DataTransferObject2.WriteString(node, "SelectedX", SelectedX.ToXml().ToString());
            }
            if (SelectedZ != null)
            {
                DataTransferObject2.WriteString(node, "SelectedZ", SelectedZ.ToXml().ToString());
            }
            // WriteInteger output is read back with Convert.ToInt32, so an offset such as 330
            // round-trips, while non-numeric text throws FormatException on read.
            DataTransferObject2.WriteInteger(node, "timeZoneOffset", this.timeZoneOffset);
            DataTransferObject2.WriteString(node, "LangaugeID", this.LangaugeID);
            DataTransferObject2.WriteString(node, "PivotOrSelectedYChanged", this.PivotOrSelectedYChanged ? "1" : "0");
            DataTransferObject2.WriteString(node, "ChartIID", this.ChartIID);
            if (Item != null)
            {
                DataTransferObject2.WriteString(node, "Item", Item.ToXml().ToString());
            }
            // Preview, like RefreshDataImmediate, PivotOrSelectedYChanged and IsSaveFilter, reads
            // as true only when the text is exactly "1", so "true" or "True" would read back as
            // false.
            DataTransferObject2.WriteString(node, "Preview", this.Preview ? "1" : "0");
            if (filter != null)
            {
                // The wrapper is attached before items are written, so an empty filter list still
                // emits a filter element and reads back as an empty list rather than null.
                XElement item_filter = new XElement("filter");
                node.Add(item_filter);
                foreach (DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter obj in filter)
                {
                    DataTransferObject2.WriteString(item_filter, "ChartFilter", obj.ToXml().ToString());
                }
            }
            DataTransferObject2.WriteString(node, "IsSaveFilter", this.IsSaveFilter ? "1" : "0");
            if (parameters != null)
            {
                XElement item_parameters = new XElement("parameters");
                node.Add(item_parameters);
                foreach (KeyValuePair<String, Object> kvp in parameters)
                {
                    // SerializeObject returns the element it wrote, and the key is set as that
                    // element's key attribute, which is where the reader looks for it.
                    DataTransferObject2.SerializeObject(item_parameters, "object", kvp.Value).SetAttributeValue("key", kvp.Key);
                }
            }
            DataTransferObject2.WriteString(node, "FRPTRoot", this.FRPTRoot);
            // FRPTRoot and UserIID are written last, but since reading matches names, their
            // position has no effect on deserialization.
            DataTransferObject2.WriteString(node, "UserIID", this.UserIID);
        }
    }
}
