/*
 * Describes one import or export package: its identity, publisher, creation and import times,
 * type, validation mode, password, version strings and an optional logo image. Properties map to
 * table columns by attribute and round-trip through XML child elements. Enums are written as
 * integers and parsed back with Convert.ToInt32, dates go through WriteDateTime and ReadDateTime,
 * and the logo goes through WriteBytes and ReadBytes. The XML element names follow the property
 * names, which differ from several column names, so the two mappings must be edited separately.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 包信息 PackageInfo
    /// </summary>
    [JsonObject]
    public class PackageInfo : DataTransferObject2
    {
        /// <summary>
        /// Version written as VER; not read back by OnXmlDeserialize.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// 构造器
        /// </summary>
        [FIDatatableColumnMapping("Contructor")]
        [JsonProperty]
        public string Contructor
        {
            // The property, its column and its XML element all use the spelling Contructor, and
            // the XML reader matches that exact text.
            get;
            set;
        }

        /// <summary>
        /// 数据包发布者
        /// </summary>
        [FIDatatableColumnMapping("PublisherName")]
        [JsonProperty]
        public string PublisherName
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FIDatatableColumnMapping("CreateTime")]
        [JsonProperty]
        public DateTime CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 数据包描述
        /// </summary>
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// ID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [FIDatatablePrimaryKey]
        [JsonProperty]
        public string IID
        {
            get;
            set;
        }

        /// <summary>
        /// 图标
        /// </summary>
        [FIDatatableColumnMapping("LogoImage")]
        [JsonProperty]
        public byte[] LogoImage
        {
            get;
            set;
        }

        /// <summary>
        /// 数据包类型
        /// </summary>
        [FIDatatableColumnMapping("PackageClass")]
        [JsonProperty]
        public EMPackageType PackageType
        {
            // The column PackageClass holds this value and the column PackageType holds
            // PackageDirection, but in XML the element PackageType holds this value, so the same
            // name means different data in the two formats.
            get;
            set;
        }

        /// <summary>
        /// 数据包名称
        /// </summary>
        [FIDatatableColumnMapping("PackageName")]
        [JsonProperty]
        public string PackageName
        {
            get;
            set;
        }

        /// <summary>
        /// 包的类型，区分是导入还是导出的包
        /// </summary>
        [FIDatatableColumnMapping("PackageType")]
        [JsonProperty]
        public EMPackageDirection PackageDirection { get; set; }

        /// <summary>
        /// 数据包加密密码
        /// </summary>
        [FIDatatableColumnMapping("PassWord")]
        [JsonProperty]
        public string PassWord { get; set; }

        /// <summary>
        /// PackageValidateType
        /// </summary>
        [FIDatatableColumnMapping("PublishType")]
        [JsonProperty]
        public EMPackageValidateType PublishType { get; set; }

        /// <summary>
        /// 相关版本
        /// </summary>
        [FIDatatableColumnMapping("Version")]
        [JsonProperty]
        public string Version { get; set; }

        /// <summary>
        /// 包ID
        /// </summary>
        [FIDatatableColumnMapping("PackageID")]
        [JsonProperty]
        public string PackageID { get; set; }

        /// <summary>
        /// 进入系统时间
        /// </summary>
        [FIDatatableColumnMapping("ImportTime")]
        [JsonProperty]
        public System.DateTime ImportTime { get; set; }

        /// <summary>
        /// SystemVersion has no column mapping attribute, unlike the other properties in this
        /// class.
        /// </summary>
        [JsonProperty]
        public string SystemVersion { get; set; }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Elements are matched by name; absent ones keep the current value, for example
            // DateTime.MinValue for an unset CreateTime or ImportTime on a new object.
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "Contructor"))
                    this.Contructor = reader.Value;
                else if (IsEqual(attrName, "PublisherName"))
                    this.PublisherName = reader.Value;
                else if (IsEqual(attrName, "CreateTime"))
                    this.CreateTime = ReadDateTime(reader);
                else if (IsEqual(attrName, "Description"))
                    this.Description = reader.Value;
                else if (IsEqual(attrName, "IID"))
                    this.IID = reader.Value;
                else if (IsEqual(attrName, "LogoImage"))
                    this.LogoImage = ReadBytes(reader);
                else if (IsEqual(attrName, "PackageType"))
                {
                    // Empty or non-numeric text throws FormatException and ends deserialization
                    // partway; the cast accepts any integer, even one EMPackageType has no member
                    // for.
                    Int32 v = Convert.ToInt32(reader.Value); PackageType = (EMPackageType)v;
                }
                else if (IsEqual(attrName, "PackageName"))
                    this.PackageName = reader.Value;
                else if (IsEqual(attrName, "PackageDirection"))
                {
                    // The XML element is named PackageDirection even though its column is named
                    // PackageType.
                    Int32 v = Convert.ToInt32(reader.Value); PackageDirection = (EMPackageDirection)v;
                }
                else if (IsEqual(attrName, "PassWord"))
                    this.PassWord = reader.Value;
                else if (IsEqual(attrName, "PublishType"))
                {
                    // Same integer parsing as PackageType; for example, the text "1" becomes
                    // (EMPackageValidateType)1.
                    Int32 v = Convert.ToInt32(reader.Value); PublishType = (EMPackageValidateType)v;
                }
                else if (IsEqual(attrName, "Version"))
                    this.Version = reader.Value;
                else if (IsEqual(attrName, "PackageID"))
                    this.PackageID = reader.Value;
                else if (IsEqual(attrName, "SystemVersion"))
                    this.SystemVersion = reader.Value;
                else if (IsEqual(attrName, "ImportTime"))
                    this.ImportTime = ReadDateTime(reader);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Contructor", this.Contructor);
            WriteString(node, "PublisherName", this.PublisherName);
            // Both dates are always written, even when they hold the default DateTime.MinValue.
            WriteDateTime(node, "CreateTime", this.CreateTime);
            WriteString(node, "Description", this.Description);
            WriteString(node, "IID", this.IID);
            // A null logo writes no element at all, so reading back leaves LogoImage as it was.
            if (this.LogoImage != null)
                WriteBytes(node, "LogoImage", this.LogoImage);
            // Enums are written as their integer values to match the Convert.ToInt32 parsing on
            // the read side.
            WriteInteger(node, "PackageType", (int)this.PackageType);
            WriteString(node, "PackageName", this.PackageName);
            WriteInteger(node, "PackageDirection", (int)this.PackageDirection);
            WriteString(node, "PassWord", this.PassWord);
            WriteInteger(node, "PublishType", (int)this.PublishType);
            WriteString(node, "Version", this.Version);
            WriteString(node, "PackageID", this.PackageID);
            WriteString(node, "SystemVersion", this.SystemVersion);
            WriteDateTime(node, "ImportTime", this.ImportTime);
        }
    }
}
