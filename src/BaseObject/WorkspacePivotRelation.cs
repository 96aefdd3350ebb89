/*
 * Records a link from a workspace pivot to a board, a chart, a field name and board and chart
 * pivot ids, optionally owned by one user, and converts it to and from XML. Serialize writes VER
 * and then every property as text in a fixed order, with Personal as "1"/"0"; deserialize matches
 * the children by name. Assigning UserIID recomputes Personal, so a Personal element read after it
 * decides the final flag.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Xml.Linq;
using Newtonsoft.Json;

using Foresight.Data;
using Foresight.ServiceModel;

using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObjectAttribute]
    public class WorkspacePivotRelation : DataTransferObject2
    {
        /// <summary>
        /// Written on serialize, but the read loop has no branch for VER, so it is ignored.
        /// </summary>
        private const byte VER = 0;

     
        #region 属性
        [FIDatatableColumnMappingAttribute("IID")]
        [JsonPropertyAttribute]
        public string IID { get; set; }

        [FIDatatableColumnMappingAttribute("WorkspacePivotIID")]
        [JsonPropertyAttribute]
        public string WorkspacePivotIID { get; set; }

        [FIDatatableColumnMappingAttribute("BoardIID")]
        [JsonPropertyAttribute]
        public string BoardIID { get; set; }

        [FIDatatableColumnMappingAttribute("ChartIID")]
        [JsonPropertyAttribute]
        public string ChartIID { get; set; }

        [FIDatatableColumnMappingAttribute("FieldName")]
        [JsonPropertyAttribute]
        public string FieldName { get; set; }

        private string _UserIID;
        [FIDatatableColumnMappingAttribute("UserIID")]
        public string UserIID
        {
            get
            {
                return _UserIID;
            }
            set
            {
                _UserIID = value;
                // Null, empty or Guid.Empty's default text leaves Personal false, and any other id
                // sets it true. The ordinal string comparison means a differently formatted empty
                // Guid also counts as personal.
                _Personal = !string.IsNullOrEmpty(_UserIID) && _UserIID != Guid.Empty.ToString();
            }
        }

        private bool _Personal;
        [JsonPropertyAttribute]
        public bool Personal
        {
            get
            {
                return _Personal;
            }
            // Setting this directly can make it disagree with UserIID, for example true with no
            // user; the next UserIID assignment overwrites it.
            set
            {
                _Personal = value;
            }
        }

        [FIDatatableColumnMappingAttribute("BoardPivotIID")]
        [JsonPropertyAttribute]
        public string BoardPivotIID { get; set; }

        [FIDatatableColumnMappingAttribute("ChartPivotIID")]
        [JsonPropertyAttribute]
        public string ChartPivotIID { get; set; }

        #endregion

        #region 序列化与反序列化

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement xParam in node.Elements())
            {

                string strXmlName = xParam.Name.ToString();

                // Unlisted names, VER among them, are ignored, and absent elements leave
                // properties as they were.
                if (IsEqual(strXmlName, "IID"))
                {
                    IID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "WorkspacePivotIID"))
                {
                    WorkspacePivotIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "BoardIID"))
                {
                    BoardIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "ChartIID"))
                {
                    ChartIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "FieldName"))
                {
                    FieldName = xParam.Value;
                }
                else if (IsEqual(strXmlName, "UserIID"))
                {
                    // The setter recomputes Personal from this value, and a Personal element later
                    // in the node replaces that result.
                    UserIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "Personal"))
                {
                    // Exactly "1" gives true; any other text gives false.
                    Personal = (xParam.Value == "1");
                }
                else if (IsEqual(strXmlName, "BoardPivotIID"))
                {
                    BoardPivotIID = xParam.Value;
                }
                else if (IsEqual(strXmlName, "ChartPivotIID"))
                {
                    ChartPivotIID = xParam.Value;
                }

            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            //添加属性节点
            WriteString(node, "IID", IID);
            WriteString(node, "WorkspacePivotIID", WorkspacePivotIID);
            WriteString(node, "BoardIID", BoardIID);
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "FieldName", FieldName);
            // UserIID is written before Personal, so on reading back the stored Personal flag is
            // applied last and survives, even where it differs from what UserIID alone would give.
            WriteString(node, "UserIID", UserIID);
            WriteString(node, "Personal", Personal ? "1" : "0");
            WriteString(node, "BoardPivotIID", BoardPivotIID);
            WriteString(node, "ChartPivotIID", ChartPivotIID);

        }
        #endregion
    }
}
