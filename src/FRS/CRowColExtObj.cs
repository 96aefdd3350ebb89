/*
 * Carries three string IDs and an integer order, and converts them to and from XML child elements
 * on top of the base object's own XML handling. Writing adds a VER element taken from the class
 * constant, 0 here. Reading matches each child element by name, ignores names it does not know,
 * and leaves a property unchanged when its element is absent.
 */
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class CRowColExtObj : DataTransferObject2
    {
        [JsonProperty]
        public string RptIID { get; set; }
        [JsonProperty]
        public string RowColIID { get; set; }
        [JsonProperty]
        public string ExtIID { get; set; }
        [JsonProperty]
        public int OrderIndex { get; set; }

        const byte VER = 0;
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();
                // A present but empty or non-numeric OrderIndex element, such as
                // <OrderIndex></OrderIndex>, makes Convert.ToInt32 throw FormatException. An
                // absent one leaves OrderIndex as it was.
                if (IsEqual(name, "RptIID"))
                    RptIID = n.Value;
                else if (IsEqual(name, "RowColIID"))
                    RowColIID = n.Value;
                else if (IsEqual(name, "ExtIID"))
                    ExtIID = n.Value;
                else if (IsEqual(name, "OrderIndex"))
                    OrderIndex = Convert.ToInt32(n.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "RptIID", RptIID);
            WriteString(node, "RowColIID", RowColIID);
            WriteString(node, "ExtIID", ExtIID);
            WriteInteger(node, "OrderIndex", OrderIndex);
        }
    }
}
