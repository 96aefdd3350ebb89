/*
 * An RSS chart type on top of CustomizedChart that adds a maximum record count and a URL string.
 * After the base output it writes VER, MaxRecCount and URL, and it reads the two properties back
 * by element name. The ChartProperty attributes tag MaxRecCount as an integer value and URL as a
 * long string value.
 */
using System;
using Newtonsoft.Json;
using System.Xml.Linq;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject()]
    public class RSS : CustomizedChart
    {
        #region 必须的版本号操作
        /// <summary>
        /// Written as VER; OnXmlDeserialize here does not read it.
        /// </summary>
        private const byte VER = 0;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作

        /// <summary>
        /// 输出内容的最大数量
        /// </summary>
        [JsonProperty]
        [ChartProperty("MaxRecCount", ChartPropertyDataType.IntValue)]
        public int MaxRecCount
        {
            get;
            set;
        }

        /// <summary>
        /// 操作URL
        /// </summary>
        [JsonProperty]
        [ChartProperty("URL", ChartPropertyDataType.LongStringValue)]
        public string URL
        {
            get;
            set;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var xmlStruct in node.Elements())
            {
                string nodeName = xmlStruct.Name.ToString();

                if (nodeName.IsEqual("MaxRecCount"))
                {
                    // Convert.ToInt32 on the element text throws FormatException for empty or
                    // non-numeric text. For example, "20" gives 20.
                    this.MaxRecCount = Convert.ToInt32(xmlStruct.Value);
                }
                else if (nodeName.IsEqual("URL"))
                {
                    this.URL = xmlStruct.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            node.WriteString("VER", VER.ToString());
            // The count goes through WriteInteger and the URL through WriteString, after VER.
            node.WriteInteger("MaxRecCount", this.MaxRecCount); 
            node.WriteString("URL", this.URL); 
        }
        #endregion 额外的XML序列化操作
    }
}
