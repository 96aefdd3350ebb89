/*
 * Describes a plugin: its code and name, the data source it reads, its key field, tree settings,
 * publish and secrecy levels, and a bit field of usage flags. All of these are written to XML
 * child elements and read back. ApplyToFilter and ApplyToMutiLevel are boolean views stored inside
 * Flags through SetFlags, so of the three only Flags reaches the XML. DSIDDataType never holds
 * Unknown: its setter maps that value to Int, both on direct assignment and while reading XML.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using System;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 插件对象
    /// </summary>
    [JsonObject]
    public class Plugin : DataTransferObject2
    {
        /// <summary>
        /// Format version emitted as VER; the reader ignores that element.
        /// </summary>
        private const byte VER = 0;

        public Plugin() { }

        /// <summary>
        /// 描述信息
        /// </summary>
        [FIDatatableColumnMappingAttribute("Description")]
        [JsonProperty]
        public string Description { get; set; }

        /// <summary>
        /// 唯一标识
        /// </summary>
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 插件编码
        /// </summary>
        [FIDatatableColumnMappingAttribute("PluginCode")]
        [JsonProperty]
        public string PluginCode { get; set; }

        /// <summary>
        /// 插件名称
        /// </summary>
        [FIDatatableColumnMappingAttribute("PluginName")]
        [JsonProperty]
        public string PluginName { get; set; }

        /// <summary>
        /// 数据源编号
        /// </summary>
        [FIDatatableColumnMappingAttribute("DataTableIID")]
        [JsonProperty]
        public string DataTableIID { get; set; }

        /// <summary>
        /// PK字段
        /// </summary>
        [FIDatatableColumnMappingAttribute("PKField")]
        [JsonProperty]
        public string PKField { get; set; }

        /// <summary>
        /// 树ID字段是否是数据源内置
        /// </summary>
        [FIDatatableColumnMappingAttribute("IsInnerDataSource")]
        [JsonProperty]
        public int IsInnerDataSource { get; set; }

        /// <summary>
        /// 是扁平数据
        /// </summary>
        [FIDatatableColumnMappingAttribute("IsFlat")]
        [JsonProperty]
        public int IsFlat { get; set; }

        /// <summary>
        /// 树形Id字段值类型
        /// </summary>
        [FIDatatableColumnMappingAttribute("DSIDDataType")]
        [JsonProperty]
        public DBDataType DSIDDataType
        {
            get { return _DSIDDataType; }
            set
            {
                //如果值非法,则将其转换为默认为Int型
                if (value == DBDataType.Unknown)
                {
                    _DSIDDataType = DBDataType.Int;
                    return;
                }
                // Any other value is stored as given, including an integer that names no
                // DBDataType member.
                _DSIDDataType = value;
            }
        }

        /// <summary>
        /// Starts at Int, so a plugin that never has DSIDDataType assigned or read still reports
        /// Int.
        /// </summary>
        private DBDataType _DSIDDataType = DBDataType.Int;

        /// <summary>
        /// 标记值
        /// </summary>
        [FIDatatableColumnMappingAttribute("Flags")]
        public int Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>
        /// Backing bits for Flags. A zero bit means the feature is on, so the default of 0 turns on
        /// both ApplyToFilter and ApplyToMutiLevel.
        /// </summary>
        private int _flags;

        /// <summary>
        /// Replaces only the bits in mask with the matching bits of val and keeps the rest.
        /// Example: with _flags = 3, SetFlags(1, 0) gives (3 &amp; ~1) | (1 &amp; 0) = 2, which
        /// clears bit 0 and keeps bit 1.
        /// </summary>
        protected void SetFlags(int mask, int val)
        {
            _flags = (_flags & ~mask) | (mask & val);
        }

        /// <summary>
        /// 应用于过滤
        /// </summary>
        [JsonProperty]
        public bool ApplyToFilter
        {
            get { return (this._flags & 0x00000001) == 0; }
            // Setting true clears bit 0 and setting false sets it; for example, from Flags = 0,
            // ApplyToFilter = false makes Flags 1.
            set { SetFlags(0x00000001, value ? 0 : 0x00000001); }
        }
        /// <summary>
        /// 应用于钻取
        /// </summary>
        [JsonProperty]
        public bool ApplyToMutiLevel
        {
            get { return (this._flags & 0x00000002) == 0; }
            // Uses the same inverted scheme on bit 1: from Flags = 1, ApplyToMutiLevel = false
            // makes Flags 3, and both getters then return false.
            set { SetFlags(0x00000002, value ? 0 : 0x00000002); }
        }
        /// <summary>
        /// 创建者
        /// </summary>
        [FIDatatableColumnMappingAttribute("Creater")]
        [JsonProperty]
        public string Creater { get; set; }

        /// <summary>
        /// 发布类型
        /// </summary>
        [FIDatatableColumnMappingAttribute("PublishType")]
        [JsonProperty]
        public int PublishType { get; set; }

        /// <summary>
        /// 保密类型
        /// </summary>
        [FIDatatableColumnMappingAttribute("SecretType")]
        [JsonProperty]
        public int SecretType { get; set; }

        /// <summary>
        /// 是否是打包进来的
        /// </summary>
        public bool IsPackaged { get; set; }
        /// <summary>
        /// 是否是引用
        /// </summary>
        public bool Ref { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Elements may come in any order. Unmatched names, VER among them, are skipped, and a
            // repeated name keeps its last value.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "Description"))
                    this.Description = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "PluginCode"))
                    this.PluginCode = item.Value;
                else if (IsEqual(name, "PluginName"))
                    this.PluginName = item.Value;
                else if (IsEqual(name, "DataTableIID"))
                    this.DataTableIID = item.Value;
                else if (IsEqual(name, "PKField"))
                    this.PKField = item.Value;
                else if (IsEqual(name, "IsInnerDataSource"))
                    this.IsInnerDataSource = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "IsFlat"))
                    this.IsFlat = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "DSIDDataType"))
                {
                    // Assigning through the DSIDDataType property rather than the field means a
                    // stored Unknown comes back as Int; Convert.ToInt32 throws FormatException on
                    // empty or non-numeric text.
                    var type = Convert.ToInt32(item.Value);
                    this.DSIDDataType = (DBDataType)type;
                }
                else if (IsEqual(name, "Flags"))
                    this.Flags = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "Creater"))
                    this.Creater = item.Value;
                else if (IsEqual(name, "PublishType"))
                    this.PublishType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "SecretType"))
                    this.SecretType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "IsPackaged"))
                    this.IsPackaged = item.Value == "1";
                else if (IsEqual(name, "Ref"))
                    this.Ref = item.Value == "1";
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Description", this.Description);
            WriteString(node, "IID", this.IID);
            WriteString(node, "PluginCode", this.PluginCode);
            WriteString(node, "PluginName", this.PluginName);
            WriteString(node, "DataTableIID", this.DataTableIID);
            WriteString(node, "PKField", this.PKField);
            WriteInteger(node, "IsInnerDataSource", this.IsInnerDataSource);
            WriteInteger(node, "IsFlat", this.IsFlat);
            WriteInteger(node, "DSIDDataType", (int)this.DSIDDataType);
            // Flags is written whole and carries both ApplyTo bits; those two properties have no
            // elements of their own.
            WriteInteger(node, "Flags", this.Flags);
            WriteString(node, "Creater", this.Creater);
            WriteInteger(node, "PublishType", this.PublishType);
            WriteInteger(node, "SecretType", this.SecretType);
            // Booleans are written as the text 1 or 0, and the reader treats exactly 1 as true and
            // any other text, such as true, as false.
            WriteString(node, "IsPackaged", this.IsPackaged ? "1" : "0");
            WriteString(node, "Ref", this.Ref ? "1" : "0");
        }
    }
}
