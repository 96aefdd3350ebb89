/*
 * Holds a search field, an operator and a value as three strings, each mapped to an XML element of
 * the same name. Serializing writes the base fields, a VER element and then the three strings.
 * Deserializing lets the base read first and then copies each matching element's text straight
 * into its property.
 */
using System.Xml.Linq;
using Foresight.ServiceModel;
using ServiceModel = Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// SearchValues
    /// </summary>
    [JsonObject]
    public class SearchValues : DataTransferObject2
    {
        /// <summary>
        /// Emitted as "VER" when serializing; the reader in this class doesn't look for it.
        /// </summary>
        const byte VER = 0;

        #region Property

        /// <summary>
        /// SearchField
        /// </summary>
        [JsonProperty]
        public string SearchField { get; set; }

        /// <summary>
        /// SearchOprator
        /// </summary>
        [JsonProperty]
        public string SearchOprator { get; set; }

        /// <summary>
        /// SValue
        /// </summary>
        [JsonProperty]
        public string SValue { get; set; }

        #endregion
        #region ...Methods...

        /// <summary>
        /// on xml deserialize
        /// </summary>
        /// <param name="node">node</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // No parsing or checking takes place: each property gets the element's raw text. An
            // empty element gives "", an absent one leaves the property unchanged, and if a name
            // appears twice the later element wins.
            foreach (XElement child in node.Elements())
            {
                string stringName = child.Name.ToString();
                if (ServiceModel.DataTransferObject2.IsEqual(stringName, "SearchField"))
                {
                    this.SearchField = child.Value;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(stringName, "SearchOprator"))
                {
                    this.SearchOprator = child.Value;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(stringName, "SValue"))
                {
                    this.SValue = child.Value;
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
            // The base fields and VER come before the three strings, and the strings are written
            // in a fixed order, though the reader does not depend on that order.
            ServiceModel.DataTransferObject2.WriteString(XMLVERElement, VERName, VERValue.ToString());
            ServiceModel.DataTransferObject2.WriteString(node, "SearchField", this.SearchField);
            ServiceModel.DataTransferObject2.WriteString(node, "SearchOprator", this.SearchOprator);
            ServiceModel.DataTransferObject2.WriteString(node, "SValue", this.SValue);

        }
        #endregion
    }
}
