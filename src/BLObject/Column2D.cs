/*
 * Adds no fields to D2Chart. Its XML carries everything D2Chart writes, followed by this level's
 * own VER element with the value 0.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class Column2D: D2Chart
    {
        const byte VER = 0;
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER + "");
        }
    }
}
