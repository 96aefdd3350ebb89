/*
 * Extends ChartPivot with custom string data, sort entries and language entries, and converts them
 * to and from XML. Serialization writes the base fields and a version, then a container element
 * for each non-null list; reading rebuilds each list from its container's children. Custom strings
 * are stored directly as element text. Sorts and languages store each item's own XML as text and
 * are parsed back into new objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartPivotStructure : ChartPivot
    {
        private const byte VER = 0;

        /// <summary>
        /// Unlike the other members, this property carries no JsonProperty attribute. Its XML form
        /// is a PivotCustomDatas element with one String child per entry.
        /// </summary>
        public List<string> PivotCustomDatas { get; set; }

        [JsonProperty]
        public List<ChartSort> Sorts { get; set; }
        [JsonProperty]
        public List<ChartPivotLanguage> Languages { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "PivotCustomDatas"))
                {
                    List<string> datas = new List<string>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        // Values are taken as the raw text of each child, without parsing. A child
                        // holding nested markup would contribute only its combined text.
                        datas.Add(grandChild.Value);
                    }
                    this.PivotCustomDatas = datas;
                }
                else if (IsEqual(childName, "Sorts"))
                {
                    List<ChartSort> sorts = new List<ChartSort>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        ChartSort data = new ChartSort();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        sorts.Add(data);
                    }
                    this.Sorts = sorts;
                }
                else if (IsEqual(childName, "Languages"))
                {
                    List<ChartPivotLanguage> languages = new List<ChartPivotLanguage>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        ChartPivotLanguage data = new ChartPivotLanguage();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        languages.Add(data);
                    }
                    this.Languages = languages;
                }
            }
        }

        /// <summary>
        /// Lists are written in the order custom data, sorts, languages. Each null list is left
        /// out, so reading leaves that property unchanged.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            
            if (this.PivotCustomDatas != null)
            {
                XElement pivotCustomDataNode = new XElement("PivotCustomDatas");
                node.Add(pivotCustomDataNode);

                foreach (var data in this.PivotCustomDatas)
                {
                    // Each entry becomes a String element; the reader ignores the name and keeps
                    // only the text.
                    WriteString(pivotCustomDataNode, "String", data);
                }
            }

            if (this.Sorts != null)
            {
                XElement sortNode = new XElement("Sorts");
                node.Add(sortNode);

                foreach (ChartSort data in this.Sorts)
                {
                    // Sort items are nested as XML text, so the reader has to parse each one with
                    // XElement.Parse before calling FillFromXml.
                    WriteString(sortNode, "ChartSort", data.ToXml().ToString());
                }
            }

            if (this.Languages != null)
            {
                XElement languagesNode = new XElement("Languages");
                node.Add(languagesNode);

                foreach (ChartPivotLanguage data in this.Languages)
                {
                    WriteString(languagesNode, "ChartPivotLanguage", data.ToXml().ToString());
                }
            }
        }
        
    }
}
