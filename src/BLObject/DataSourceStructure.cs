/*
 * A tree node with string ID, name, parent ID, leaf flag and data flag, written to and read from
 * XML through the base class's serialize hooks. Serializing lets the base write first, then adds a
 * VER element and one child element per property. Deserializing lets the base read first, then
 * walks the child elements and assigns each matching element's text. IsEnd and HasData stay plain
 * strings, so no parsing happens and any text is kept as is.
 */
using Newtonsoft.Json;
using System.Xml.Linq;
using Foresight.ServiceModel;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject()]
    public class DataSourceStructure : DataTransferObject2
    {
        #region 必须的版本号操作
        /// <summary>
        /// Written as the VER element on serialize; OnXmlDeserialize here does not read it back.
        /// </summary>
        private const byte VER = 0;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作

        /// <summary>
        /// 当前节点ID
        /// </summary>
        [JsonProperty]
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 当前节点名称
        /// </summary>
        [JsonProperty]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 父节点ID
        /// </summary>
        [JsonProperty]
        public string PID
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是树的叶子
        /// </summary>
        [JsonProperty]
        public string IsEnd
        {
            get;
            set;
        }

        /// <summary>
        /// 此节点是否有数据提供操作
        /// </summary>
        [JsonProperty]
        public string HasData
        {
            get;
            set;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements whose name matches no property, VER included, are skipped; if a name
            // appears twice, the later element's text wins.
            foreach (var xmlStruct in node.Elements())
            {
                string nodeName = xmlStruct.Name.ToString();

                if (nodeName.IsEqual("ID"))
                {
                    this.ID = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("Name"))
                {
                    this.Name = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("PID"))
                {
                    this.PID = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("IsEnd"))
                {
                    this.IsEnd = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("HasData"))
                {
                    this.HasData = xmlStruct.Value;
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // VER comes right after the base output and before the property elements.
            node.WriteString("VER", VER.ToString());
            node.WriteString("ID", this.ID);
            node.WriteString("Name", this.Name);
            node.WriteString("PID", this.PID);
            node.WriteString("IsEnd", this.IsEnd);
            node.WriteString("HasData", this.HasData);
        }

        #endregion 额外的XML序列化操作
    }
}
