/*
 * Describes one product function (ID, name, description and display order), mapped to table
 * columns by attribute and round-tripped through XML child elements after the base class's own
 * data.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 产品当前支持的功能列表
    /// </summary>
    [JsonObject]
    public class Operations : DataTransferObject2
    {
        /// <summary>
        /// Version written as VER on serialize; OnXmlDeserialize ignores that element.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// 功能描述
        /// </summary>
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        [FIDatatableColumnMapping("FunctionName")]
        [JsonProperty]
        public string FunctionName { get; set; }

        /// <summary>
        /// 功能ID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Elements are matched by name in document order, so if a name repeats, the last
            // occurrence wins; missing names leave the property untouched.
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "Description"))
                    this.Description = reader.Value;
                else if (IsEqual(attrName, "FunctionName"))
                    this.FunctionName = reader.Value;
                else if (IsEqual(attrName, "IID"))
                    this.IID = reader.Value;
                else if (IsEqual(attrName, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(reader.Value);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Description", this.Description);
            WriteString(node, "FunctionName", this.FunctionName);
            WriteString(node, "IID", this.IID);
            // Written as an integer so that it parses back through Convert.ToInt32.
            WriteInteger(node, "OrderIndex", this.OrderIndex);
        }
    }
}
