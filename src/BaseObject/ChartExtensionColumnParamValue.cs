/*
 * Holds one named parameter expression and its order index, and moves it between XML child
 * elements, JSON and mapped data-table columns. The base class reads and writes its own part
 * first, then each field is handled by element name, so the order of elements in the XML does not
 * matter.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Lưu thông tin xml của node
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ChartExtensionColumnParamValue : DataTransferObject2
    {
        /// <summary>
        /// Written out as a VER element, but OnXmlDeserialize has no branch for it, so on reading
        /// it is passed over like any unknown element.
        /// </summary>
        private const byte VER = 0;

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("ParamName")]
        [JsonProperty]
        public string ParamName { get; set; }

        [FIDatatableColumnMapping("ParamExpression")]
        [JsonProperty]
        public string ParamExpression { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }



        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var c in node.Elements())
            {
                string key = c.Name.ToString();
                // A missing element leaves its property unchanged, and a repeated one is simply
                // assigned again, so the last wins. OrderIndex goes through Convert.ToInt32, so
                // text such as "" or "2.5" throws FormatException and stops the read.
                if (IsEqual(key, "IID"))
                    this.IID = c.Value;
                else if (IsEqual(key, "ParamName"))
                    this.ParamName = c.Value;
                else if (IsEqual(key, "ParamExpression"))
                    this.ParamExpression = c.Value;
                else if (IsEqual(key, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(c.Value);
            }

        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ParamName", this.ParamName);
            WriteString(node, "ParamExpression", this.ParamExpression);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
        }
    }
}
