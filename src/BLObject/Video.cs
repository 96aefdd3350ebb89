/*
 * Adds a single VideoUrl string to CustomizedChart and carries it through XML in an element named
 * "VideoUrl", written after the base fields and a VER element and read back as raw text.
 */
using System.Xml.Linq;
using Foresight.ServiceModel;
using ServiceModel = Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Video
    /// </summary>
    [JsonObject]
    public class Video : CustomizedChart
    {
        /// <summary>
        /// Emitted as "VER"; the reader only looks for "VideoUrl".
        /// </summary>
        const byte VER = 0;

        #region Property

        /// <summary>
        /// VideoUrl
        /// </summary>
        [JsonProperty]
        [ChartProperty("VideoUrl", ChartPropertyDataType.LongStringValue)]
        public string VideoUrl { get; set; }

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
                string stringName = child.Name.ToString();
                // The element name matches the ChartProperty key. The raw text is copied
                // unchanged, a repeated element overwrites the earlier one, and a missing one
                // leaves VideoUrl as it was.
                if (ServiceModel.DataTransferObject2.IsEqual(stringName, "VideoUrl"))
                {
                    this.VideoUrl = child.Value;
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
            ServiceModel.DataTransferObject2.WriteString(node, "VideoUrl", this.VideoUrl);

        }
        #endregion
    }
}
