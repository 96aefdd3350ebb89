/*
 * Describes a virtual data connection: its own IID and VirtualDCName, a Description, the
 * DataConntionIID it shares with a data connection, and the VirtualDCIID and ActualDCIID codes.
 * The six string properties round-trip through XML as one element each, named after the property.
 * OnXmlSerialize appends them after the base's output, and OnXmlDeserialize picks them back out of
 * the same node by name.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

using Newtonsoft.Json;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 虚拟数据连接 BI:VirtualDataConnection
    /// </summary>
    [JsonObject]
    public class VirtualDC : DataTransferObject2
    {
        private const Byte VER = 0x00;

        /// <summary>
        /// 数据连接外键：与数据连接共用相同的编号
        /// </summary>
        [FIDatatableColumnMapping("DataConntionIID")]
        [JsonProperty]
        public String DataConntionIID { get; set; }

        /// <summary>
        /// IID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [FIDatatablePrimaryKey]
        [JsonProperty]
        public String IID { get; set; }

        /// <summary>
        /// 虚拟数据连接名称
        /// </summary>
        [FIDatatableColumnMapping("VirtualDCName")]
        [JsonProperty]
        public String VirtualDCName { get; set; }

        /// <summary>
        /// 虚拟数据连接描述
        /// </summary>
        [JsonProperty]
        public String Description { get; set; }

        /// <summary>
        /// 对应虚拟数据连接编码
        /// </summary>
        [JsonProperty]
        public String VirtualDCIID { get; set; }

        /// <summary>
        /// 对应实际数据连接编码
        /// </summary>
        [JsonProperty]
        public String ActualDCIID { get; set; }


        /// <summary>
        /// 将对象反序列化至XML元素。
        /// </summary>
        /// <param name="node">The node.</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // 顺序要与OnSerialize一致
            base.OnXmlDeserialize(node);

            // Each child is matched by name, so XML order does not matter. VER and unknown names
            // are skipped, and a repeated name keeps its last value. Values are taken as raw text,
            // so an empty element sets the property to an empty string rather than null.
            for (int i = 0; i < node.Elements().Count(); i++)
            {
                XElement x = node.Elements().ElementAt(i);
                string xName = x.Name.ToString();

                if (IsEqual(xName, "DataConntionIID"))
                {
                    this.DataConntionIID = x.Value;
                }

                else if (IsEqual(xName, "IID"))
                {
                    this.IID = x.Value;
                }

                else if (IsEqual(xName, "VirtualDCName"))
                {
                    this.VirtualDCName = x.Value;
                }

                else if (IsEqual(xName, "Description"))
                {
                    this.Description = x.Value;
                }

                else if (IsEqual(xName, "VirtualDCIID"))
                {
                    this.VirtualDCIID = x.Value;
                }

                else if (IsEqual(xName, "ActualDCIID"))
                {
                    this.ActualDCIID = x.Value;
                }


            }
        }

        /// <summary>
        /// 将对象序列化至XML元素。
        /// </summary>
        /// <param name="node">The node.</param>
        protected override void OnXmlSerialize(XElement node)
        {
            // 顺序要与OnDeserialize一致
            base.OnXmlSerialize(node);

            // VER becomes "0" and is not read back. Every property is then passed to WriteString
            // whatever its value, so how a null comes out depends on that helper.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DataConntionIID", DataConntionIID);
            WriteString(node, "IID", IID);
            WriteString(node, "VirtualDCName", VirtualDCName);
            WriteString(node, "Description", Description);
            WriteString(node, "VirtualDCIID", VirtualDCIID);
            WriteString(node, "ActualDCIID", ActualDCIID);
        }
    }
}
