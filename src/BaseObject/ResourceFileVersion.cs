/*
 * Describes one stored version of a resource file: its own IID, the IID of the file it belongs to,
 * a version label, the update time, the file name, a file id on a cloud platform and a node type.
 * The update time lives in the DateTime property Version and uses the base DateTime helpers, while
 * VersionName holds the label as text. The class carries no JSON attributes. Its XML writes a VER
 * element first and matches elements by name on read.
 */
using Foresight.ServiceModel;
using Foresight.Data;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 文件版本
    /// </summary>
    public class ResourceFileVersion : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element and not read back.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        /// 唯一Id
        /// </summary>
        [FIDatatableColumnMappingAttribute("IID")]
        public string IID { get; set; }

        /// <summary>
        /// 文件Id
        /// </summary>
        [FIDatatableColumnMappingAttribute("FIID")]
        public string FIID { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [FIDatatableColumnMappingAttribute("VersionName")]
        public string VersionName { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [FIDatatableColumnMappingAttribute("Version")]
        public DateTime Version { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [FIDatatableColumnMappingAttribute("FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// 云平台的文件id
        /// </summary>
        [FIDatatableColumnMappingAttribute("FileID")]
        public string FileID { get; set; }
        /// <summary>
        /// 节点类型
        /// </summary>
        [FIDatatableColumnMappingAttribute("NodeType")]
        public string NodeType { get; set; }

        /// <summary>
        /// Properties with no matching element keep their defaults: null for the strings and
        /// DateTime.MinValue for Version.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Element order is free. VER and unknown names are skipped, and a repeated name keeps
            // its last value.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "FIID"))
                    this.FIID = item.Value;
                else if (IsEqual(name, "VersionName"))
                    this.VersionName = item.Value;
                else if (IsEqual(name, "Version"))
                    this.Version = ReadDateTime(item);
                else if (IsEqual(name, "FileName"))
                    this.FileName = item.Value;
                else if (IsEqual(name, "FileID"))
                    this.FileID = item.Value;
                else if (IsEqual(name, "NodeType"))
                    this.NodeType = item.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "FIID", this.FIID);
            WriteString(node, "VersionName", this.VersionName);
            // The element named Version holds the date, not the label; the label goes out as
            // VersionName.
            WriteDateTime(node, "Version", this.Version);
            WriteString(node, "FileName", this.FileName);
            WriteString(node, "FileID", this.FileID);
            WriteString(node, "NodeType", this.NodeType);
        }
    }
}
