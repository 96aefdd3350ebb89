/*
 * Holds a workspace record: name and description, category, creator and modifier with their
 * timestamps, the integer IsShare, Level, PublishType and SecretType codes, and an IsMyCreate
 * flag. OnXmlSerialize appends one element per field after the base's output. OnXmlDeserialize
 * reads them back by element name from the same node, so each name used in one method must match
 * the other. The XML element names follow the property names, which for CategoryIID and Level
 * differ from the strings in their mapping attributes.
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
    public class WorkSpaceItem : DataTransferObject2
    {
        private const Byte VER = 0x00;

        /// <summary>
        /// 管理目录IID
        /// </summary>
        [FIDatatableColumnMapping("CategoryID")]
        [JsonProperty]
        public String CategoryIID { get; set; }

        /// <summary>
        /// 创建者
        /// </summary>
        [FIDatatableColumnMapping("Creater")]
        [JsonProperty]
        public String Creater { get; set; }

        /// <summary>
        /// 是否自己创建
        /// </summary>
        [JsonProperty]
        public bool IsMyCreate { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FIDatatableColumnMapping("CreateTime")]
        [JsonProperty]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// IID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public String IID { get; set; }

        /// <summary>
        /// 是否可分享
        /// </summary>
        [FIDatatableColumnMapping("IsShare")]
        [JsonProperty]
        public Int32 IsShare { get; set; }

        /// <summary>
        /// The property is Level, but its mapping attribute carries "IsPublic"; the XML element is
        /// still named Level on both read and write.
        /// </summary>
        [FIDatatableColumnMapping("IsPublic")]
        [JsonProperty]
        public Int32 Level { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [FIDatatableColumnMapping("ModifyTime")]
        [JsonProperty]
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// 修改者
        /// </summary>
        [FIDatatableColumnMapping("ModifyUser")]
        [JsonProperty]
        public String ModifyUser { get; set; }

        /// <summary>
        /// PublishType and the SecretType below are plain Int32 codes, written with WriteInteger
        /// and read with Convert.ToInt32, so no range is enforced here.
        /// </summary>
        [FIDatatableColumnMapping("PublishType")]
        [JsonProperty]
        public Int32 PublishType { get; set; }

        [FIDatatableColumnMapping("SecretType")]
        [JsonProperty]
        public Int32 SecretType { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [FIDatatableColumnMapping("WSPDescription")]
        [JsonProperty]
        public String WSPDescription { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [FIDatatableColumnMapping("WSPName")]
        [JsonProperty]
        public String WSPName { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Name-based match: element order is free, VER and unknown elements are skipped, and a
            // repeated name keeps its last value.
            for (Int32 i = 0; i < node.Elements().Count(); i++)
            {
                XElement currNode = node.Elements().ElementAt(i);
                String nodeName = currNode.Name.ToString();

                if (IsEqual(nodeName, "CategoryIID"))
                {
                    CategoryIID = currNode.Value;
                }
                else if (IsEqual(nodeName, "Creater"))
                {
                    Creater = currNode.Value;
                }
                else if (IsEqual(nodeName, "CreateTime"))
                {
                    // ReadDateTime pairs with WriteDateTime in OnXmlSerialize, and those base
                    // helpers set the text format between them.
                    CreateTime = ReadDateTime(currNode);
                }
                else if (IsEqual(nodeName, "IID"))
                {
                    IID = currNode.Value;
                }
                else if (IsEqual(nodeName, "IsShare"))
                {
                    // Integer fields parse with Convert.ToInt32, so "2" gives 2, while empty or
                    // non-numeric text throws FormatException and ends the whole read.
                    IsShare = Convert.ToInt32(currNode.Value);
                }
                else if (IsEqual(nodeName, "Level"))
                {
                    Level = Convert.ToInt32(currNode.Value);
                }
                else if (IsEqual(nodeName, "ModifyTime"))
                {
                    ModifyTime = ReadDateTime(currNode);
                }
                else if (IsEqual(nodeName, "ModifyUser"))
                {
                    ModifyUser = currNode.Value;
                }
                else if (IsEqual(nodeName, "PublishType"))
                {
                    PublishType = Convert.ToInt32(currNode.Value);
                }
                else if (IsEqual(nodeName, "SecretType"))
                {
                    SecretType = Convert.ToInt32(currNode.Value);
                }
                else if (IsEqual(nodeName, "WSPDescription"))
                {
                    WSPDescription = currNode.Value;
                }
                else if (IsEqual(nodeName, "WSPName"))
                {
                    WSPName = currNode.Value;
                }
                else if (IsEqual(nodeName, "IsMyCreate"))
                {
                    // Only the exact text "1" means true; "0", "true" or an empty element all give
                    // false. This matches the "1"/"0" written by OnXmlSerialize.
                    IsMyCreate = currNode.Value == "1";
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

            // Writes elements in the same order as the read branches, although reading matches by
            // name. VER is written as "0" and is not read back.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "CategoryIID", CategoryIID);
            WriteString(node, "Creater", Creater);
            WriteDateTime(node, "CreateTime", CreateTime);
            WriteString(node, "IID", IID);
            WriteInteger(node, "IsShare", IsShare);
            WriteInteger(node, "Level", Level);
            WriteDateTime(node, "ModifyTime", ModifyTime);
            WriteString(node, "ModifyUser", ModifyUser);
            WriteInteger(node, "PublishType", PublishType);
            WriteInteger(node, "SecretType", SecretType);
            WriteString(node, "WSPDescription", WSPDescription);
            WriteString(node, "WSPName", WSPName);
            // No boolean writer is used, so IsMyCreate goes out as the string "1" or "0" for the
            // reader to compare against "1".
            WriteString(node, "IsMyCreate", IsMyCreate ? "1" : "0");
        }
    }
}
