/*
 * Holds one data row tied to a chart pivot, keeping its value, display text and logic operator as
 * plain strings, and round-trips them through XML by overriding the base class's serialize hooks.
 * Every property is a string, so neither direction converts numbers and neither can fail on
 * parsing here.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartPivotData : DataTransferObject2
    {
        private const byte VER = 0x00;

        [FIDatatableColumnMapping("ChartPivotIID")]
        [JsonProperty]
        public string ChartPivotIID { get; set; }
        [FIDatatableColumnMapping("DisplayValue")]
        [JsonProperty]
        public string DisplayValue { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("LogicOperator")]
        [JsonProperty]
        public string LogicOperator { get; set; }
        [FIDatatableColumnMapping("PValue")]
        [JsonProperty]
        public string PValue { get; set; }

        #region Serialize
        /// <summary>
        /// Copies each matched child element's text unchanged; unknown tags are skipped, a repeated
        /// tag keeps the last value, and a missing one leaves the property null.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //root
            var root = node;
            foreach (var el in root.Elements())
            {
                string tagName = el.Name.ToString();
                if (IsEqual(tagName, "ChartPivotIID"))
                {
                    this.ChartPivotIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "DisplayValue"))
                {
                    this.DisplayValue = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IID"))
                {
                    this.IID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "LogicOperator"))
                {
                    this.LogicOperator = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "PValue"))
                {
                    this.PValue = el.Value;
                    continue;
                }
            }
        }

        /// <summary>
        /// Writes VER after the base content, then the five properties under the same tag names the
        /// reader matches, so renaming a tag on one side alone breaks the round trip.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            //root
            var root = node;

            //ver attribute
            WriteString(root, "VER", VER.ToString());

            WriteString(node, "ChartPivotIID", this.ChartPivotIID);
            WriteString(node, "DisplayValue", this.DisplayValue);
            WriteString(node, "IID", this.IID);
            WriteString(node, "LogicOperator", this.LogicOperator);
            WriteString(node, "PValue", this.PValue);
        }
        #endregion
    }
}
