/*
 * Holds a key/value entry made of SKey, SValue and a ValueType string, with CatalogIID and
 * ObjectIID references, its own IID, a description and a sort position, and converts it to and
 * from XML. SValue and ValueType are both carried as plain strings, and nothing here converts
 * SValue according to ValueType. Only OrderIndex is parsed as a number.
 */
using System;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class StyleValue : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("CatalogIID")]
        [JsonProperty]
        public string CatalogIID { get; set; }

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("ObjectIID")]
        [JsonProperty]
        public string ObjectIID { get; set; }

        [FIDatatableColumnMapping("SKey")]
        [JsonProperty]
        public string SKey { get; set; }

        [FIDatatableColumnMapping("SValue")]
        [JsonProperty]
        public string SValue { get; set; }

        [FIDatatableColumnMapping("ValueType")]
        [JsonProperty]
        public string ValueType { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Each child element updates at most one property, chosen by name; unknown names are
            // ignored, and a duplicate name overwrites the earlier value.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "CatalogIID"))
                {
                    CatalogIID = element.Value;
                }
                else if (IsEqual(typeName, "Description"))
                {
                    Description = element.Value;
                }
                else if (IsEqual(typeName, "IID"))
                {
                    IID = element.Value;
                }
                else if (IsEqual(typeName, "ObjectIID"))
                {
                    ObjectIID = element.Value;
                }
                else if (IsEqual(typeName, "SKey"))
                {
                    SKey = element.Value;
                }
                else if (IsEqual(typeName, "SValue"))
                {
                    // The value text is stored exactly as read, e.g. <SValue>12</SValue> yields
                    // the string "12", not a number.
                    SValue = element.Value;
                }
                else if (IsEqual(typeName, "ValueType"))
                {
                    ValueType = element.Value;
                }
                else if (IsEqual(typeName, "OrderIndex"))
                {
                    // Convert.ToInt32 throws on empty or non-digit text, so a bad OrderIndex stops
                    // the load and leaves the elements after it unread.
                    OrderIndex = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER precedes the fields on every save; reading skips it.
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "CatalogIID", CatalogIID);
            WriteString(node, "Description", Description);
            WriteString(node, "IID", IID);
            WriteString(node, "ObjectIID", ObjectIID);
            WriteString(node, "SKey", SKey);
            WriteString(node, "SValue", SValue);
            WriteString(node, "ValueType", ValueType);
            WriteInteger(node, "OrderIndex", OrderIndex);
        }
    }
}
