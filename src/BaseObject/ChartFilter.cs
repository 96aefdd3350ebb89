/*
 * Holds one chart filter condition: the column, its filter value and operation text, the LeftChar,
 * RightChar and JoinChar strings, a typed filter kind and a column type. Most fields go to XML,
 * JSON and data-table columns. ColumnType has no column mapping, and DataSourceIID travels only in
 * XML. The base class reads and writes its part first; fields are then matched by element name.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ChartFilter : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("ColumnName")]
        [JsonProperty]
        public string ColumnName { get; set; }


        [FIDatatableColumnMapping("FilterValue")]
        [JsonProperty]
        public string FilterValue { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("OperationString")]
        [JsonProperty]
        public string OperationString { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        [FIDatatableColumnMapping("LeftChar")]
        [JsonProperty]
        public string LeftChar { get; set; }

        [FIDatatableColumnMapping("RightChar")]
        [JsonProperty]
        public string RightChar { get; set; }

        [FIDatatableColumnMapping("JoinChar")]
        [JsonProperty]
        public string JoinChar { get; set; }

        /// <summary>
        /// Written to XML as its integer value and read back by casting the parsed integer, so a
        /// number with no matching EMFilterType member is still kept as that number.
        /// </summary>
        [FIDatatableColumnMapping("FilterType")]
        [JsonProperty]
        public EMFilterType FilterType { get; set; }

        /// <summary>
        /// Unlike the fields above, it has no FIDatatableColumnMapping attribute, though JSON and
        /// XML both carry it.
        /// </summary>
        [JsonProperty]
        public int ColumnType { get; set; }

        /// <summary>
        /// Has neither JsonProperty nor a column mapping, and JSON serialization is opt-in for this
        /// class, so XML is the only path of the three that carries it.
        /// </summary>
        public string DataSourceIID { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var c in node.Elements())
            {
                string key = c.Name.ToString();

                // Elements may come in any order. Convert.ToInt32 on OrderIndex, FilterType or
                // ColumnType throws FormatException for empty or non-numeric text, which ends the
                // read.
                if (IsEqual(key, "ChartIID"))
                    this.ChartIID = c.Value;
                else if (IsEqual(key, "ColumnName"))
                    this.ColumnName = c.Value;
                else if (IsEqual(key, "FilterValue"))
                    this.FilterValue = c.Value;
                else if (IsEqual(key, "IID"))
                    this.IID = c.Value;
                else if (IsEqual(key, "OperationString"))
                    this.OperationString = c.Value;
                else if (IsEqual(key, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(c.Value);
                else if (IsEqual(key, "LeftChar"))
                    this.LeftChar = c.Value;
                else if (IsEqual(key, "RightChar"))
                    this.RightChar = c.Value;
                else if (IsEqual(key, "JoinChar"))
                    this.JoinChar = c.Value;
                else if (IsEqual(key, "FilterType"))
                {
                    var filterTypeInt = Convert.ToInt32(c.Value);
                    this.FilterType = (EMFilterType)filterTypeInt;
                }
                else if (IsEqual(key, "DataSourceIID"))
                    this.DataSourceIID = c.Value;
                else if (IsEqual(key, "ColumnType"))
                    this.ColumnType = Convert.ToInt32(c.Value);
            }

        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartIID", this.ChartIID);
            WriteString(node, "ColumnName", this.ColumnName);
            WriteString(node, "FilterValue", this.FilterValue);
            WriteString(node, "IID", this.IID);
            WriteString(node, "OperationString", this.OperationString);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
            WriteString(node, "LeftChar", this.LeftChar);
            WriteString(node, "RightChar", this.RightChar);
            WriteString(node, "JoinChar", this.JoinChar);
            WriteInteger(node, "FilterType", (int)this.FilterType);
            WriteString(node, "DataSourceIID", this.DataSourceIID);
            WriteInteger(node, "ColumnType", this.ColumnType);
        }
    }
}
