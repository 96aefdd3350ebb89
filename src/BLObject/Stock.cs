/*
 * Adds a single StockCode string to CustomizedChart and carries it through XML in an element named
 * "StockCode", written after the base fields and a VER element and read back as raw text.
 */
using System.Xml.Linq;
using Foresight.ServiceModel;
using ServiceModel = Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Stock
    /// </summary>
    [JsonObject]
    public class Stock : CustomizedChart
    {
        /// <summary>
        /// Emitted as "VER" on serialize; the reader here only looks for "StockCode".
        /// </summary>
        const byte VER = 0;

        #region Property

        /// <summary>
        /// StockCode
        /// </summary>
        [JsonProperty]
        [ChartProperty("URL", ChartPropertyDataType.LongStringValue)]
        public string StockCode { get; set; }

        #endregion
        #region ...Methods...

        /// <summary>
        /// on xml deserialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement child in node.Elements())
            {
                string stringName = child.Name.ToString();
                // The XML element is matched as "StockCode", not by the "URL" key given in the
                // property's ChartProperty attribute.
                if (ServiceModel.DataTransferObject2.IsEqual(stringName, "StockCode"))
                {
                    // The raw text is copied unchanged; a repeated element overwrites the earlier
                    // value, and a missing one leaves StockCode as it was.
                    this.StockCode = child.Value;
                }
            }

        }

        /// <summary>
        /// on xml serialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            XElement XMLVERElement = node;
            string VERName = "VER";
            byte VERValue = VER;
            ServiceModel.DataTransferObject2.WriteString(XMLVERElement, VERName, VERValue.ToString());
            ServiceModel.DataTransferObject2.WriteString(node, "StockCode", this.StockCode);

        }
        #endregion
    }
}
