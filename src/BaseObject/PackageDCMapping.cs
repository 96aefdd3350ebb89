/*
 * Records that a package maps a source context ID to a destination context ID, along with the time
 * the mapping was made. Every value is a string except MappedDateTime, which uses the paired
 * ReadDateTime and WriteDateTime helpers rather than raw text. The base class serializes and
 * deserializes its own data before these fields.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 数据包上下文映射关系
    /// </summary>
    [JsonObject]
    public class PackageDCMapping : DataTransferObject2
    {
        /// <summary>
        /// Version tag written as VER and not consumed by OnXmlDeserialize.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// ID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [FIDatatablePrimaryKey]
        [JsonProperty]
        public string IID
        {
            // IID is the only property here that carries the primary-key attribute.
            get;
            set;
        }

        /// <summary>
        /// 数据包ID
        /// </summary>
        [FIDatatableColumnMapping("PackageIID")]
        [JsonProperty]
        public string PackageIID
        {
            get;
            set;
        }

        /// <summary>
        /// 原始上下文
        /// </summary>
        [FIDatatableColumnMapping("SrcDCIID")]
        [JsonProperty]
        public string SrcDCIID
        {
            get;
            set;
        }

        /// <summary>
        /// 目标上下文
        /// </summary>
        [FIDatatableColumnMapping("DestDCIID")]
        [JsonProperty]
        public string DestDCIID
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FIDatatableColumnMapping("MappedDateTime")]
        [JsonProperty]
        public System.DateTime MappedDateTime { get; set; }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Each child element is matched by name; an absent element leaves its property
            // unchanged, which for MappedDateTime on a new object is DateTime.MinValue.
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "IID"))
                    this.IID = reader.Value;
                else if (IsEqual(attrName, "PackageIID"))
                    this.PackageIID = reader.Value;
                else if (IsEqual(attrName, "SrcDCIID"))
                    this.SrcDCIID = reader.Value;
                else if (IsEqual(attrName, "DestDCIID"))
                    this.DestDCIID = reader.Value;
                else if (IsEqual(attrName, "MappedDateTime"))
                    this.MappedDateTime = ReadDateTime(reader);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "PackageIID", this.PackageIID);
            WriteString(node, "SrcDCIID", this.SrcDCIID);
            WriteString(node, "DestDCIID", this.DestDCIID);
            // MappedDateTime is always written, even when it still holds the default
            // DateTime.MinValue.
            WriteDateTime(node, "MappedDateTime", this.MappedDateTime);
        }
    }
}
