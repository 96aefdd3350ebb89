/*
 * Describes one drill-down target on the Y side and round-trips it through XML. Map holds a JSON
 * text of key/value entries, and Maps is a list view over that same text: setting Maps serializes
 * the list into Map, and reading Maps parses Map afresh each time. The XML form stores the raw Map
 * text, so the list survives a reload without being rebuilt.
 */
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DrillDownY : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        [FIDatatableColumnMapping("DestYCaption")]
        public string DestYCaption { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("DrillDownIID")]
        public string DrillDownIID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("IsFixedString")]
        public bool IsFixedString { get; set; }

        /// <summary>
        /// Shared backing text for both Map and Maps; an empty string means no entries.
        /// </summary>
        private string _Map;
        [JsonProperty]
        [FIDatatableColumnMapping("Map")]
        public string Map
        {
            get { return _Map; }
            set { _Map = value; }
        }

        [JsonIgnore]
        public List<System.Collections.DictionaryEntry> Maps {
            // Null and empty lists both store an empty string rather than "[]", so reading Maps
            // afterwards yields an empty list either way.
            set {
                if (value == null)
                {
                    _Map = "";
                }
                else if (value.Count == 0)
                {
                    _Map = "";
                }
                else
                {
                    _Map = Newtonsoft.Json.JsonConvert.SerializeObject(value);
                }
            }

            // Each read builds a new list from the JSON, so changes to the returned list are not
            // kept until the list is assigned back to Maps.
            get
            {
                if (string.IsNullOrEmpty(_Map))
                {
                    return new List<System.Collections.DictionaryEntry>();
                }
                else
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<List<System.Collections.DictionaryEntry>>(_Map);
                }
            }
        }

        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "DestYCaption"))
                {
                    this.DestYCaption = prop.Value;
                }

                else if (IsEqual(templateTag, "DrillDownIID"))
                {
                    this.DrillDownIID = prop.Value;
                }

                else if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }

                else if (IsEqual(templateTag, "IsFixedString"))
                {
                    // Only the exact text "1" gives true; "0", "true" or an empty value all give
                    // false, matching the "1"/"0" written on save.
                    this.IsFixedString = prop.Value == "1";
                }

                else if (IsEqual(templateTag, "Map"))
                {
                    this.Map = prop.Value;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DestYCaption", this.DestYCaption);
            WriteString(node, "DrillDownIID", this.DrillDownIID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "IsFixedString", this.IsFixedString ? "1" : "0");
            WriteString(node, "Map", this.Map);
        }
        #endregion
    }
}
