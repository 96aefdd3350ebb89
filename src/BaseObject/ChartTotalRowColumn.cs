/*
 * A data object holding three identifiers, a grid caption, an order index and a ChartTotalType.
 * Each property is tagged with FIDatatableColumnMapping under its own name, and each is copied to
 * and from XML after the base class has handled its part.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartTotalRowColumn : DataTransferObject2
    {
        const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public String ChartIID { get; set; }

        [FIDatatableColumnMapping("RowIID")]
        [JsonProperty]
        public String RowIID { get; set; }

        [FIDatatableColumnMapping("GridCaption")]
        [JsonProperty]
        public String GridCaption { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public Int32 OrderIndex { get; set; }

        /// <summary>
        /// Stored in XML as its integer value and cast back on read without a range check.
        /// </summary>
        [FIDatatableColumnMapping("TotalType")]
        [JsonProperty]
        public ChartTotalType TotalType { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement e in node.Elements())
            {
                string sName = e.Name.ToString();

                // Matching is by element name, in any order. Unmatched names such as VER are
                // skipped. Empty or non-numeric text in OrderIndex or TotalType makes
                // Convert.ToInt32 throw FormatException.
                if (IsEqual(sName, "IID"))
                    IID = e.Value;
                else if (IsEqual(sName, "ChartIID"))
                    ChartIID = e.Value;
                else if (IsEqual(sName, "RowIID"))
                    RowIID = e.Value;
                else if (IsEqual(sName, "GridCaption"))
                    GridCaption = e.Value;
                else if (IsEqual(sName, "OrderIndex"))
                    OrderIndex = Convert.ToInt32(e.Value);
                else if (IsEqual(sName, "TotalType"))
                    TotalType = (ChartTotalType)Convert.ToInt32(e.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "RowIID", RowIID);
            WriteString(node, "GridCaption", GridCaption);

            // The two numeric fields go through WriteInteger as counterparts of the
            // Convert.ToInt32 calls in OnXmlDeserialize, and the enum is cast to int first.
            WriteInteger(node, "OrderIndex", OrderIndex);
            WriteInteger(node, "TotalType", (int)TotalType);
        }
    }
}
