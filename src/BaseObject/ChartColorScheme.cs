/*
 * Groups a scheme's IID and name with an ordered list of colour strings. In XML the list nests as
 * a Colors element holding one Color child per entry, after the VER, SchemeIID and Scheme
 * elements.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public class ChartColorScheme : DataTransferObject2
    {
        private const byte VER = 0;

        #region Data Mapping

        [JsonProperty]
        public string SchemeIID { get; set; }

        [JsonProperty]
        public string Scheme { get; set; }

        /// <summary>
        /// Stays null unless set or read from a Colors element. Null and empty differ on output:
        /// null writes no Colors element, while an empty list writes an empty one.
        /// </summary>
        [JsonProperty]
        public List<string> Colors { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "SchemeIID"))
                {
                    this.SchemeIID = element.Value;
                }
                else if (IsEqual(elementName, "Scheme"))
                {
                    this.Scheme = element.Value;
                }
                else if (IsEqual(elementName, "Colors"))
                {
                    var colors = new List<string>();
                    // Each direct child counts regardless of its name. Its Value joins all
                    // descendant text, so whatever WriteString places inside a Color element reads
                    // back as that text. Three children give a list of three entries in document
                    // order.
                    foreach (var color in element.Elements())
                    {
                        colors.Add(color.Value);
                    }
                    // A new list replaces any existing one, so colours are never appended to a
                    // previous list.
                    this.Colors = colors;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "SchemeIID", this.SchemeIID);
            WriteString(node, "Scheme", this.Scheme);
            if (Colors != null)
            {
                var colors = new XElement("Colors");
                node.Add(colors);

                foreach (var color in Colors)
                {
                    var element = new XElement("Color");
                    colors.Add(element);

                    WriteString(element, "Color", color);
                }
            }
        }
    }
}
