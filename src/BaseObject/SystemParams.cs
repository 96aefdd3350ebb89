/*
 * Data object for one system parameter: an IID, code, name, memo, integer type and value, each
 * with a JSON attribute and a column mapping. XML output is a VER element followed by one element
 * per property, in declaration order. Input reads the children back by name after the base class
 * has read its part. ParamType is the only non-string field; it is written with WriteInteger and
 * parsed with Convert.ToInt32.
 */
using System;
using System.Xml.Linq;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class SystemParams : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParamCode")]
        [JsonProperty]
        public string ParamCode
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParamMemo")]
        [JsonProperty]
        public string ParamMemo
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParamName")]
        [JsonProperty]
        public string ParamName
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParamType")]
        [JsonProperty]
        public int ParamType
        {
            set;
            get;
        }
        [FIDatatableColumnMapping("ParamValue")]
        [JsonProperty]
        public string ParamValue
        {
            set;
            get;
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Children are matched by name only. Unmatched elements such as VER are skipped, and a
            // repeated element keeps the last value read.
            foreach (XElement element in node.Elements())
            {
                var nodeName = element.Name.ToString();
                if (IsEqual(nodeName, "IID"))
                {
                    this.IID = element.Value;
                }
                if (IsEqual(nodeName, "ParamCode"))
                {
                    this.ParamCode = element.Value;
                }
                if (IsEqual(nodeName, "ParamMemo"))
                {
                    this.ParamMemo = element.Value;
                }
                if (IsEqual(nodeName, "ParamName"))
                {
                    this.ParamName = element.Value;
                }
                if (IsEqual(nodeName, "ParamType"))
                {
                    // Convert.ToInt32 turns "42" into 42 but throws FormatException on empty or
                    // non-numeric text such as "" or "abc", which stops the rest of the read.
                    this.ParamType = Convert.ToInt32(element.Value);
                }
                if (IsEqual(nodeName, "ParamValue"))
                {
                    this.ParamValue = element.Value;
                }

            }

        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "ParamCode", ParamCode);
            WriteString(node, "ParamMemo", ParamMemo);
            WriteString(node, "ParamName", ParamName);
            WriteInteger(node, "ParamType", ParamType);
            WriteString(node, "ParamValue", ParamValue);

        }
    }
}
