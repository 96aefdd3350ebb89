/*
 * Extends DrillDown with filter, pivot and URL lists and a single DrillDownY object, and moves
 * them to and from XML. In both directions the base class handles its own fields first. Each list
 * is then written as a container element whose children carry each item's XML as escaped text,
 * while DrilldownY is written as one element whose whole text is that object's XML. Reading walks
 * the node's children, matches them by the names the writer uses, and rebuilds each member from
 * new instances.
 */
using Foresight.ServiceModel;
using Foresight.Data;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Chi tiết Drilldown , mở rộng thêm phần drillDownPivots
    /// </summary>
    [JsonObject]
    public class ChartDrillDown : DrillDown
    {
        private const byte VER = 0;

        /// <summary>
        /// Danh sách filter cuẩ drill dwon
        /// </summary>
        /// Lấy data về để build ra chart
        [JsonProperty]
        public List<DrillDownFilter> DrillDownFilters { get; set; }
        /// <summary>
        /// Danh sách các pivot cần lọc , sử dụng cho drill down nâng cao
        /// </summary>
        [JsonProperty]
        public List<DrillDownPivot> DrilldownPivots { get; set; }
        /// <summary>
        /// Danh sách Philter (boardchartyfilters)
        /// </summary>
        /// Lọc dữ liệu
        [JsonProperty]
        public DrillDownY DrilldownY { get; set; }

        /// <summary>
        /// DrilldownForUrl items, stored under a DrilldownUrl element with one DrilldownForUrl
        /// child per item.
        /// </summary>
        [JsonProperty]
        public List<DrilldownForUrl> DrilldownUrl { get; set; }

        /// <summary>
        /// Each recognised child name maps to one member. Other names are passed over, and a member
        /// whose element is missing keeps its prior value.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                // Element names differ in casing between members (DrillDownFilters versus
                // DrilldownPivots), so the strings here must stay identical to the ones in
                // OnXmlSerialize.
                if (IsEqual(childName, "DrillDownFilters"))
                {
                    List<DrillDownFilter> drillDownFilters = new List<DrillDownFilter>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        DrillDownFilter data = new DrillDownFilter();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        drillDownFilters.Add(data);
                    }
                    this.DrillDownFilters = drillDownFilters;
                }
                else if (IsEqual(childName, "DrilldownPivots"))
                {
                    List<DrillDownPivot> filters = new List<DrillDownPivot>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        DrillDownPivot data = new DrillDownPivot();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        filters.Add(data);
                    }
                    this.DrilldownPivots = filters;
                }
                else if (IsEqual(childName, "DrilldownY"))
                {
                    // DrilldownY has no container: the element's own text is the object's XML, so
                    // it is parsed directly rather than through child elements. Empty text makes
                    // XElement.Parse throw.
                    DrillDownY data = new DrillDownY();
                    data.FillFromXml(XElement.Parse(child.Value));
                    this.DrilldownY = data;
                }
                else if (IsEqual(childName, "DrilldownUrl"))
                {
                    List<DrilldownForUrl> filters = new List<DrilldownForUrl>();
                    foreach (XElement grandChild in child.Elements())
                    {
                        string strGranchChild = grandChild.Value;
                        DrilldownForUrl data = new DrilldownForUrl();
                        data.FillFromXml(XElement.Parse(strGranchChild));
                        filters.Add(data);
                    }
                    this.DrilldownUrl = filters;
                }
                
            }
        }

        /// <summary>
        /// Writes the base fields, then VER, then each non-null member in the order filters,
        /// pivots, DrilldownY, URLs. Null members produce no element, and empty lists produce an
        /// empty container element.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            if (this.DrillDownFilters != null)
            {
                XElement drillDownFiltersNode = new XElement("DrillDownFilters");
                node.Add(drillDownFiltersNode);


                foreach (DrillDownFilter data in this.DrillDownFilters)
                {
                    WriteString(drillDownFiltersNode, "DrillDownFilter", data.ToXml().ToString());
                }
            }

            if (this.DrilldownPivots != null)
            {
                XElement drilldownPivotsNode = new XElement("DrilldownPivots");
                node.Add(drilldownPivotsNode);


                foreach (DrillDownPivot data in this.DrilldownPivots)
                {
                    WriteString(drilldownPivotsNode, "DrillDownPivot", data.ToXml().ToString());
                }
            }

            if (this.DrilldownY != null)
            {
                // Stored as text directly under node, not inside a container, which is the shape
                // the reader's DrilldownY branch expects.
                WriteString(node, "DrilldownY", this.DrilldownY.ToXml().ToString());
            }

            if (this.DrilldownUrl != null)
            {
                XElement drillDownUrlNode = new XElement("DrilldownUrl");
                node.Add(drillDownUrlNode);


                foreach (DrilldownForUrl data in this.DrilldownUrl)
                {
                    // Child elements are named after the item type, but the reader ignores these
                    // names and uses only their text.
                    WriteString(drillDownUrlNode, "DrilldownForUrl", data.ToXml().ToString());
                }
            }
        }
    }
}
