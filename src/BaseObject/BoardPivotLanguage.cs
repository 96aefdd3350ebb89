/*
 * Carries one language-specific caption for a board pivot, keyed by its own IID and linked to a
 * pivot and a board by their IIDs, with JSON and column-mapping attributes on each property.
 * OnXmlSerialize lets the base write first, then adds a VER element followed by one child element
 * per property. OnXmlDeserialize lets the base read first, then walks the direct children and
 * copies the text of each recognised element into the matching property.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class BoardPivotLanguage : DataTransferObject2
    {
        /// <summary>
        /// Written out as the VER element on every serialize but never read back here, so 0 is the
        /// only format these methods produce.
        /// </summary>
        private const byte VER = 0;

        #region Data Mapping

        [Foresight.Data.FIDatatableColumnMapping("BoardPivotCaption")]
        [JsonProperty]
        public string BoardPivotCaption { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public string LanguageCode { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("BoardPivotIID")]
        [JsonProperty]
        public string BoardPivotIID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("BoardIID")]
        [JsonProperty]
        public string BoardIID { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unrecognised children, VER included, fall through every branch and are ignored. A
            // property whose element is absent keeps its current value, and if a name repeats, the
            // last occurrence wins.
            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "BoardPivotCaption"))
                {
                    this.BoardPivotCaption = element.Value;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(elementName, "LanguageCode"))
                {
                    this.LanguageCode = element.Value;
                }
                else if (IsEqual(elementName, "BoardPivotIID"))
                {
                    this.BoardPivotIID = element.Value;
                }
                else if (IsEqual(elementName, "BoardIID"))
                {
                    this.BoardIID = element.Value;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "BoardPivotCaption", this.BoardPivotCaption);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "BoardPivotIID", this.BoardPivotIID);
            WriteString(node, "BoardIID", this.BoardIID);
        }
    }
}
