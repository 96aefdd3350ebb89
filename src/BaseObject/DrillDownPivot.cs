/*
 * Holds one drill-down pivot entry and round-trips it through XML by overriding the
 * OnXmlDeserialize and OnXmlSerialize hooks, each of which calls the base hook before handling its
 * own child elements. A single 32-bit field carries two settings: Src lives in the low 16 bits and
 * Des in the high 16 bits, while DrilldownValueMode exposes the whole packed word as an int for
 * storage. MakeFullName is a standalone helper that builds a name string from a source kind.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Foresight.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DrillDownPivot : DataTransferObject2
    {
        /// <summary>
        /// Written out as the VER element; the reader has no branch for VER, so it is skipped on
        /// load.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// Packed word: the low 16 bits are the Src value and the high 16 bits the Des value; both
        /// properties below read and write slices of it.
        /// </summary>
        private uint _DrilldownValueMode;

        [JsonProperty]
        [FIDatatableColumnMapping("DrillDownIID")]
        public string DrillDownIID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("DrilldownValue")]
        public string DrilldownValue { get; set; }

        /// <summary>
        /// Reinterprets the packed word as a signed int and back, so a word with the top bit set
        /// reads as negative: 0xFFFF0001 gives -65535, and setting -1 stores 0xFFFFFFFF.
        /// </summary>
        [FIDatatableColumnMapping("DrilldownValueMode")]
        public int DrilldownValueMode {
            get { return (int)(this._DrilldownValueMode); }
            set { this._DrilldownValueMode = (uint)value; }
        }

        /// <summary>
        /// Reads only the low 16 bits; the setter keeps the high half untouched and stores just the
        /// low 16 bits of the new value, so a Src above 0xFFFF loses its upper bits.
        /// </summary>
        [JsonProperty]
        public EDrilldownSrc Src {
            get { return (EDrilldownSrc)(int)(0x0000ffff & this._DrilldownValueMode); }
            set { this._DrilldownValueMode = (this._DrilldownValueMode&0xffff0000) | ((uint)((int)value & 0x0000ffff)); }
        }

        /// <summary>
        /// The high half is masked but not shifted, so Des values are read and written at their
        /// full position: the word 0x00020003 gives Des 0x20000 and Src 3. A Des value below
        /// 0x10000 is masked to zero on set.
        /// </summary>
        [JsonProperty]
        public EDrilldownDes Des {
            get { return (EDrilldownDes)(int)(0xffff0000 & this._DrilldownValueMode); }
            set { this._DrilldownValueMode = ((uint)(int)value & 0xffff0000) | (this._DrilldownValueMode & 0x0000ffff); }
        }

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("OrderIndex")]
        public int OrderIndex { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("PivotCaption")]
        public string PivotCaption { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("PivotIID")]
        public string PivotIID { get; set; }
        
        private List<string> drilldownPivotValue = new List<string>();
        public List<string> DrillDownPivotValue { get; set; }

        /// <summary>
        /// Appends the enum's text form after a hyphen, and adds "Level" only when bMultilevel is
        /// true and src is X, Z or NameSeries; e.g. ("Sales", EDrilldownSrc.X, true) gives
        /// "Sales-XLevel", while bMultilevel false gives "Sales-X".
        /// </summary>
        public static string MakeFullName(string name, EDrilldownSrc src, bool bMultilevel) {
            return name 
                + "-" + src 
                + ((bMultilevel && (src == EDrilldownSrc.X || src == EDrilldownSrc.Z || src == EDrilldownSrc.NameSeries)) ? "Level" : string.Empty);
        }


        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Each child element is matched by name; elements that match no branch, including VER,
            // are ignored, and a later duplicate overwrites an earlier one.
            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "DrillDownIID"))
                {
                    this.DrillDownIID = prop.Value;
                }
                else if (IsEqual(templateTag, "DrilldownValue"))
                {
                    this.DrilldownValue = prop.Value;
                }
                else if (IsEqual(templateTag, "DrilldownValueMode"))
                {
                    // The stored integer is the whole packed word, so this restores Src and Des
                    // together; Convert.ToInt32 throws on empty or non-numeric text.
                    this.DrilldownValueMode = Convert.ToInt32(prop.Value);
                }
                else if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }
                else if (IsEqual(templateTag, "OrderIndex"))
                {
                    this.OrderIndex = Convert.ToInt32(prop.Value);
                }
                else if (IsEqual(templateTag, "PivotCaption"))
                {
                    this.PivotCaption = prop.Value;
                }
                else if (IsEqual(templateTag, "PivotIID"))
                {
                    this.PivotIID = prop.Value;
                }
                else if (IsEqual(templateTag, "DrillDownPivotValues"))
                {
                    // The child elements' text is collected in document order without checking
                    // their names, and the new list replaces any earlier one.
                    var DrillDownPivotValues = new List<string>();
                    foreach (XElement drillDownPivotValueXML in prop.Elements()) {
                        DrillDownPivotValues.Add(drillDownPivotValueXML.Value);
                    }

                    this.DrillDownPivotValue = DrillDownPivotValues;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DrillDownIID", this.DrillDownIID);
            WriteString(node, "DrilldownValue", this.DrilldownValue);
            WriteInteger(node, "DrilldownValueMode", this.DrilldownValueMode);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "PivotCaption", this.PivotCaption);
            WriteString(node, "PivotIID", this.PivotIID);

            // A null list writes no container, so the property stays null after reload; an empty
            // list writes an empty container, which reloads as an empty list.
            if (this.DrillDownPivotValue != null)
            {
                var drilldownPivotValuesXML = new XElement("DrillDownPivotValues");
                node.Add(drilldownPivotValuesXML);

                foreach (var value in this.DrillDownPivotValue)
                {
                    WriteString(drilldownPivotValuesXML, "DrillDownPivotValue", value);
                }
            }
       }
        #endregion
    }
}
