/*
 * Data object defining a table parameter: its own IID and table, a relation to a parent table and
 * parent parameter, a data source, a name and caption, a data type, an order, a default value and
 * a multi-level flag. OnXmlDeserialize assigns only the properties whose elements it finds, so the
 * constructor's defaults survive any XML that omits them. XML output writes VER and then each
 * persisted property, with DataType as an integer and the flag as "1" or "0".
 */
using System;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 参数定义
    /// </summary>
    [JsonObject]
    public class TableParams : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// Defaults are set so an object built here, or read from XML that omits these elements,
        /// has a String data type, an empty-Guid relation string and multi-level support off.
        /// </summary>
        public TableParams()
        {
            this._DataType = DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.DBDataType.String;
            this._ParamRelation = Guid.Empty.ToString();
            this.IsMutilLevelSupported = false;
        }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("DTIID")]
        [JsonProperty]
        public string DTIID
        {
            set;
            get;
        }

        /// <summary>
        /// The backing field lets the constructor set the default directly; the property itself
        /// adds no logic.
        /// </summary>
        private string _ParamRelation;
        [FIDatatableColumnMapping("ParamRelation")]
        [JsonProperty]
        public string ParamRelation
        {
            set { this._ParamRelation = value; }
            get { return this._ParamRelation;  }
        }

        [FIDatatableColumnMapping("ParentDTIID")]
        [JsonProperty]
        public string ParentDTIID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParentParamIID")]
        [JsonProperty]
        public string ParentParamIID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("DataSourceID")]
        [JsonProperty]
        public string DataSourceID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("Name")]
        [JsonProperty]
        public string Name
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("Caption")]
        [JsonProperty]
        public string Caption
        {
            set;
            get;
        }

        /// <summary>
        /// Same pattern as _ParamRelation: the constructor sets String here, so a new object starts
        /// with that data type.
        /// </summary>
        private DBDataType _DataType;
        [FIDatatableColumnMapping("DataType")]
        [JsonProperty]
        public DBDataType DataType
        {
            set { this._DataType = value; }
            get { return this._DataType;  }
        }
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex
        {
            set;
            get;
        }


        [FIDatatableColumnMapping("IsMutilLevelSupported")]
        [JsonProperty]
        public bool IsMutilLevelSupported
        {
            set;
            get;
        }

        [FIDatatableColumnMapping("ParaDefValue")]
        [JsonProperty]
        public string ParaDefValue { set; get; }


        /// <summary>
        /// JSON only. It has no column mapping, and the XML methods here neither write nor read it,
        /// so an object filled from XML alone has it as null.
        /// </summary>
        [JsonProperty]
        public string ParentDTName
        {
            set;
            get;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Matching is by element name only. A branch that matches does not stop the later
            // names from being tested, and a repeated element ends with the last value.
            foreach (XElement element in node.Elements())
            {
                var nodeName = element.Name.ToString();
                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = element.Value;
                }
                if (IsEqual(nodeName, "DTIID"))
                {
                    this.DTIID = element.Value;
                }
                if (IsEqual(nodeName, "ParamRelation"))
                {
                    this.ParamRelation = element.Value;
                }
                if (IsEqual(nodeName, "ParentDTIID"))
                {
                    this.ParentDTIID = element.Value;
                }
                if (IsEqual(nodeName, "ParentParamIID"))
                {
                    this.ParentParamIID = element.Value;
                }
                if (IsEqual(nodeName, "DataSourceID"))
                {
                    this.DataSourceID = element.Value;
                }
                if (IsEqual(nodeName, "Name"))
                {
                    this.Name = element.Value;
                }
                if (IsEqual(nodeName, "Caption"))
                {
                    this.Caption = element.Value;
                }
                if (IsEqual(nodeName, "DataType"))
                {
                    // Integer text is cast to DBDataType without checking, so "5" gives
                    // (DBDataType)5. Empty or non-numeric text throws FormatException and leaves
                    // the later elements unread.
                    var value = Convert.ToInt32(element.Value);
                    this.DataType = (DBDataType)value;
                }
                if (IsEqual(nodeName, "OrderIndex"))
                {
                    this.OrderIndex = Convert.ToInt32(element.Value);
                }
                if (IsEqual(nodeName, "IsMutilLevelSupported"))
                {
                    // Only "1" yields true; any other text, including "true", yields false, which
                    // matches the "1"/"0" form written below.
                    this.IsMutilLevelSupported = (element.Value == "1");
                }
                if (IsEqual(nodeName, "ParaDefValue"))
                {
                    this.ParaDefValue = element.Value;
                }

            }

        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "DTIID", DTIID);
            WriteString(node, "ParamRelation", ParamRelation);
            WriteString(node, "ParentDTIID", ParentDTIID);
            WriteString(node, "ParentParamIID", ParentParamIID);
            WriteString(node, "DataSourceID", DataSourceID);
            WriteString(node, "Name", Name);
            WriteString(node, "Caption", Caption);
            WriteInteger(node, "DataType", (int)DataType);
            WriteInteger(node, "OrderIndex", OrderIndex);
            WriteString(node, "IsMutilLevelSupported", IsMutilLevelSupported ? "1" : "0");
            WriteString(node, "ParaDefValue", ParaDefValue);
        }
    }
}
