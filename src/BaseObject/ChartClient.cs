/*
 * A small chart descriptor holding an IID, a name, a description and a class name. Unlike the
 * neighbouring data objects, its properties carry only JSON attributes and no column mappings. The
 * XML round trip works like the others: base content first, then VER and the four strings out, and
 * a name-matched copy of each child's text in.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartClient : DataTransferObject2
    {
        private const byte VER = 0;

        #region Data Mapping

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string ChartName { get; set; }

        [JsonProperty]
        public string ChartDescription { get; set; }

        [JsonProperty]
        public string ChartClassName { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Only the four names below are read. VER and unknown elements are skipped, and
            // missing ones leave the property unchanged.
            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(elementName, "ChartName"))
                {
                    this.ChartName = element.Value;
                }
                else if (IsEqual(elementName, "ChartDescription"))
                {
                    this.ChartDescription = element.Value;
                }
                else if (IsEqual(elementName, "ChartClassName"))
                {
                    this.ChartClassName = element.Value;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is emitted as "0" from the byte constant, and no reader here checks it.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ChartName", this.ChartName);
            WriteString(node, "ChartDescription", this.ChartDescription);
            WriteString(node, "ChartClassName", this.ChartClassName);
        }
    }
}
