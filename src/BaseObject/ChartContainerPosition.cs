/*
 * Holds a chart container's position, size and stacking value (left, top, width, height, z-index)
 * along with three identifier strings, and converts them to and from XML. OnXmlSerialize writes a
 * VER element and then one child element per property. OnXmlDeserialize reads those properties
 * back by element name, so the element names in the two methods must stay matched. Each property
 * also carries a column-mapping attribute with its own name, and the JSON attributes expose it to
 * Json.NET.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject()]
    public class ChartContainerPosition : DataTransferObject2
    {
        /// <summary>
        /// VER
        /// </summary>
        private const Byte VER = 0;

        [JsonProperty()]
        [FIDatatableColumnMapping("ChartContainerIID")]
        public System.String ChartContainerIID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ContainerHeight")]
        public System.Int32 ContainerHeight { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ContainerLeft")]
        public System.Int32 ContainerLeft { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ContainerTop")]
        public System.Int32 ContainerTop { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ContainerWidth")]
        public System.Int32 ContainerWidth { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("ContainerZIndex")]
        public System.Int32 ContainerZIndex { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("IID")]
        public System.String IID { get; set; }
        [JsonProperty()]
        [FIDatatableColumnMapping("UserIID")]
        public System.String UserIID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            // Base handling runs before this class's own fields are read from the children.
            base.OnXmlDeserialize(node);
            // Children are matched by name in any order. A name with no branch, including the VER
            // element written on serialize, is skipped. A repeated name keeps its last value, and
            // a missing one leaves the property unchanged.
            foreach (var item in node.Elements())
            {
                var name = item.Name.ToString();
                // The integer fields use Convert.ToInt32 with the current culture. An empty
                // element such as <ContainerTop/> gives "" and throws FormatException rather than
                // leaving 0.
                if (IsEqual(name, "ChartContainerIID"))
                    this.ChartContainerIID = item.Value;
                else if (IsEqual(name, "ContainerHeight"))
                    this.ContainerHeight = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ContainerLeft"))
                    this.ContainerLeft = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ContainerTop"))
                    this.ContainerTop = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ContainerWidth"))
                    this.ContainerWidth = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ContainerZIndex"))
                    this.ContainerZIndex = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "UserIID"))
                    this.UserIID = item.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // VER goes out as the text "0" ahead of the fields. OnXmlDeserialize has no branch for
            // it.
            WriteString(node, "VER", VER.ToString());
            // The element order here has no effect on reading, which matches by name.
            WriteString(node, "ChartContainerIID", this.ChartContainerIID);
            WriteInteger(node, "ContainerHeight", this.ContainerHeight);
            WriteInteger(node, "ContainerLeft", this.ContainerLeft);
            WriteInteger(node, "ContainerTop", this.ContainerTop);
            WriteInteger(node, "ContainerWidth", this.ContainerWidth);
            WriteInteger(node, "ContainerZIndex", this.ContainerZIndex);
            WriteString(node, "IID", this.IID);
            WriteString(node, "UserIID", this.UserIID);
        }
    }
}
