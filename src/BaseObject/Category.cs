/*
 * Holds a category's name, description and IID, each with column-mapping and JSON attributes, and
 * converts it to and from XML. Serialization writes the base content, then VER and the three
 * properties; deserialization lets the base read the node, then copies the text of each matching
 * direct child element.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class Category : DataTransferObject2
    {
        private const byte VER = 0;

        #region Data Mapping

        [Foresight.Data.FIDatatableColumnMapping("CategoryName")]
        [JsonProperty]
        public string CategoryName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Element text is assigned as-is, so an empty element yields an empty string rather
            // than null. VER and any other names are skipped.
            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "CategoryName"))
                {
                    this.CategoryName = element.Value;
                }
                else if (IsEqual(elementName, "Description"))
                {
                    this.Description = element.Value;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
            }
        }
        /// <summary>
        /// Deserialization dispatches by element name, so the order of these writes does not affect
        /// reading back.
        /// </summary>
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "CategoryName", this.CategoryName);
            WriteString(node, "Description", this.Description);
            WriteString(node, "IID", this.IID);
        }
    }
}
