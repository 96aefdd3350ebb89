/*
 * Carries one alert message record as JSON through the Newtonsoft attributes and as XML through
 * the two DataTransferObject2 hook overrides. Serialization writes a fixed list of child elements
 * after the base class's own output. Deserialization walks every child element and fills the
 * property whose name matches, so the two methods must agree on element names. The message name is
 * written as "MessageTypeName" but read under either that name or "MessageName". Creation time is
 * held twice, as a DateTime and as free text, and each travels in its own element.
 */
using System;
using DORBERIA.ZALVITRA.Contracts.DataObjects;
using Foresight.ServiceModel;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using Foresight.Data;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 警告消息域
    /// </summary>
    [JsonObject]
    public class AlertMessageField : DataTransferObject2
    {
        /// <summary>
        /// Format number written as the "VER" element; the reading loop below has no branch for it,
        /// so this class never reads it back.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        /// 键值
        /// </summary>
         [JsonProperty]
        public String IID {get;set;}
        /// <summary>
        /// 警告消息名称
        /// </summary>
         [JsonProperty]
        public String MessageName {get;set;}
        /// <summary>
        /// 警告消息描述
        /// </summary>
         [JsonProperty]
        public String Description {get;set;}
        /// <summary>
        /// 警告消息内容
        /// </summary>
         [JsonProperty]
        public String MessageContent {get;set;}
        /// <summary>
        /// 级别
        /// </summary>
         [JsonProperty]
        public int LevelNumber {get;set;}
        /// <summary>
        /// 级别名称
        /// </summary>
         [JsonProperty]
        public String LevelName {get;set;}
        /// <summary>
        /// 创建者姓名
        /// </summary>
         [JsonProperty]
        public String Creator {get;set;}
        /// <summary>
        /// 创建者IID
        /// </summary>
         [JsonProperty]
        public String CreatorIID {get;set;}
        /// <summary>
        /// 创建时间
        /// </summary>
         [JsonProperty]
        public DateTime CreateTimeValue {get;set;}
        /// <summary>
        /// 创建时间
        /// </summary>
         [JsonProperty]
        public String CreateTime {get;set;}
        /// <summary>
        /// 是否激活
        /// </summary>
         [JsonProperty]
        public int Active {get;set;}
        /// <summary>
        /// 是否是公共消息
        /// </summary>
         [JsonProperty]
        public int IsPublic {get;set;}
        /// <summary>
        /// 是否是我创建的
        /// </summary>
         [JsonProperty]
        public int IsMyCreate {get;set;}

        #region Xml serialzie, deserialize
        /// <summary>
        /// Xml反序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // Base fields are read first; the loop below then scans the same children, and a name
            // with no branch is skipped.
            base.OnXmlDeserialize(node);
            // Each child is matched on its own, so element order does not matter, and if a name
            // appears twice the later value overwrites the earlier one.
            foreach (XElement element in node.Elements())
            {
                String name = element.Name.ToString();
                // "MessageTypeName" is accepted for MessageName because OnXmlSerialize writes it
                // under that name; without it a round trip would lose the name. The integer
                // branches use Convert.ToInt32, which throws FormatException on text that is not a
                // whole number and stops the whole fill. CreateTimeValue goes through
                // ReadDateTime, the counterpart of the WriteDateTime call in OnXmlSerialize.
                if(IsEqual(name, "IID"))
                    this.IID = element.Value;
                else if(IsEqual(name, "MessageName") || IsEqual(name, "MessageTypeName"))
                    this.MessageName = element.Value;
                else if(IsEqual(name, "Description"))
                    this.Description = element.Value;
                else if(IsEqual(name, "MessageContent"))
                    this.MessageContent = element.Value;
                else if(IsEqual(name, "LevelNumber"))
                    this.LevelNumber = Convert.ToInt32(element.Value);
                else if(IsEqual(name, "LevelName"))
                    this.LevelName = element.Value;
                else if(IsEqual(name, "Creator"))
                    this.Creator = element.Value;
                else if(IsEqual(name, "CreatorIID"))
                    this.CreatorIID = element.Value;
                else if(IsEqual(name, "CreateTimeValue"))
                    this.CreateTimeValue = this.ReadDateTime(element);
                else if(IsEqual(name, "Active"))
                    this.Active = Convert.ToInt32(element.Value);
                else if(IsEqual(name, "IsPublic"))
                    this.IsPublic = Convert.ToInt32(element.Value);
                else if(IsEqual(name, "IsMyCreate"))
                    this.IsMyCreate = Convert.ToInt32(element.Value);
                else if(IsEqual(name, "CreateTime"))
                    this.CreateTime = element.Value;
            }
        }
        /// <summary>
        /// Xml序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            this.WriteString(node, "VER", VER.ToString());
            this.WriteString(node, "IID", this.IID);
            // The element name differs from the property name; the reader's alias above maps it
            // back to MessageName.
            this.WriteString(node, "MessageTypeName", this.MessageName);
            this.WriteString(node, "Description", this.Description);
            this.WriteString(node, "MessageContent", this.MessageContent);
            this.WriteInteger(node, "LevelNumber", this.LevelNumber);
            this.WriteString(node, "LevelName", this.LevelName);
            this.WriteString(node, "Creator", this.Creator);
            this.WriteString(node, "CreatorIID", this.CreatorIID);
            // CreateTimeValue and CreateTime are written separately and read separately, so
            // nothing keeps the text in step with the DateTime.
            this.WriteDateTime(node, "CreateTimeValue", this.CreateTimeValue);
            this.WriteString(node, "CreateTime", this.CreateTime);
            this.WriteInteger(node, "Active", this.Active);
            this.WriteInteger(node, "IsPublic", this.IsPublic);
            this.WriteInteger(node, "IsMyCreate", this.IsMyCreate);
        }

        #endregion Xml serialzie, deserialize
    }
}
