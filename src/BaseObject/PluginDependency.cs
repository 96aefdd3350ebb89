/*
 * Describes one plugin dependency as three strings: the dependency type, the plugin name and a
 * description. They round-trip through XML child elements named after the properties, after the
 * base class's own data; none of them carries a column mapping attribute.
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 插件依赖关系
    /// </summary>
    [JsonObject]
    public class PluginDependency : DataTransferObject2
    {
        /// <summary>
        /// Version tag written as VER; nothing here reads it back.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// 依赖类型
        /// </summary>
        [JsonProperty]
        public string DependType
        {
            get;
            set;
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        [JsonProperty]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty]
        public string Description
        {
            get;
            set;
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Matching is by element name, so the order of elements in the XML does not matter,
            // and absent elements leave their properties unchanged.
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                // DependType is free text rather than an enum, so no parsing can fail on it.
                if (IsEqual(attrName, "DependType"))
                    this.DependType = reader.Value;
                else if (IsEqual(attrName, "Name"))
                    this.Name = reader.Value;
                else if (IsEqual(attrName, "Description"))
                    this.Description = reader.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DependType", this.DependType);
            WriteString(node, "Name", this.Name);
            WriteString(node, "Description", this.Description);
        }
    }
}
