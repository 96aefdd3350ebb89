/*
 * Describes one pivot field on a board, with its caption, default value, flags, ordering and value
 * mode, together with its per-language captions. Scalar fields travel as XML elements named after
 * their properties. The language list is nested: each BoardPivotLanguage is serialized to its own
 * XML, stored as text in a "BoardPivotLanguage" element under "Languages", and parsed back from
 * that text on read.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 看板维度字段
    /// </summary>
    [JsonObject]
    public class BoardPivot : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// 键值
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        /// <summary>
        /// 看板IID
        /// </summary>
        [FIDatatableColumnMapping("BoardIID")]
        [JsonProperty]
        public string BoardIID { get; set; }
        /// <summary>
        /// 看板维度字段
        /// </summary>
        [FIDatatableColumnMapping("Caption")]
        [JsonProperty]
        public string Caption { get; set; }

        [FIDatatableColumnMapping("DefaultValue")]
        [JsonProperty]
        public string DefaultValue { get; set; }

        /// <summary>
        /// A plain integer; this class writes and reads it without interpreting any bits.
        /// </summary>
        [FIDatatableColumnMapping("Flags")]
        [JsonProperty]
        public int Flags { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        /// <summary>
        /// 默认值类型
        /// </summary>
        [FIDatatableColumnMapping("ValueMode")]
        [JsonProperty]
        public ChartPivotValueMode ValueMode { get; set; }
        /// <summary>
        /// 语言文件列表
        /// </summary>
        [JsonProperty]
        public List<BoardPivotLanguage> Languages { get; set; }

        #region Xml serialzie, deserialize

        /// <summary>
        /// Xml反序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement element in node.Elements())
            {
                String name = element.Name.ToString();
                // The integer branches throw FormatException from Convert.ToInt32 on non-numeric
                // text. The ValueMode cast keeps any integer, even one with no named
                // ChartPivotValueMode member.
                if (IsEqual(name, "IID"))
                    this.IID = element.Value;
                else if (IsEqual(name, "BoardIID"))
                    this.BoardIID = element.Value;
                else if (IsEqual(name, "Caption"))
                    this.Caption = element.Value;
                else if (IsEqual(name, "DefaultValue"))
                    this.DefaultValue = element.Value;
                else if (IsEqual(name, "Flags"))
                    this.Flags = Convert.ToInt32(element.Value);
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(element.Value);
                else if (IsEqual(name, "ValueMode"))
                    this.ValueMode = (ChartPivotValueMode)Convert.ToInt32(element.Value);
                else if (IsEqual(name, "Languages"))
                {
                    List<BoardPivotLanguage> value = new List<BoardPivotLanguage>();
                    // Child element names are not checked; each child's text must parse as one
                    // complete XML element, or XElement.Parse throws and the read stops.
                    foreach (XElement el in element.Elements())
                    {
                        string text = el.Value;
                        BoardPivotLanguage temp = new BoardPivotLanguage();
                        temp.FillFromXml(XElement.Parse(text));
                        value.Add(temp);
                    }
                    // The list is replaced as a whole, so languages set before this read are
                    // discarded.
                    this.Languages = value;
                }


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
            this.WriteString(node, "BoardIID", this.BoardIID);
            this.WriteString(node, "Caption", this.Caption);
            this.WriteString(node, "DefaultValue", this.DefaultValue);
            this.WriteInteger(node, "Flags", this.Flags);
            this.WriteInteger(node, "OrderIndex", this.OrderIndex);
            this.WriteInteger(node, "ValueMode", (int)this.ValueMode);
            // A null list writes nothing and reads back as null; an empty list writes an empty
            // "Languages" element and reads back as an empty list.
            if (this.Languages != null)
            {
                XElement languages = new XElement("Languages");
                node.Add(languages);
                foreach (var language in this.Languages)
                {
                    // Each language's XML becomes the text of its child element, the text the
                    // reader passes back through XElement.Parse.
                    this.WriteString(languages, "BoardPivotLanguage", language.ToXml().ToString());
                }
            }

        }


        #endregion Xml serialzie, deserialize
    }
}
