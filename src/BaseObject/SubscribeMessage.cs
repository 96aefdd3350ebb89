/*
 * Links a chart identifier, a record IID and a message identifier and converts them to and from
 * XML. All three are strings, so the XML holds them as element text with no conversion.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class SubscribeMessage : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// The column mapping uses the name ChartID while the XML element is ChartIID; MessageID
        /// and MessageIID below split the same way, so renaming one side leaves the other
        /// unchanged.
        /// </summary>
        [FIDatatableColumnMapping("ChartID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }


        [FIDatatableColumnMapping("MessageID")]
        [JsonProperty]
        public string MessageIID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unmatched elements, such as VER, are skipped.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "ChartIID"))
                {
                    ChartIID = element.Value;
                }
                else if (IsEqual(typeName, "IID"))
                {
                    IID = element.Value;
                }
                else if (IsEqual(typeName, "MessageIID"))
                {
                    MessageIID = element.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "IID", IID);
            WriteString(node, "MessageIID", MessageIID);
        }
    }
}
