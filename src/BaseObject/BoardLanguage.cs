/*
 * Holds one translation of a board's name and description for a given language code, linked to its
 * board by BoardIID. It travels as JSON and as XML. Each property is written as a string element
 * under its own name and read back by that same name, so the element names in both methods must
 * stay identical.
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
    /// 看板语言文件
    /// </summary>
    [JsonObject]
    public class BoardLanguage : DataTransferObject2
    {
        /// <summary>
        /// Format number emitted as "VER"; the reader has no branch for it, so the number is
        /// written but not used here.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        /// 描述
        /// </summary>
        [FIDatatableColumnMapping("BoardDescription")]
        [JsonProperty]
        public string BoardDescription { get; set; }
        /// <summary>
        /// 看板名称
        /// </summary>
        [FIDatatableColumnMapping("BoardName")]
        [JsonProperty]
        public string BoardName { get; set; }
        /// <summary>
        /// 键值
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        /// <summary>
        /// 语言编码
        /// </summary>
        [FIDatatableColumnMapping("LanguageCode")]
        [JsonProperty]
        public string LanguageCode { get; set; }
        /// <summary>
        /// 看板IID
        /// </summary>
        [FIDatatableColumnMapping("BoardIID")]
        [JsonProperty]
        public string BoardIID { get; set; }

        #region Xml serialzie, deserialize
        /// <summary>
        /// Xml反序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            // Base fields are read first; after that, unknown element names are skipped, and a
            // repeated name keeps its last value.
            base.OnXmlDeserialize(node);
            foreach (XElement element in node.Elements())
            {
                String name = element.Name.ToString();
                // Every field is a string copied verbatim, so no element here can make the read
                // throw; an empty element gives "" rather than null.
                if (IsEqual(name, "BoardDescription"))
                    this.BoardDescription = element.Value;
                else if (IsEqual(name, "BoardName"))
                    this.BoardName = element.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = element.Value;
                else if (IsEqual(name, "LanguageCode"))
                    this.LanguageCode = element.Value;
                else if (IsEqual(name, "BoardIID"))
                    this.BoardIID = element.Value;
            }
        }
        /// <summary>
        /// Xml序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // The order of these writes does not affect reading, because the reader matches by
            // name, not by position.
            this.WriteString(node, "VER", VER.ToString());
            this.WriteString(node, "BoardDescription", this.BoardDescription);
            this.WriteString(node, "BoardName", this.BoardName);
            this.WriteString(node, "IID", this.IID);
            this.WriteString(node, "LanguageCode", this.LanguageCode);
            this.WriteString(node, "BoardIID", this.BoardIID);
        }

        #endregion Xml serialzie, deserialize
    }
}
