/*
 * Carries login data for an extended data connection: identifiers, a KVValue string, a URL and an
 * array of ZALVITRADictionaryEntry items. It round-trips through XML with the base class hooks,
 * storing each entry as the text of its own child element inside a ClientKVValues container and
 * parsing that text back into new entries on load.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ExtendedDataConnectionLogin : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        [FIDatatableColumnMapping("EDCIID")]
        public string EDCIID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [FIDatatableColumnMapping("KVValue")]
        public string KVValue { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("URL")]
        public string URL { get; set; }

        [JsonProperty]
        public ZALVITRADictionaryEntry[] ClientKVValues { get; set; }

        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unmatched element names, including VER, are skipped, and a repeated element leaves
            // the last value.
            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "EDCIID"))
                {
                    this.EDCIID = prop.Value;
                }

                else if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }

                else if (IsEqual(templateTag, "KVValue")) {
                    this.KVValue = prop.Value;
                }

                else if (IsEqual(templateTag, "URL"))
                {
                    this.URL = prop.Value;
                }

                else if (IsEqual(templateTag, "ClientKVValues"))
                {
                    var value = new List<ZALVITRADictionaryEntry>();

                    // Child names are not checked; each child's text must be a full XML element,
                    // and XElement.Parse throws otherwise.
                    foreach (XElement cInfoXML in prop.Elements())
                    {
                        var cInfoValue = cInfoXML.Value;
                        var cInfo = new ZALVITRADictionaryEntry();
                         cInfo.FillFromXml(XElement.Parse(cInfoValue));
                        value.Add(cInfo);
                    }

                    // The array replaces any earlier one and keeps the order of the child
                    // elements.
                    this.ClientKVValues = value.ToArray();
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "EDCIID", this.EDCIID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "KVValue", this.KVValue);
            WriteString(node, "URL", this.URL);

            // A null array writes no container and stays null on reload; an empty array writes an
            // empty container and reloads as an empty array.
            if (this.ClientKVValues != null)
            {
                var clientkvEnum = new XElement("ClientKVValues");
                node.Add(clientkvEnum);

                foreach (var item in this.ClientKVValues)
                {
                    // Each entry's XML is written as text so the loader can parse it back with
                    // XElement.Parse.
                    WriteString(clientkvEnum, "ZALVITRADictionaryEntry", item.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
