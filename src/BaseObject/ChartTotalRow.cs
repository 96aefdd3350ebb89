/*
 * Holds a chart row record with a description and a visibility switch, tied to the chart by
 * ChartIID, and round-trips it through XML with the base class's hooks.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartTotalRow : DataTransferObject2
    {
        private const byte VER = 0x00;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }
        [FIDatatableColumnMapping("Visible")]
        [JsonProperty]
        public bool Visible { get; set; }

        #region Serialize
        /// <summary>
        /// Assigns matched child elements by tag; unknown tags are skipped and missing ones keep
        /// defaults, so an absent Visible element leaves false.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //root
            var root = node;
            foreach (var el in root.Elements())
            {
                string tagName = el.Name.ToString();
                if (IsEqual(tagName, "IID"))
                {
                    this.IID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ChartIID"))
                {
                    this.ChartIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "Description"))
                {
                    this.Description = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "Visible"))
                {
                    // Only the exact text "1" counts as true; "true", "0" or an empty element all
                    // give false.
                    this.Visible = el.Value == "1";
                    continue;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            //root
            var root = node;

            //ver attribute
            WriteString(root, "VER", VER.ToString());

            WriteString(node, "IID", this.IID);
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "Description", this.Description);
            // The bool is written as "1" or "0" text, the form the reader maps back to the same
            // value.
            WriteString(node, "Visible", this.Visible ? "1" : "0");
        }
        #endregion
    }
}
