/*
 * Adds one MessageStructure to SubscribeMessage and stores it as the text of a "Message" element,
 * written after the base fields and a VER element. Reading parses that text back into a new
 * MessageStructure.
 */
using System.Xml.Linq;
using Foresight.ServiceModel;
using ServiceModel = Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// SubscribeMessageStructure
    /// </summary>
    [JsonObject]
    public class SubscribeMessageStructure : SubscribeMessage
    {
        const byte VER = 0;

        #region Property

        /// <summary>
        /// Message
        /// </summary>
        [JsonProperty]
        public MessageStructure Message { get; set; }

        #endregion
        #region ...Methods...

        /// <summary>
        /// on xml deserialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string strName = child.Name.ToString();
                if (ServiceModel.DataTransferObject2.IsEqual(strName, "Message"))
                {
                    MessageStructure insideAttribute = new MessageStructure();
                    // The element text has to be a complete XML document; an empty or malformed
                    // "Message" element makes XElement.Parse throw.
                    insideAttribute.FillFromXml(XElement.Parse(child.Value));
                    this.Message = insideAttribute;
                }
            }
        }

        /// <summary>
        /// on xml serialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            XElement XMLVERElement = node;
            string VERName = "VER";
            byte VERValue = VER;
            ServiceModel.DataTransferObject2.WriteString(XMLVERElement, VERName, VERValue.ToString());
            // A null Message writes nothing, so reading leaves Message null.
            if (Message != null)
            {
                ServiceModel.DataTransferObject2.WriteString(node, "Message", Message.ToXml().ToString());
            }
        }
        #endregion
    }
}
