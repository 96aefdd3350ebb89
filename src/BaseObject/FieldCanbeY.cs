/*
 * Holds one dimension's name and two flags, and round-trips them through XML child elements. The
 * base class handles its own part first in both directions, and booleans travel as the strings "1"
 * and "0".
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 用于管理维度的类型
    /// </summary>
    [JsonObject]
    public class FieldCanbeY : DataTransferObject2
    {
        /// <summary>
        /// Format version, written as the VER element on every serialize; the deserializer here
        /// never reads it back.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// 维度名称
        /// </summary>
        [JsonProperty]
        public string FieldName
        {
            get;
            set;
        }

        /// <summary>
        /// 维度的类型
        /// </summary>
        [JsonProperty]
        public bool AppType
        {
            get;
            set;
        }

        /// <summary>
        /// 返回维度是否已经被使用
        /// </summary>
        [JsonProperty]
        public bool Used
        {
            get;
            set;
        }
        /// <summary>
        /// Walks every child element and matches it by name; unknown names are skipped, and absent
        /// ones leave the property at its current value.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "FieldName"))
                    this.FieldName = reader.Value;
                else if (IsEqual(attrName, "AppType"))
                    this.AppType = reader.Value == "1";
                else if (IsEqual(attrName, "Used"))
                    this.Used = reader.Value == "1";
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "FieldName", this.FieldName);
            WriteString(node, "AppType", this.AppType ? "1" : "0");
            WriteString(node, "Used", this.Used ? "1" : "0");
        }
    }
}
