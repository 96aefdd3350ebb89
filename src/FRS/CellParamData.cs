/*
 * Carries the parameters of one report cell request: row and column numbers, user, year-month
 * ranges, department, location, drill settings, value type and level. It writes them to XML child
 * elements after the base object's XML and reads them back the same way. The writer emits every
 * field plus a VER element. The reader walks the child elements and assigns each known name, so a
 * field with no element keeps whatever value it already had. Integers go through Convert.ToInt32,
 * and the boolean is coded as 1 or 0.
 */
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    [JsonObject]
    public class CellParamData : DataTransferObject2
    {
        /// <summary>
        /// DrillBy starts as "D" and ValueType as 1. Deserialization assigns only fields whose
        /// elements are present, so reading a node without DrillBy or ValueType elements into an
        /// object built here keeps these defaults.
        /// </summary>
        public CellParamData()
        {
            DrillBy = "D";
            ValueType = 1;
        }

        #region 这几个字段已经由RptInnerID代替
        [JsonProperty]
        public string LgID { get; set; }

        [JsonProperty]
        public string CalcID { get; set; }

        [JsonProperty]
        public string RptID { get; set; }
        #endregion 

        [JsonProperty]
        public int RowID { get; set; }

        [JsonProperty]
        public int ColID { get; set; }

        [JsonProperty]
        public string UserID { get; set; }

        [JsonProperty]
        public string FromYM { get; set; }

        [JsonProperty]
        public string ToYM { get; set; }

        /// <summary>
        /// 用于滚动报表的行定义
        /// </summary>
        [JsonProperty]
        public int FromYear { get; set; }
        [JsonProperty]
        public int FromMonth { get; set; }
        [JsonProperty]
        public int ToYear { get; set; }
        [JsonProperty]
        public int ToMonth { get; set; }

        /// <summary>
        /// 用于表格定义的列定义
        /// </summary>
        [JsonProperty]
        public string CellFromYM { get; set; }
        [JsonProperty]
        public string CellToYM { get; set; }

        [JsonProperty]
        public string Department { get; set; }

        [JsonProperty]
        public string Location { get; set; }

        [JsonProperty]
        public bool IsDisplayPermissions { get; set; }

        /// <summary>
        /// 因为Account穿透做了绕过，这个字段没有使用
        /// </summary>
        [JsonProperty]
        public string DrillBy { get; set; }
        [JsonProperty]
        public string DrillID { get; set; }

        [JsonProperty]
        public string Account { get; set; }

        [JsonProperty]
        public int ValueType { get; set; }

        /// <summary>
        /// ADL引擎使用
        /// </summary>
        [JsonProperty]
        public string AdlDepartments { get; set; }

        /// <summary>
        /// ADL引擎使用
        /// </summary>
        [JsonProperty]
        public string AdlLocations { get; set; }
        /// <summary>
        /// ADL引擎使用
        /// </summary>
        [JsonProperty]
        public string ADLIDS { get; set; }

        /// <summary>
        /// ADL引擎使用
        /// </summary>
        [JsonProperty]
        public string ORIADLIDS { get; set; }
        
        /// <summary>
        /// 层次信息
        /// </summary>
        [JsonProperty]
        public int Level { get; set; }

        /// <summary>
        /// Written as the VER element by OnXmlSerialize; it is 1 for this class.
        /// </summary>
        const byte VER = 1;
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // The base reader has already run, and this loop scans every child element of node.
            // The if/else chain assigns at most one field per element and skips unknown names,
            // including VER. An integer element that is present but empty or not a number, such as
            // <RowID>x</RowID>, makes Convert.ToInt32 throw FormatException.
            foreach (var n in node.Elements())
            {
                string name = n.Name.ToString();

                #region 已经由RptInnerID代替
                if (IsEqual(name, "CalcID"))
                {
                    // An empty CalcID element is stored as the text form of Guid.Empty rather than
                    // as an empty string, so a CalcID read from XML is never empty. RptID below
                    // follows the same rule.
                    CalcID = string.IsNullOrEmpty(n.Value) ? Guid.Empty.ToString() : n.Value;
                }
                else if (IsEqual(name, "RptID"))
                {
                    RptID = string.IsNullOrEmpty(n.Value) ? Guid.Empty.ToString() : n.Value;
                }
                #endregion
                else if (IsEqual(name, "RowID"))
                    RowID = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "ColID"))
                    ColID = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "UserID"))
                    UserID = n.Value;
                else if (IsEqual(name, "FromYM"))
                    FromYM = n.Value;
                else if (IsEqual(name, "ToYM"))
                    ToYM = n.Value;
                else if (IsEqual(name, "FromYear"))
                    FromYear = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "FromMonth"))
                    FromMonth = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "ToYear"))
                    ToYear = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "ToMonth"))
                    ToMonth = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "CellFromYM"))
                    CellFromYM = n.Value;
                else if (IsEqual(name, "CellToYM"))
                    CellToYM = n.Value;
                else if (IsEqual(name, "Department"))
                    Department = n.Value;
                else if (IsEqual(name, "Location"))
                    Location = n.Value;
                else if (IsEqual(name, "IsDisplayPermissions"))
                    IsDisplayPermissions = n.Value == "1" ? true : false;
                else if (IsEqual(name, "DrillBy"))
                    DrillBy = n.Value;
                else if (IsEqual(name, "DrillID"))
                    DrillID = n.Value;
                else if (IsEqual(name, "Account"))
                    Account = n.Value;
                else if (IsEqual(name, "ValueType"))
                    ValueType = Convert.ToInt32(n.Value);
                else if (IsEqual(name, "AdlDepartments"))
                    AdlDepartments = n.Value;
                else if (IsEqual(name, "AdlLocations"))
                    AdlLocations = n.Value;
                else if (IsEqual(name, "ADLIDS"))
                    ADLIDS = n.Value;
                else if (IsEqual(name, "ORIADLIDS"))
                    ORIADLIDS = n.Value;
                else if (IsEqual(name, "Level"))
                    Level = Convert.ToInt32(n.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            // The base writer runs first, so its content comes before VER and the fields written
            // below.
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "CalcID", CalcID);
            WriteString(node, "RptID", RptID);

            WriteInteger(node, "RowID", RowID);
            WriteInteger(node, "ColID", ColID);
            WriteString(node, "UserID", UserID);
            WriteString(node, "FromYM", FromYM);
            WriteString(node, "ToYM", ToYM);
            // The year and month integers are written alongside the FromYM and ToYM strings. The
            // two forms are stored independently, and nothing in this class keeps them consistent
            // with each other.
            WriteInteger(node, "FromYear", FromYear);
            WriteInteger(node, "FromMonth", FromMonth);
            WriteInteger(node, "ToYear", ToYear);
            WriteInteger(node, "ToMonth", ToMonth);
            WriteString(node, "CellFromYM", CellFromYM);
            WriteString(node, "CellToYM", CellToYM);
            WriteString(node, "Department", Department);
            WriteString(node, "Location", Location);
            // The flag is written as "1" or "0", which round-trips through the reader. The reader
            // sets IsDisplayPermissions to true only for the exact text "1", so "true", "0" or an
            // empty element all read back as false.
            WriteString(node, "IsDisplayPermissions", IsDisplayPermissions ? "1" : "0");
            WriteString(node, "DrillBy", DrillBy);
            WriteString(node, "DrillID", DrillID);
            WriteString(node, "Account", Account);
            WriteInteger(node, "ValueType", ValueType);
            WriteString(node, "AdlDepartments", AdlDepartments);
            WriteString(node, "AdlLocations", AdlLocations);
            WriteString(node, "ADLIDS", ADLIDS);
            WriteString(node, "ORIADLIDS", ORIADLIDS);
            WriteInteger(node, "Level", Level);
        }
    }
}
