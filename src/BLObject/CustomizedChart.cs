/*
 * Abstract chart type on ChartItem that adds only a refresh span. The span is written after the
 * base fields and a VER of 0, and read back with Convert.ToInt32.
 */
using System;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public abstract class CustomizedChart: ChartItem
    {
        const byte VER = 0;

        /// <summary>
        /// The chart RefreshTimeSpan
        /// </summary>
        [JsonProperty]
        [ChartProperty("RefreshTimeSpan", ChartPropertyDataType.IntValue)]
        public int RefreshTimeSpan { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";
                // Only this element is read here. Empty or non-numeric text makes Convert.ToInt32
                // throw, and a missing element leaves RefreshTimeSpan at its current value.
                if (IsEqual(tmp, "RefreshTimeSpan"))
                {
                    this.RefreshTimeSpan = Convert.ToInt32(name.Value);
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER + "");
            WriteInteger(node, "RefreshTimeSpan", this.RefreshTimeSpan);
        }
    }
}
