/*
 * Extends WorkspacePivot with a list of WorkspacePivotRelation entries and carries it through XML.
 * Serializing writes the base fields, a VER element, then a "WorkspacePivotRelations" container
 * with one item per relation, each holding that relation's XML as text. Deserializing parses each
 * item's text back into a new relation in document order, after the base has read its own fields.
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
    /// 数据透视表
    /// </summary> 
    [JsonObject]
    public class WorkspacePivotStructure : WorkspacePivot
    {
        /// <summary>
        /// Emitted as "VER"; the reader matches only "WorkspacePivotRelations".
        /// </summary>
        const byte VER = 0;

        #region Property
        /// <summary>
        /// WorkspacePivotRelations
        /// </summary>
        [JsonProperty]
        public List<WorkspacePivotRelation> WorkspacePivotRelations { get; set; }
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
                if (ServiceModel.DataTransferObject2.IsEqual(strName, "WorkspacePivotRelations"))
                {
                    List<WorkspacePivotRelation> attribute = new List<WorkspacePivotRelation>();
                    // Item element names are not checked: every child is parsed as a relation, and
                    // empty or malformed text makes XElement.Parse throw.
                    foreach (XElement childNode in child.Elements())
                    {
                        string nodeValue = childNode.Value;
                        WorkspacePivotRelation insideAttribute = new WorkspacePivotRelation();
                        insideAttribute.FillFromXml(XElement.Parse(nodeValue));
                        attribute.Add(insideAttribute);
                    }
                    // A repeated container replaces the earlier list, and an empty one yields an
                    // empty list rather than null.
                    this.WorkspacePivotRelations = attribute;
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
            // A null list writes no container, so reading leaves it null; an empty list writes an
            // empty container.
            if (WorkspacePivotRelations != null)
            {
                XElement XMLSelfElement = new XElement("WorkspacePivotRelations");
                node.Add(XMLSelfElement);
                foreach (WorkspacePivotRelation item in WorkspacePivotRelations)
                {
                    ServiceModel.DataTransferObject2.WriteString(XMLSelfElement, "WorkspacePivotRelation", item.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
