/*
 * A pie chart type on top of D2Chart that adds a default Y value-list ID and an integer doughnut
 * setting. Both are written after the base output and read back by element name. The ChartProperty
 * attributes pair each property with a name and a ChartPropertyDataType. The name for DefaultY is
 * DefaultYIID, which differs from its XML element name.
 */
using Newtonsoft.Json;
using System.Xml.Linq;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Pie
    /// </summary>
    [JsonObject()]
    public class Pie : D2Chart
    {
        #region 必须的版本号操作
        /// <summary>
        /// Version 1 is written as the VER element; the reader does not check it.
        /// </summary>
        private const byte VER = 1;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作
        /// <summary>
        /// 默认Y轴数值列表ID
        /// </summary>
        [JsonProperty]
        [ChartProperty("DefaultYIID", ChartPropertyDataType.StringValue)]
        public string DefaultY
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为环型图表
        /// </summary>
        [JsonProperty]
        [ChartProperty("Doughnut", ChartPropertyDataType.IntValue)]
        public int Doughnut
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

                if (nodeName.IsEqual("DefaultY"))
                {
                    this.DefaultY = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("Doughnut"))
                {
                    // int.Parse throws on empty or non-numeric text. For example, "1" gives 1 and
                    // "" raises FormatException, which stops the rest of the read.
                    this.Doughnut = int.Parse(xmlStruct.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            //版本
            node.WriteString("VER", VER.ToString());

            node.WriteString("DefaultY", this.DefaultY);
            // Doughnut is written through WriteInteger, while DefaultY goes through WriteString.
            node.WriteInteger("Doughnut", this.Doughnut);
        }
        #endregion 额外的XML序列化操作
    }
}
