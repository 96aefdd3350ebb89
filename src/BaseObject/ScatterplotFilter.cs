/*
 * Holds one condition row of a scatter plot filter, tied to a scatter style by ScatterStyleIID: a
 * field name, an operator, a value, optional left and right bracket marks, a logic mark and an
 * OrderIndex. The marks, operator and value are plain strings, stored and serialized exactly as
 * given. Nothing here checks that the brackets balance or that the operator is known. All
 * properties go to XML child elements after a VER element and are read back by name, and
 * OrderIndex is the only one converted from text.
 */
using Foresight.ServiceModel;
using System;
using System.Xml.Linq;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 散点图过滤器
    /// </summary>
    [JsonObject]
    public class ScatterPlotFilter : DataTransferObject2
    {
        private const byte VER = 0;
        /// <summary>
        /// IID is not generated here, and OrderIndex starts at 0, so rows that never set it share
        /// that index.
        /// </summary>
        public ScatterPlotFilter() { }

        /// <summary>
        /// 主键标识
        /// </summary>
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 散点图样式ID
        /// </summary>
        [FIDatatableColumnMappingAttribute("ScatterStyleIID")]
        [JsonProperty]
        public string ScatterStyleIID { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        [FIDatatableColumnMappingAttribute("FieldName")]
        [JsonProperty]
        public string FieldName { get; set; }

        /// <summary>
        /// 过滤值
        /// </summary>
        [FIDatatableColumnMappingAttribute("FilterValue")]
        [JsonProperty]
        public string FilterValue { get; set; }

        /// <summary>
        /// 运算符
        /// </summary>
        [FIDatatableColumnMappingAttribute("OperatorString")]
        [JsonProperty]
        public string OperatorString { get; set; }

        /// <summary>
        /// 左括号
        /// </summary>
        [FIDatatableColumnMappingAttribute("LeftMark")]
        [JsonProperty]
        public string LeftMark { get; set; }

        /// <summary>
        /// 右括号
        /// </summary>
        [FIDatatableColumnMappingAttribute("RightMark")]
        [JsonProperty]
        public string RightMark { get; set; }

        /// <summary>
        /// 逻辑符
        /// </summary>
        [FIDatatableColumnMappingAttribute("LogicMark")]
        [JsonProperty]
        public string LogicMark { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [FIDatatableColumnMappingAttribute("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        /// <summary>
        /// Base reading runs first; this loop then reads only the nine properties declared here.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Unmatched names, VER among them, are skipped, and a repeated name overwrites the
            // earlier value.
            foreach (XElement item in node.Elements())
            {
                string name = item.Name.ToString();
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "ScatterStyleIID"))
                    this.ScatterStyleIID = item.Value;
                else if (IsEqual(name, "FieldName"))
                    this.FieldName = item.Value;
                else if (IsEqual(name, "FilterValue"))
                    this.FilterValue = item.Value;
                else if (IsEqual(name, "OperatorString"))
                    this.OperatorString = item.Value;
                else if (IsEqual(name, "LeftMark"))
                    this.LeftMark = item.Value;
                else if (IsEqual(name, "RightMark"))
                    this.RightMark = item.Value;
                else if (IsEqual(name, "LogicMark"))
                    this.LogicMark = item.Value;
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(item.Value);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // The VER element carries the format constant 0 and is not read back.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ScatterStyleIID", this.ScatterStyleIID);
            WriteString(node, "FieldName", this.FieldName);
            WriteString(node, "FilterValue", this.FilterValue);
            WriteString(node, "OperatorString", this.OperatorString);
            WriteString(node, "LeftMark", this.LeftMark);
            WriteString(node, "RightMark", this.RightMark);
            WriteString(node, "LogicMark", this.LogicMark);
            // OrderIndex is the one integer element. On reading, Convert.ToInt32 throws
            // FormatException on empty or non-numeric text, such as an OrderIndex element holding
            // 2a, and the read stops there.
            WriteInteger(node, "OrderIndex", this.OrderIndex);
        }
    }
}
