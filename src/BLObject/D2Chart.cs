/*
 * Abstract DimChart subtype that adds a list of X entries, an integer CreateXByPivot, the StarZero
 * flag, and format and label strings for a first and second Y axis. The X list is a wrapper
 * element whose children hold each ChartX's XML as text. The bool is stored as "1" or "0", and the
 * integer is read with Convert.ToInt32. Column2D and ColumnLine extend it without adding fields.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public abstract class D2Chart: DimChart
    {
        const byte VER = 0;

        /// <summary>
        /// The chart XS
        /// </summary>

        [JsonProperty]
        public List<ChartX> XS { get; set; }

        /// <summary>
        /// The chart CreateXByPivot
        /// </summary>
        [JsonProperty]
        [ChartProperty("CreateXByPivot", ChartPropertyDataType.IntValue)]
        public int CreateXByPivot { get; set; }

        /// <summary>
        /// TheStarZero
        /// </summary>
        [JsonProperty]
        [ChartProperty("StarZero", ChartPropertyDataType.BoolValue)]
        public bool StarZero { get; set; }

        /// <summary>
        /// YAxis format
        /// </summary>
        [JsonProperty]
        [ChartProperty("YAxisFormat", ChartPropertyDataType.StringValue)]
        public string YAxisFormat { get; set; }

        /// <summary>
        /// YAxisFormat2
        /// </summary>
        [JsonProperty]
        [ChartProperty("SecondYAxisFormat", ChartPropertyDataType.StringValue)]
        public string SecondYAxisFormat { get; set; }

        /// <summary>
        /// YAxisLabel
        /// </summary>
        [JsonProperty]
        [ChartProperty("YAxisLable", ChartPropertyDataType.StringValue)]
        public string YAxisLable { get; set; }

        /// <summary>
        /// YAxisLabel2
        /// </summary>
        [JsonProperty]
        [ChartProperty("SecondYAxisLable", ChartPropertyDataType.StringValue)]
        public string SecondYAxisLable { get; set; }

        /// <summary>
        /// Reads the base fields first. Each child then selects one branch by name, unknown names
        /// are skipped, and properties whose elements are missing keep their values.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";

                if (IsEqual(tmp, "XS"))
                {
                    // A fresh list replaces any previous XS. Children are parsed in document order
                    // whatever their element names, and malformed item text makes Parse throw
                    // before XS is assigned.
                    List<ChartX> xsTmp = new List<ChartX>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        ChartX tmpClass = new ChartX();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        xsTmp.Add(tmpClass);
                    }
                    this.XS = xsTmp;
                }
                else if (IsEqual(tmp, "CreateXByPivot"))
                {
                    // Empty or non-numeric text throws FormatException, and values outside the
                    // Int32 range throw OverflowException.
                    this.CreateXByPivot = Convert.ToInt32(name.Value);
                }
                else if (IsEqual(tmp, "StarZero"))
                {
                    // Only "1" reads as true. Any other text, including "true", reads as false.
                    this.StarZero = (name.Value == "1");
                }
                else if (IsEqual(tmp, "YAxisFormat"))
                {
                    this.YAxisFormat = name.Value;
                }
                else if (IsEqual(tmp, "SecondYAxisFormat"))
                {
                    this.SecondYAxisFormat = name.Value;
                }
                else if (IsEqual(tmp, "YAxisLable"))
                {
                    // These element names must match the ones written in OnXmlSerialize, spelling
                    // included, or the value is silently skipped on reading.
                    this.YAxisLable = name.Value;
                }
                else if (IsEqual(tmp, "SecondYAxisLable"))
                {
                    this.SecondYAxisLable = name.Value;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER + "");
            // A null XS writes no element, so XS stays unchanged when read back. An empty list
            // writes an empty XS wrapper and reads back as an empty list.
            if (this.XS != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("XS");
                node.Add(collNode);
                foreach (var item in this.XS)
                {
                    WriteString(collNode, "ChartX", item.ToXml() + "");
                }
            }
            // The int and the bool are written whatever their values, then the four strings, each
            // under the same name its deserialize branch checks.
            WriteInteger(node, "CreateXByPivot", this.CreateXByPivot);
            WriteString(node, "StarZero", this.StarZero ? "1" : "0");
            WriteString(node, "YAxisFormat", this.YAxisFormat);
            WriteString(node, "SecondYAxisFormat", this.SecondYAxisFormat);
            WriteString(node, "YAxisLable", this.YAxisLable);
            WriteString(node, "SecondYAxisLable", this.SecondYAxisLable);
        }
    }
}
