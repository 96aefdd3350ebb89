/*
 * A reduced workspace view carrying only IID, WSPName and WSPDescription. It uses the same XML
 * element names as WorkSpaceItem for those three fields. Its overrides write them after the base's
 * output and read them back by name from the same node.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 工作空间
    /// </summary>
    [JsonObject]
    public class WorkspaceClient : DataTransferObject2
    {
        private const Byte VER = 0x00;

        /// <summary>
        /// IID
        /// </summary>
        [JsonProperty]
        public String IID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty]
        public String WSPName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty]
        public String WSPDescription { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Matches by element name, so any elements beyond these three, such as VER, are
            // skipped, and a repeated name keeps its last value.
            for (Int32 i = 0; i < node.Elements().Count(); i++)
            {
                XElement currNode = node.Elements().ElementAt(i);
                String nodeName = currNode.Name.ToString();

                if (IsEqual(nodeName, "IID"))
                {
                    IID = currNode.Value;
                }

                else if (IsEqual(nodeName, "WSPName"))
                {
                    WSPName = currNode.Value;
                }
                else if (IsEqual(nodeName, "WSPDescription"))
                {
                    WSPDescription = currNode.Value;
                }
            }
        }

        /// <summary>
        /// OnSerialize
        /// </summary>
        /// <param name="node"></param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is written as "0" but never read back by OnXmlDeserialize.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "WSPName", WSPName);
            WriteString(node, "WSPDescription", WSPDescription);
        }
    }
}
