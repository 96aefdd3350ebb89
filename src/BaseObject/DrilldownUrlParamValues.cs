/*
 * Carries one drill-down URL parameter, a name plus an expression and an order index, and writes
 * it to and reads it back from XML through the base class's serialize and deserialize hooks,
 * matching child elements by name on load.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DrilldownUrlParamValues : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("ParamName")]
        public string ParamName { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("ParamExpression")]
        public string ParamExpression { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("OrderIndex")]
        public int OrderIndex { get; set; }

        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unmatched elements, including the VER element written below, are skipped, and
            // repeated elements leave the last value in place.
            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }
                else if (IsEqual(templateTag, "ParamName"))
                {
                    this.ParamName = prop.Value;
                }
                else if (IsEqual(templateTag, "ParamExpression"))
                {
                    this.ParamExpression = prop.Value;
                }
                else if (IsEqual(templateTag, "OrderIndex"))
                {
                    // Convert.ToInt32 throws on empty or non-numeric text, so a malformed
                    // OrderIndex aborts the load.
                    this.OrderIndex = Convert.ToInt32(prop.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ParamName", this.ParamName);
            WriteString(node, "ParamExpression", this.ParamExpression);
            WriteInteger(node, "OrderIndex", this.OrderIndex);
        }
        #endregion
    }
}
