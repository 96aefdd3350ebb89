/*
 * Extends StyleObject into a tree in which each node holds child nodes of its own type plus a list
 * of StyleValue entries, and carries both through XML. Serializing writes the base fields, a VER
 * element, then a "Children" container and a "Values" container. Each item in them is a whole
 * serialized object stored as element text. Deserializing parses each item's text into a new node
 * or value, so every level of the tree is one more embedded document.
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
    /// StyleObjectstructure
    /// </summary>
    [JsonObject]
    public class StyleObjectstructure : StyleObject
    {
        /// <summary>
        /// Emitted as "VER"; the reader matches only "Children" and "Values".
        /// </summary>
        const byte VER = 0;

        #region Property

        /// <summary>
        /// Children
        /// </summary>
        [JsonProperty]
        public List<StyleObjectstructure> Children { get; set; }

        /// <summary>
        /// Values
        /// </summary>
        [JsonProperty]
        public List<StyleValue> Values { get; set; }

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
                if (ServiceModel.DataTransferObject2.IsEqual(strName, "Children"))
                {
                    List<StyleObjectstructure> attribute = new List<StyleObjectstructure>();
                    // Each item's text holds a child's complete XML as produced by its ToXml, so
                    // that child's own Children and Values are carried inside it. Item element
                    // names are not checked, and text that is not well-formed XML makes
                    // XElement.Parse throw.
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        StyleObjectstructure insideAttribute = new StyleObjectstructure();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    // An empty container gives an empty list, and a missing one leaves Children as
                    // it was; a repeated container replaces the earlier list.
                    this.Children = attribute;
                }
                else if (ServiceModel.DataTransferObject2.IsEqual(strName, "Values"))
                {
                    List<StyleValue> attribute = new List<StyleValue>();
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        StyleValue insideAttribute = new StyleValue();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    this.Values = attribute;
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
            // A null list writes no container while an empty one writes an empty container, so the
            // two states stay distinct after a round trip.
            if (Children != null)
            {
                XElement XMLSelfElement = new XElement("Children");
                node.Add(XMLSelfElement);
                foreach (StyleObjectstructure item in Children)
                {
                    // Each child is rendered to a full XML string and stored as text, so every
                    // level of depth adds one more embedded document.
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "StyleObjectstructure", item.ToXml().ToString());
                }
            }
            if (Values != null)
            {
                XElement XMLSelfElement = new XElement("Values");
                node.Add(XMLSelfElement);
                foreach (StyleValue item in Values)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "StyleValue", item.ToXml().ToString());
                }
            }

        }
        #endregion
    }
}
