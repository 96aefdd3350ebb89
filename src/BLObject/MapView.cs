/*
 * Extends the DimChart settings with an image path and a title for map display, both tagged as
 * chart properties and JSON fields. Each XML hook calls the DimChart hook first and then handles
 * only these two fields, so the base fields travel in the same node.
 */
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 地图配置
    /// </summary>
    public class MapView:DimChart
    {
        private const byte VER = 0;

        /// <summary>
        /// 图片路径
        /// </summary>
        [JsonProperty]
        [ChartProperty("MapPath", ChartPropertyDataType.StringValue)]
        public string MapPath { get; set; }

        /// <summary>
        /// 地图标题
        /// </summary>
        [JsonProperty]
        [ChartProperty("MapPathTitle", ChartPropertyDataType.StringValue)]
        public string MapPathTitle { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // An element missing from the node leaves its property at the current value, which is
            // null on a new object.
            foreach (var xn in node.Elements())
            {
                string sA = xn.Name.ToString();
                if (IsEqual(sA, "MapPath"))
                {
                    this.MapPath = xn.Value;
                }
                if (IsEqual(sA,"MapPathTitle"))
                {
                    this.MapPathTitle = xn.Value;
                }
               
            }
        }
        
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // These are written after the base fields, but the reader matches by name, so element
            // order does not matter to this class.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "MapPath", this.MapPath);
            WriteString(node, "MapPathTitle", this.MapPathTitle);
        }
    }
}
