/*
 * Describes one sort rule of a chart: the field, a direction kept as free text, a SortType enum
 * and an OrderIndex, linked to the chart by ChartIID and to another object by ObjectIID. It maps
 * to table columns through attributes, is exposed to Newtonsoft JSON and round-trips through XML
 * by overriding the base class's hooks.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartSort : DataTransferObject2
    {
        private const byte VER = 0x00;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("ObjectIID")]
        [JsonProperty]
        public string ObjectIID { get; set; }
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }
        [FIDatatableColumnMapping("SortDirection")]
        [JsonProperty]
        public string SortDirection { get; set; }
        [FIDatatableColumnMapping("SortField")]
        [JsonProperty]
        public string SortField { get; set; }
        [FIDatatableColumnMapping("SortType")]
        [JsonProperty]
        public SortType SortType { get; set; }

        #region Serialize
        /// <summary>
        /// Walks the child elements and assigns the one property whose tag matches; unknown tags
        /// are skipped, and absent ones leave null strings, OrderIndex 0 and SortType as enum value
        /// 0.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            //root
            var root = node;
            foreach (var el in root.Elements())
            {
                string tagName = el.Name.ToString();
                if (IsEqual(tagName, "ChartIID"))
                {
                    this.ChartIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "IID"))
                {
                    this.IID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "ObjectIID"))
                {
                    this.ObjectIID = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "OrderIndex"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-integer text, so a
                    // malformed OrderIndex stops the read.
                    this.OrderIndex = Convert.ToInt32(el.Value);
                    continue;
                }
                if (IsEqual(tagName, "SortDirection"))
                {
                    this.SortDirection = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "SortField"))
                {
                    this.SortField = el.Value;
                    continue;
                }
                if (IsEqual(tagName, "SortType"))
                {
                    // Cast to SortType without a check, so an undefined number is kept as is and
                    // written back unchanged.
                    int val = Convert.ToInt32(el.Value);
                    this.SortType = (SortType)val;
                    continue;
                }
            }
        }

        /// <summary>
        /// Writes VER after the base content, then the seven properties; SortType goes out as its
        /// integer so the reader's cast restores it.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            //root
            var root = node;

            //ver attribute
            WriteString(root, "VER", VER.ToString());

            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "ObjectIID", this.ObjectIID);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "SortDirection", this.SortDirection);
            WriteString(node, "SortField", this.SortField);
            WriteInteger(node, "SortType", (int)this.SortType);
        }
        #endregion
    }
}
