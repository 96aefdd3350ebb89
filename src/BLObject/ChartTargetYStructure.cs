/*
 * Converts a target-Y object to and from XML. The object holds a match-fields string and a list of
 * proportion entries. Each entry is stored as its own XML document, kept as the text of a child
 * element. Reading and writing both call the base first and then handle only this class's
 * elements.
 */
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartTargetYStructure : Foresight.ServiceModel.DataTransferObject2
    {
        const byte VER = 0;

        [JsonProperty]
        public string TargetYMatchFields { get; set; }

        [JsonProperty]
        public List<ChartDYPStructure> TargetYProportions { get; set; }

        /// <summary>
        /// Children are matched by name one at a time. Unrecognised elements are skipped, and a
        /// property whose element is absent keeps its current value.
        /// </summary>
        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";

                if (IsEqual(tmp, "TargetYMatchFields"))
                {
                    this.TargetYMatchFields = name.Value;
                }
                else if (IsEqual(tmp, "TargetYProportions"))
                {
                    List<ChartDYPStructure> TargetYPropotionsTmp = new List<ChartDYPStructure>();
                    foreach (var item in name.Elements())
                    {
                        // The element text is itself XML, so Parse turns it back into a node.
                        // Every child of the collection is read in document order, whatever its
                        // element name.
                        string tmpStr = item.Value;
                        ChartDYPStructure tmpClass = new ChartDYPStructure();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        TargetYPropotionsTmp.Add(tmpClass);
                    }
                    this.TargetYProportions = TargetYPropotionsTmp;
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER + "");
            WriteString(node, "TargetYMatchFields", this.TargetYMatchFields);

            // A null list writes no element and stays null when read back. An empty list writes an
            // empty wrapper and reads back as an empty list.
            if (this.TargetYProportions != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("TargetYProportions");
                node.Add(collNode);
                foreach (var item in this.TargetYProportions)
                {
                    WriteString(collNode, "ChartDYPStructure", item.ToXml()+"");
                }
            }
        }

    }
}
