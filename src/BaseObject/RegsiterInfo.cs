/*
 * Records a registration entry: a constructor string, a description, a name, version text, an IID
 * and the time of registration, with XML read and write hooks on the base transfer object. Every
 * property except RegisterTime is copied as raw element text. The time goes through the base
 * ReadDateTime and WriteDateTime helpers, so its text form is whatever those two agree on.
 * Matching is by element name, so element order on input is free and a VER element is skipped.
 */
using System;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 注册信息
    /// </summary>
    [JsonObject]
    public class RegsiterInfo : Foresight.ServiceModel.DataTransferObject2
    {
        private const byte VER = 0;
        /// <summary>
        /// RegisterTime starts as DateTime.MinValue and keeps that value if no RegisterTime element
        /// is read.
        /// </summary>
        public RegsiterInfo() { }
        /// <summary>
        /// 构造器
        /// </summary>
        [FIDatatableColumnMappingAttribute("Contructor")]
        [JsonProperty]
        public string Contructor { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [FIDatatableColumnMappingAttribute("Description")]
        [JsonProperty]
        public string Description { get; set; }

        /// <summary>
        /// 唯一guid
        /// </summary>
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 注册信息名
        /// </summary>
        [FIDatatableColumnMappingAttribute("RegisterName")]
        [JsonProperty]
        public string RegisterName { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        [FIDatatableColumnMappingAttribute("RegisterTime")]
        [JsonProperty]
        public DateTime RegisterTime { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        [FIDatatableColumnMappingAttribute("Version")]
        [JsonProperty]
        public String Version { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // A repeated element name overwrites the earlier value.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "Contructor"))
                    this.Contructor = item.Value;
                else if (IsEqual(name, "Description"))
                    this.Description = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "RegisterName"))
                    this.RegisterName = item.Value;
                else if (IsEqual(name, "RegisterTime"))
                    this.RegisterTime = ReadDateTime(item);
                else if (IsEqual(name, "Version"))
                    this.Version = item.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // This element holds the format constant VER; the Version property is a separate
            // element holding free text.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Contructor", this.Contructor);
            WriteString(node, "Description", this.Description);
            WriteString(node, "IID", this.IID);
            WriteString(node, "RegisterName", this.RegisterName);
            // Written with the DateTime helper rather than WriteString, so that ReadDateTime in
            // the reader can parse it back.
            WriteDateTime(node, "RegisterTime", this.RegisterTime);
            WriteString(node, "Version", this.Version);
        }
    }
}
