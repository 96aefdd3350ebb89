/*
 * Stores the raw content bytes and a compressed package backup for one package entry, keyed by IID
 * and linked to its package through PackageIID. It maps to table columns by attribute and
 * round-trips through XML, with the two byte arrays passed through WriteBytes and ReadBytes.
 */
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 存储数据包中包含的MD，BL，ADDIN，RPT的内容
    /// </summary>
    public class PackageContent : DataTransferObject2
    {
        /// <summary>
        /// Version written as VER; not read back here.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// ID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [FIDatatablePrimaryKey]
        public string IID
        {
            get;
            set;
        }

        /// <summary>
        /// 内容
        /// </summary>
        [FIDatatableColumnMapping("PackageContent")]
        public byte[] Content
        {
            // The table column for Content is named PackageContent, while the XML element stays
            // Content.
            get;
            set;
        }

        /// <summary>
        /// 数据包ID
        /// </summary>
        [FIDatatableColumnMapping("PackageIID")]
        public string PackageIID
        {
            get;
            set;
        }

        /// <summary>
        /// Package压缩包
        /// </summary>
        [FIDatatableColumnMapping("PackageBack")]
        public byte[] PackageBack
        {
            get;
            set;
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "IID"))
                    this.IID = reader.Value;
                else if (IsEqual(attrName, "Content"))
                    this.Content = ReadBytes(reader);
                else if (IsEqual(attrName, "PackageIID"))
                    this.PackageIID = reader.Value;
                else if (IsEqual(attrName, "PackageBack"))
                    this.PackageBack = ReadBytes(reader);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            // A null array is skipped entirely, so no Content element is written, and
            // deserializing leaves Content at whatever value it already had, which is null on a
            // new object.
            if (this.Content != null)
                WriteBytes(node, "Content", this.Content);
            WriteString(node, "PackageIID", this.PackageIID);
            // PackageBack follows the same skip-on-null rule as Content.
            if (this.PackageBack != null)
                WriteBytes(node, "PackageBack", this.PackageBack);
        }
    }
}
