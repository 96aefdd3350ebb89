/*
 * Holds the shared header of a board: name, description, category, creator, share and publish
 * settings, and timestamps. BoardClient extends it. Properties map to data-table columns through
 * attributes. XML goes through the DataTransferObject2 hooks: each field is written after the base
 * output and read back by element name. Several properties use one name for the column and another
 * for the XML element, so a rename must be made in the attribute and in both methods separately.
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
    /// 看板项
    /// </summary>
    [JsonObject]
    public class BoardItem : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// 描述
        /// </summary>
        [FIDatatableColumnMapping("BoardDescription")]
        [JsonProperty]
        public string BoardDescription { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [FIDatatableColumnMapping("BoardName")]
        [JsonProperty]
        public string BoardName { get; set; }
        /// <summary>
        /// The column is "CategoryID", but the XML element is "CategoryIID".
        /// </summary>
        [FIDatatableColumnMapping("CategoryID")]
        [JsonProperty]
        public string CategoryIID { get; set; }
        [FIDatatableColumnMapping("Creater")]
        [JsonProperty]
        public string Creater { get; set; }
        /// <summary>
        /// Has no column mapping, so only JSON and XML carry it; in XML it is "1"/"0".
        /// </summary>
        [JsonProperty]
        public bool IsMyCreate { get; set; }
        [FIDatatableColumnMapping("CreateTime")]
        [JsonProperty]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 键值
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("IsShare")]
        [JsonProperty]
        public int IsShare { get; set; }
        /// <summary>
        /// The column is "IsPublic", while the property and the XML element are both "Level".
        /// </summary>
        [FIDatatableColumnMapping("IsPublic")]
        [JsonProperty]
        public int Level { get; set; }
        [FIDatatableColumnMapping("ModifyTime")]
        [JsonProperty]
        public DateTime ModifyTime { get; set; }
        [FIDatatableColumnMapping("ModifyUser")]
        [JsonProperty]
        public string ModifyUser { get; set; }
        /// <summary>
        /// 显示方式
        /// </summary>
        [FIDatatableColumnMapping("PublishType")]
        [JsonProperty]
        public int PublishType { get; set; }
        /// <summary>
        /// 是否保密
        /// </summary>
        [FIDatatableColumnMapping("SecretType")]
        [JsonProperty]
        public int SecretType { get; set; }

        #region Xml serialzie, deserialize
        /// <summary>
        /// Xml反序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // BoardClient's override calls this method and then loops over the same children, so
            // an element such as "CreateTime" is read here and again there.
            foreach (XElement element in node.Elements())
            {
                String name = element.Name.ToString();
                // The DateTime fields use ReadDateTime, paired with the WriteDateTime calls below
                // so that both sides share one text format. The integer fields throw
                // FormatException from Convert.ToInt32 on non-numeric text. IsMyCreate is true
                // only for exact "1". Unmatched names, including "VER", are skipped.
                if (IsEqual(name, "BoardDescription"))
                    this.BoardDescription = element.Value;
                else if (IsEqual(name, "BoardName"))
                    this.BoardName = element.Value;
                else if (IsEqual(name, "CategoryIID"))
                    this.CategoryIID = element.Value;
                else if (IsEqual(name, "Creater"))
                    this.Creater = element.Value;
                else if (IsEqual(name, "CreateTime"))
                    this.CreateTime = this.ReadDateTime(element);
                else if (IsEqual(name, "IID"))
                    this.IID = element.Value;
                else if (IsEqual(name, "IsShare"))
                    this.IsShare = Convert.ToInt32(element.Value);
                else if (IsEqual(name, "Level"))
                    this.Level = Convert.ToInt32(element.Value);
                else if (IsEqual(name, "ModifyTime"))
                    this.ModifyTime = this.ReadDateTime(element);
                else if (IsEqual(name, "ModifyUser"))
                    this.ModifyUser = element.Value;
                else if (IsEqual(name, "PublishType"))
                    this.PublishType = Convert.ToInt32(element.Value);
                else if (IsEqual(name, "SecretType"))
                    this.SecretType = Convert.ToInt32(element.Value);
                else if (IsEqual(name, "IsMyCreate"))
                    this.IsMyCreate = element.Value == "1";
            }
        }
        /// <summary>
        /// Xml序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // The format number is written first among this class's elements, but nothing in this
            // class reads it back.
            this.WriteString(node, "VER", VER.ToString());
            this.WriteString(node, "BoardDescription", this.BoardDescription);
            this.WriteString(node, "BoardName", this.BoardName);
            this.WriteString(node, "CategoryIID", this.CategoryIID);
            this.WriteString(node, "Creater", this.Creater);
            this.WriteDateTime(node, "CreateTime", this.CreateTime);
            this.WriteString(node, "IID", this.IID);
            this.WriteInteger(node, "IsShare", this.IsShare);
            this.WriteInteger(node, "Level", this.Level);
            this.WriteDateTime(node, "ModifyTime", this.ModifyTime);
            this.WriteString(node, "ModifyUser", this.ModifyUser);
            this.WriteInteger(node, "PublishType", this.PublishType);
            this.WriteInteger(node, "SecretType", this.SecretType);
            // Written as "1"/"0" to match the reader's exact "1" test.
            this.WriteString(node, "IsMyCreate", this.IsMyCreate?"1":"0");
        }

        #endregion Xml serialzie, deserialize
    }
}
