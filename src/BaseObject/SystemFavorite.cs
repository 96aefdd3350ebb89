/*
 * Data object for a saved favorite, holding names, icon and target URLs, an IID, a parameter
 * string and a root value, with JSON attributes on every property and column-mapping attributes on
 * all but Root. OnXmlSerialize writes a VER element and then one element per property.
 * OnXmlDeserialize walks the node's children and assigns each child whose name matches a property.
 * Both call the base implementation first, so base-class content is handled before this class's
 * own elements.
 */
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class SystemFavorite : DataTransferObject2
    {
        /// <summary>
        /// Format version, written as the VER element on output; the read loop has no branch for
        /// it, so it is skipped on input.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("FavoriteName")]
        [JsonProperty]
        public string FavoriteName
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("IcoURL")]
        [JsonProperty]
        public string IcoURL
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParamString")]
        [JsonProperty]
        public string ParamString
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("SystemName")]
        [JsonProperty]
        public string SystemName
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("URL")]
        [JsonProperty]
        public string URL
        {
            set;
            get;
        }
        /// <summary>
        /// Root has no column mapping, so only JSON and the XML methods below carry it.
        /// </summary>
        [JsonProperty]
        public string Root
        {
            set;
            get;
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Each child is compared with every name, so an unknown element is ignored and a
            // missing one leaves its property as it was. A repeated element ends up with its last
            // value.
            foreach (XElement element in node.Elements())
            {
                var nodeName = element.Name.ToString();
                if (IsEqual(nodeName, "FavoriteName"))
                {
                    this.FavoriteName = element.Value;
                }
                if (IsEqual(nodeName, "IcoURL"))
                {
                    this.IcoURL = element.Value;
                }
                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = element.Value;
                }
                if (IsEqual(nodeName, "ParamString"))
                {
                    this.ParamString = element.Value;
                }
                if (IsEqual(nodeName, "SystemName"))
                {
                    this.SystemName = element.Value;
                }
                if (IsEqual(nodeName, "URL"))
                {
                    this.URL = element.Value;
                }
                if (IsEqual(nodeName, "Root"))
                {
                    this.Root = element.Value;
                }

            }

        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "FavoriteName", FavoriteName);
            WriteString(node, "IcoURL", IcoURL);
            WriteString(node, "IID", IID);
            WriteString(node, "ParamString", ParamString);
            WriteString(node, "SystemName", SystemName);
            WriteString(node, "URL", URL);
            WriteString(node, "Root", Root);

        }
    }
}
