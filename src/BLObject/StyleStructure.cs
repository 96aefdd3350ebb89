/*
 * Extends StyleCatalog with a list of StyleObjectstructure trees carried through XML under an
 * "Objects" element. Each object is written as its own XML text inside an item element and parsed
 * back into a new StyleObjectstructure when read. The base fields are handled first in both
 * directions, and a VER element follows them on write.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Foresight.ServiceModel;
using ServiceModel = Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// StyleStructure
    /// </summary>
    [JsonObject]
    public class StyleStructure : StyleCatalog
    {
        /// <summary>
        /// Emitted as "VER"; the reader here matches only "Objects".
        /// </summary>
        const byte VER = 0;

        #region Property

        /// <summary>
        /// Objects
        /// </summary>
        [JsonProperty]
        public List<StyleObjectstructure> Objects { get; set; }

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
                string strName = child.Name.ToString();
                if (ServiceModel.DataTransferObject2.IsEqual(strName, "Objects"))
                {
                    List<StyleObjectstructure> attribute = new List<StyleObjectstructure>();
                    // Every child of "Objects" is parsed whatever its name, in document order.
                    // Empty or malformed item text makes XElement.Parse throw and stops the read.
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        StyleObjectstructure insideAttribute = new StyleObjectstructure();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.Objects = attribute;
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
            // Skipping a null list means reading leaves Objects null, while an empty list still
            // writes an empty "Objects" element and reads back as an empty list.
            if (Objects != null)
            {
                XElement XMLSelfElement = new XElement("Objects");
                node.Add(XMLSelfElement);
                foreach (StyleObjectstructure item in Objects)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "StyleObjectstructure", item.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
