/*
 * Adds no fields to D2Chart. The deserialize loop fetches each child's name without using it, so
 * the base does all the reading. Serialization appends VER with text "0" after the base output.
 */
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class Line2D : D2Chart
    {
        private const byte VER = 0;

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string xmlName = child.Name.ToString();
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", VER.ToString());

        }
    }
}
