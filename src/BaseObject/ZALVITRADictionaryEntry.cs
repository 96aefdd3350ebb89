using System;
using Foresight.ServiceModel;
using System.Security.Cryptography;
using Foresight.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// The ZALVITRADictionaryEntry
    /// </summary>
    [JsonObject]
    public class ZALVITRADictionaryEntry : DataTransferObject2
    {
		#region DataTransferObject2 Members
        //Version flag of this class
        private const byte VER = 0;


        /// <summary>
        /// The callback when loading data from xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            //always call base
            base.OnXmlDeserialize(node);

            // Child elements are matched by name, so their order in the XML does not matter;
            // unknown names, including the VER element, are skipped.
            foreach (XElement childEle in node.Elements())
            {
                string childEleName = childEle.Name.ToString();
                if (IsEqual(childEleName, "Key"))
                {
                    // A missing Key element leaves Key as it was; an empty element gives an empty
                    // string.
                    this.Key = childEle.Value;
                }
                else if (IsEqual(childEleName, "Value"))
                {
                    this.Value = childEle.Value;
                }
            }
        }

        /// <summary>
        /// The callback when write data to xml
        /// </summary>
        /// <param name="node">The xml node</param>
        protected override void OnXmlSerialize(XElement node)
        {
            //always call base
            base.OnXmlSerialize(node);

            //write the version number
            WriteString(node, "VER", VER.ToString());

			// Key and Value are written as plain strings, matching the names read back in
			// OnXmlDeserialize.
			WriteString(node, "Key", this.Key);
			WriteString(node, "Value", this.Value);
        }

        #endregion

        [JsonProperty]
        public String Key { get; set; }

        [JsonProperty]
        public String Value { get; set; }
    }
}
