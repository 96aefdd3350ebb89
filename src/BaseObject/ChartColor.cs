/*
 * Describes one colour entry of a scheme: its IID, a name, a textual colour value, an ordering
 * position, and the scheme's IID and name. Besides strings it carries an integer OrderIndex, which
 * is written through WriteInteger and read back with Convert.ToInt32. That conversion is the one
 * step in this class's deserialization that can throw on bad text.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartColor : DataTransferObject2
    {
        private const byte VER = 0;

        #region Data Mapping

        [Foresight.Data.FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ColorName")]
        [JsonProperty]
        public string ColorName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ColorValue")]
        [JsonProperty]
        public string ColorValue { get; set; }

        /// <summary>
        /// Defaults to 0 when no OrderIndex element is read. That looks the same as an explicit 0,
        /// so callers cannot tell the two apart.
        /// </summary>
        [Foresight.Data.FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("SchemeIID")]
        [JsonProperty]
        public string SchemeIID { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("Scheme")]
        [JsonProperty]
        public string Scheme { get; set; }
        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(elementName, "ColorName"))
                {
                    this.ColorName = element.Value;
                }
                else if (IsEqual(elementName, "ColorValue"))
                {
                    this.ColorValue = element.Value;
                }
                else if (IsEqual(elementName, "OrderIndex"))
                {
                    // Convert.ToInt32 parses with the current culture, so "7" gives 7. An empty
                    // element throws FormatException, and a value beyond the Int32 range throws
                    // OverflowException. Nothing in this method catches either, so one bad element
                    // aborts the whole read.
                    this.OrderIndex = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(elementName, "SchemeIID"))
                {
                    this.SchemeIID = element.Value;
                }
                else if (IsEqual(elementName, "Scheme"))
                {
                    this.Scheme = element.Value;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ColorName", this.ColorName);
            WriteString(node, "ColorValue", this.ColorValue);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "SchemeIID", this.SchemeIID);
            WriteString(node, "Scheme", this.Scheme);
        }
    }
}
