/*
 * Holds a workspace name and description for one LanguageCode, identified by IID and linked to its
 * workspace through WorkSpaceIID. The five string properties round-trip through XML as one element
 * each, named after the property. OnXmlSerialize appends them after the base's output, and
 * OnXmlDeserialize picks them back out of the same node by name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Each property's mapping string equals its own name, and the XML element names below use
    /// those same strings.
    /// </summary>
    [JsonObject]
    public class WorkSpaceLanguage : DataTransferObject2
    {
        private const Byte VER = 0x00;

        /// <summary>
        /// WorkSpaceDescription
        /// </summary>
        [FIDatatableColumnMapping("WorkSpaceDescription")]
        [JsonProperty]
        public String WorkSpaceDescription { get; set; }

        /// <summary>
        /// WorkSpaceName
        /// </summary>
        [FIDatatableColumnMapping("WorkSpaceName")]
        [JsonProperty]
        public String WorkSpaceName { get; set; }

        /// <summary>
        /// IID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        /// <summary>
        /// LanguageCode
        /// </summary>
        [FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public String LanguageCode { get; set; }

        /// <summary>
        /// WorkSpaceIID
        /// </summary>
        [FIDatatableColumnMapping("WorkSpaceIID")]
        [JsonProperty]
        public String WorkSpaceIID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Children are matched by name in any order. VER and unknown names are skipped, a
            // repeated name keeps its last value, and an empty element sets the property to an
            // empty string.
            for (Int32 i = 0; i < node.Elements().Count(); i++)
            {
                XElement currNode = node.Elements().ElementAt(i);

                String nodeName = currNode.Name.ToString();

                if (IsEqual(nodeName, "WorkSpaceDescription"))
                {
                    this.WorkSpaceDescription = currNode.Value;
                }

                else if (IsEqual(nodeName, "WorkSpaceName"))
                {
                    this.WorkSpaceName = currNode.Value;
                }

                else if (IsEqual(nodeName, "IID"))
                {
                    this.IID = currNode.Value;
                }

                else if (IsEqual(nodeName, "LanguageCode"))
                {
                    this.LanguageCode = currNode.Value;
                }

                else if (IsEqual(nodeName, "WorkSpaceIID"))
                {
                    this.WorkSpaceIID = currNode.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Writes VER as "0" first, then passes each property to WriteString whatever its
            // value; the read side ignores VER.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "WorkSpaceDescription", this.WorkSpaceDescription);
            WriteString(node, "WorkSpaceName", this.WorkSpaceName);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "WorkSpaceIID", this.WorkSpaceIID);
        }
    }
}
