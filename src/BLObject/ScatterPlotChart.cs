/*
 * Holds a scatter plot's settings on top of DimChart and converts them to and from XML.
 * Serializing writes the base fields first, then a VER element, then each nested object or list as
 * XML text inside its own element, and ends with the three flags and the angle. Deserializing also
 * lets the base read first. It then walks every child element and matches it by name, parsing the
 * embedded text back into new ChartX, ScatterTargetStructure, ChartY and ScatterPlotStyle objects.
 * A round trip works only while both methods use the same element names and nesting.
 */
using System;
using System.Collections.Generic;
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
	/// ScatterPlotChart
	/// </summary>
	[JsonObject]
	public class ScatterPlotChart : DimChart
	{
		/// <summary>
		/// Written as the "VER" element by OnXmlSerialize; OnXmlDeserialize here has no branch for
		/// that name, so reading passes over it.
		/// </summary>
		const byte VER = 0;

		#region Property

        /// <summary>
        /// 系列名称
        /// </summary>
        [JsonProperty]
        public ChartX SeriesName { get; set; }

        /// <summary>
        /// 散点图目标
        /// </summary>
        [JsonProperty]
        public List<ScatterTargetStructure> Targets { get; set; }

        /// <summary>
        /// 扩展性使用的X和Y
        /// </summary>
        [JsonProperty]
        public List<ChartY> SXS { get; set; }

        /// <summary>
        /// 散点图样式
        /// </summary>
        [JsonProperty]
        public List<ScatterPlotStyle> XYStyles { get; set; }

        /// <summary>
        /// 系列名称是否使用自定义角度？
        /// </summary>
        [JsonProperty]
        [ChartProperty("CanSeriesNameDisplayWithAngle", ChartPropertyDataType.BoolValue)]
        public bool CanSeriesNameDisplayWithAngle { get; set; }

        /// <summary>
        /// 系列名称角度
        /// </summary>
        [JsonProperty]
        [ChartProperty("SeriesNameAngle", ChartPropertyDataType.DecimalValue)]
        public decimal SeriesNameAngle { get; set; }

        /// <summary>
        /// 是否显示标签
        /// </summary>
        [JsonProperty]
        [ChartProperty("IsShowLabel", ChartPropertyDataType.BoolValue)]
        public bool IsShowLabel { get; set; }

        /// <summary>
        /// StarZero
        /// </summary>
        [JsonProperty]
        [ChartProperty("StarZero", ChartPropertyDataType.BoolValue)]
        public bool StarZero { get; set; }

        #endregion
        #region ...Methods...

        /// <summary>
        /// on xml deserialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // The base reads its own fields first. The loop below still visits those children too,
            // and skips any name it doesn't match.
            base.OnXmlDeserialize(node);
            // Only the last element with a given name counts, so a second "Targets" element
            // replaces the list built from the first instead of adding to it. An absent element
            // leaves its property as it was, which on a new object is null for lists, false for
            // flags and 0 for the angle. The angle is parsed with the invariant culture, so "1.5"
            // reads as 1.5 whatever the thread culture is.
            foreach (XElement child in node.Elements())
            {
                string strName = child.Name.ToString();
                if (ServiceModel.DataTransferObject2.IsEqual(strName, "SeriesName"))
                {
                    ChartX seriesName = new ChartX();
                    // The element's text is itself a whole serialized ChartX, so it is parsed as a
                    // separate XML document. Text that is empty or not well-formed makes
                    // XElement.Parse throw, which aborts the whole read.
                    seriesName.FillFromXml(XElement.Parse(child.Value));
                    this.SeriesName = seriesName;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "Targets"))
                {
                    List<ScatterTargetStructure> attribute = new List<ScatterTargetStructure>();
                    // Every child of the container is taken as one item whatever its element name,
                    // so the item names written by OnXmlSerialize are not checked. Order in the
                    // XML becomes order in the list.
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        ScatterTargetStructure insideAttribute = new ScatterTargetStructure();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    // An empty container yields an empty list, not null, which keeps the
                    // difference OnXmlSerialize makes between the two.
                    this.Targets = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "SXS"))
                {
                    List<ChartY> attribute = new List<ChartY>();
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        ChartY insideAttribute = new ChartY();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.SXS = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "XYStyles"))
                {
                    List<ScatterPlotStyle> attribute = new List<ScatterPlotStyle>();
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        ScatterPlotStyle insideAttribute = new ScatterPlotStyle();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.XYStyles = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "CanSeriesNameDisplayWithAngle"))
                {
                    // Only the exact text "1" gives true; "0", "true", an empty value or anything
                    // else gives false.
                    this.CanSeriesNameDisplayWithAngle = child.Value == "1";
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "SeriesNameAngle"))
                {
                    // An empty value throws.
                    this.SeriesNameAngle = Convert.ToDecimal(child.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "IsShowLabel"))
                {
                    this.IsShowLabel = child.Value == "1";
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "StarZero"))
                {
                    this.StarZero = child.Value == "1";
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
            if (SeriesName != null)
            {
                // The nested object is rendered to a string and stored as this element's text. A
                // null SeriesName writes no element, so reading leaves SeriesName null.
                ServiceModel.DataTransferObject2.WriteString(node, "SeriesName", SeriesName.ToXml().ToString());
            }
            if (Targets != null)
            {
                // The container is added even for an empty list, so an empty list reads back as
                // empty and only a null list is left out.
                XElement XMLSelfElement = new XElement("Targets");
                node.Add(XMLSelfElement);
                foreach (ScatterTargetStructure item in Targets)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "ScatterTargetStructure", item.ToXml().ToString());
                }
            }
            if (SXS != null)
            {
                XElement XMLSelfElement = new XElement("SXS");
                node.Add(XMLSelfElement);
                foreach (ChartY item in SXS)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "ChartY", item.ToXml().ToString());
                }
            }
            if (XYStyles != null)
            {
                XElement XMLSelfElement = new XElement("XYStyles");
                node.Add(XMLSelfElement);
                foreach (ScatterPlotStyle item in XYStyles)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "ScatterPlotStyle", item.ToXml().ToString());
                }
            }
            // The flags and the angle are always written, so a default object still yields "0" for
            // each flag and reads back unchanged through the "1" test.
            ServiceModel.DataTransferObject2.WriteString(node, "CanSeriesNameDisplayWithAngle", this.CanSeriesNameDisplayWithAngle ? "1" : "0");
            // The reader parses this text as an invariant-culture decimal, so the format
            // WriteFloat produces has to parse that way.
            ServiceModel.DataTransferObject2.WriteFloat(node, "SeriesNameAngle", this.SeriesNameAngle);
            ServiceModel.DataTransferObject2.WriteString(node, "IsShowLabel", this.IsShowLabel ? "1" : "0");
            ServiceModel.DataTransferObject2.WriteString(node, "StarZero", this.StarZero ? "1" : "0");
        }
        #endregion
	}
}
