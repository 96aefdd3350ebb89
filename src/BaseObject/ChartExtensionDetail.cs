/*
 * Describes one drill-down step of a chart extension: the chart and extension it belongs to, the
 * value drilled into, and a source and destination packed into one integer. Src and Des are views
 * over DrilldownValueMode, so JSON carries those two while the data-table column and XML carry the
 * packed integer. The pivot value list travels only through XML, inside a container element.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ChartExtensionDetail : DataTransferObject2
    {
        /// <summary>
        /// Appends "Level" only when bMultilevel is set and src is X, Z or NameSeries. For example,
        /// ("Sales", X, true) gives "Sales-XLevel", and ("Sales", X, false) gives "Sales-X".
        /// </summary>
        public static string MakeFullName(string name, EDrilldownSrc src, bool bMultilevel)
        {
            return name + "-" + src + (bMultilevel && (src == EDrilldownSrc.X ||
                src == EDrilldownSrc.Z || src == EDrilldownSrc.NameSeries) ? "Level" : string.Empty);
        }

        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("ChartExtensionIID")]
        [JsonProperty]
        public string ChartExtensionIID { get; set; }


        [FIDatatableColumnMapping("DrilldownValue")]
        [JsonProperty]
        public string DrilldownValue { get; set; }

        /// <summary>
        /// The low 16 bits hold Src and the high 16 bits hold Des. Without JsonProperty, JSON
        /// rebuilds it through the Src and Des setters; each keeps the other half, so they can be
        /// set in either order.
        /// </summary>
        [FIDatatableColumnMapping("DrilldownValueMode")]
        public int DrilldownValueMode { get; set; }

        [JsonProperty]
        public EDrilldownSrc Src
        {
            get
            {
                return (EDrilldownSrc)(DrilldownValueMode & 0x0000FFFF);
            }
            set
            {
                // Clears the low half and ORs in value's low 16 bits. Setting 5 on 0x00020003
                // gives 0x00020005; any bits of value above 0xFFFF are dropped.
                DrilldownValueMode = (int)((DrilldownValueMode & 0xffff0000) |
                    ((UInt32)value & 0x0000ffff));
            }
        }
        [JsonProperty]
        public EDrilldownDes Des
        {
            get
            {
                // The high half is returned in place, not shifted down, so 0x00020003 yields
                // (EDrilldownDes)0x00020000, and Des members carry their bits above bit 15.
                return (EDrilldownDes)(DrilldownValueMode & 0xffff0000);
            }
            set
            {
                DrilldownValueMode = (int)((UInt32)value & 0xffff0000) |
                    (DrilldownValueMode & 0x0000ffff);
            }
        }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        [FIDatatableColumnMapping("PivotCaption")]
        [JsonProperty]
        public string PivotCaption { get; set; }

        [FIDatatableColumnMapping("PivotIID")]
        [JsonProperty]
        public string PivotIID { get; set; }

        /// <summary>
        /// Starts as an empty list, but the setter can store null, which OnXmlSerialize checks. It
        /// has no JsonProperty, so JSON leaves it out.
        /// </summary>
        private List<string> drilldownPivotValue = new List<string>();
        public List<string> DrillDownPivotValue
        {
            get { return drilldownPivotValue; }
            set { drilldownPivotValue = value; }
        }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var c in node.Elements())
            {
                string key = c.Name.ToString();
                if (IsEqual(key, "ChartExtensionIID"))
                    this.ChartExtensionIID = c.Value;
                else if (IsEqual(key, "DrilldownValue"))
                    this.DrilldownValue = c.Value;
                else if (IsEqual(key, "DrilldownValueMode"))
                    this.DrilldownValueMode = Convert.ToInt32(c.Value);
                else if (IsEqual(key, "IID"))
                    this.IID = c.Value;
                else if (IsEqual(key, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(c.Value);
                else if (IsEqual(key, "PivotCaption"))
                    this.PivotCaption = c.Value;
                else if (IsEqual(key, "PivotIID"))
                    this.PivotIID = c.Value;
                else if (IsEqual(key, "ChartIID"))
                    this.ChartIID = c.Value;
                else if (IsEqual(key, "drilldownPivotValues"))
                {
                    // Every child of the container is taken, whatever its name, and the new list
                    // replaces the old one rather than adding to it.
                    List<string> list = new List<string>();
                    foreach (var c2 in c.Elements())
                    {
                        list.Add(c2.Value);
                    }
                    this.drilldownPivotValue = list;
                }
            }

        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartExtensionIID", this.ChartExtensionIID);
            WriteString(node, "DrilldownValue", this.DrilldownValue);
            WriteInteger(node, "DrilldownValueMode", this.DrilldownValueMode);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "PivotCaption", this.PivotCaption);
            WriteString(node, "PivotIID", this.PivotIID);
            WriteString(node, "ChartIID", this.ChartIID);

            // A null list writes no container, and an empty list writes an empty one. Both read
            // back as an empty list.
            if (this.drilldownPivotValue != null)
            {
                var c1 = new System.Xml.Linq.XElement("drilldownPivotValues");
                node.Add(c1);
                foreach (var item in this.drilldownPivotValue)
                {
                    WriteString(c1, "drilldownPivotValue", item);
                }
            }
        }
    }
}
