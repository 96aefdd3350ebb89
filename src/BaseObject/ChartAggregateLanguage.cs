/*
 * Holds the name of a chart aggregate in one language, linked to the aggregate and its chart by
 * their IIDs and carrying its own IID. Properties have JSON and column-mapping attributes. XML
 * output is the base content, then a VER element and one element per property. Input lets the base
 * read first, then copies the text of each recognised direct child by name.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartAggregateLanguage : DataTransferObject2
    {
        /// <summary>
        /// Emitted as the VER element with value 0, but no branch below reads it back.
        /// </summary>
        private const byte VER = 0;

        #region Data Mapping

        [Foresight.Data.FIDatatableColumnMapping("ChartAggregateName")]
        [JsonProperty]
        public string ChartAggregateName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public string LanguageCode { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ChartAggregateIID")]
        [JsonProperty]
        public string ChartAggregateIID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unknown elements are skipped, and missing ones leave their property unchanged. For
            // duplicates, the later element overwrites the earlier value.
            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "ChartAggregateName"))
                {
                    this.ChartAggregateName = element.Value;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(elementName, "LanguageCode"))
                {
                    this.LanguageCode = element.Value;
                }
                else if (IsEqual(elementName, "ChartAggregateIID"))
                {
                    this.ChartAggregateIID = element.Value;
                }
                else if (IsEqual(elementName, "ChartIID"))
                {
                    this.ChartIID = element.Value;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            // Each property written here has a branch of the same name above. A new property needs
            // both a write and a branch, or it will not survive a round trip.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartAggregateName", this.ChartAggregateName);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LanguageCode", this.LanguageCode);
            WriteString(node, "ChartAggregateIID", this.ChartAggregateIID);
            WriteString(node, "ChartIID", this.ChartIID);
        }
    }
}
