/*
 * Links a board pivot to a chart pivot of one chart, optionally owned by a single user, and moves
 * that link as JSON and as XML. The UserIID setter derives the Personal flag, but Personal can
 * also be set directly, so whichever of the two is assigned last decides its value. The pivot
 * caption travels under the name "FieldName", both as the mapped column and as the XML element.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 看板图表透视表
    /// </summary>
    [JsonObject]
    public class BoardChartPivot : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// 键值
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 看板维度键值
        /// </summary>
        [FIDatatableColumnMapping("BoardPivotIID")]
        [JsonProperty]
        public string BoardPivotIID { get; set; }

        /// <summary>
        /// 图表IID
        /// </summary>
        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        /// <summary>
        /// 透视表字段名称
        /// </summary>
        [FIDatatableColumnMapping("FieldName")]
        [JsonProperty]
        public string PivotCaption { get; set; }

        /// <summary>
        /// Backing field for UserIID; assign through the property so that Personal is recomputed.
        /// </summary>
        private string _UserIID;
        /// <summary>
        /// 个人用户IID
        /// </summary>
        [FIDatatableColumnMapping("UserIID")]
        public string UserIID
        {
            get => _UserIID;
            set
            {
                _UserIID = value;
                // Example: assigning a real GUID string gives true, while null, "" or the exact
                // string from Guid.Empty.ToString() gives false. The test is an exact string
                // comparison, not a Guid parse.
                _Personal = string.IsNullOrEmpty(_UserIID) == false && _UserIID != Guid.Empty.ToString();
            }
        }

        /// <summary>
        /// Has no column mapping; its value comes only from the UserIID setter or from a direct
        /// Personal assignment.
        /// </summary>
        private bool _Personal = false;
        /// <summary>
        /// 是否是个人看板
        /// </summary>
        [JsonProperty]
        public bool Personal
        {
            get => _Personal;
            set { _Personal = value; }
        }

        /// <summary>
        /// 图表维度键值IID
        /// </summary>
        [FIDatatableColumnMapping("ChartPivotIID")]
        [JsonProperty]
        public string ChartPivotIID { get; set; }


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
                // Because serialization writes "UserIID" before "Personal", reading in that order
                // first derives Personal from the user ID and then replaces it with the stored
                // flag; only exact "1" reads as true.
                if (IsEqual(name, "IID"))
                    this.IID = element.Value;
                else if (IsEqual(name, "BoardPivotIID"))
                    this.BoardPivotIID = element.Value;
                else if (IsEqual(name, "ChartIID"))
                    this.ChartIID = element.Value;
                else if (IsEqual(name, "FieldName"))
                    this.PivotCaption = element.Value;
                else if (IsEqual(name, "UserIID"))
                    this.UserIID = element.Value;
                else if (IsEqual(name, "Personal"))
                    this.Personal = element.Value == "1";
                else if (IsEqual(name, "ChartPivotIID"))
                    this.ChartPivotIID = element.Value;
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
            this.WriteString(node, "BoardPivotIID", this.BoardPivotIID);
            this.WriteString(node, "ChartIID", this.ChartIID);
            this.WriteString(node, "FieldName", this.PivotCaption);
            this.WriteString(node, "UserIID", this.UserIID);
            // Written after UserIID so that on read the stored flag overrides the value the setter
            // derived.
            this.WriteString(node, "Personal", this.Personal?"1":"0");
            this.WriteString(node, "ChartPivotIID", this.ChartPivotIID);
        }

        #endregion Xml serialzie, deserialize
    }
}
