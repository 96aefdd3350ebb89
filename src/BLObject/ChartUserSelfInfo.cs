/*
 * Holds a user's own chart settings: an optional flag for setting the Y axis to zero, a list of
 * chart filters and a list of pivot values. It round-trips them through XML in the same pattern as
 * the other chart objects. The flag is written as "1" or "0", and each list is a wrapper element
 * whose children carry one item's XML as text. VER here is 1, while the other types shown use 0.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class ChartUserSelfInfo : Foresight.ServiceModel.DataTransferObject2
    {
        const byte VER = 1;

        /// <summary>
        /// Has three states. Null is not written at all and so reads back as null, while true and
        /// false round-trip as "1" and "0".
        /// </summary>
        [JsonProperty]
        public bool? SetYAxisToZero { get; set; }

        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter> UserChartFilter { get; set; }
        
        [JsonProperty]
        public List<PivotValue> PivotValues { get; set; }

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var name in node.Elements())
            {
                var tmp = name.Name + "";

                if (IsEqual(tmp, "SetYAxisToZero"))
                {
                    // Only the exact text "1" gives true. Any other text, including "true" or an
                    // empty element, gives false rather than null.
                    this.SetYAxisToZero = (name.Value == "1");
                }
                else if (IsEqual(tmp, "UserChartFilter"))
                {
                    // Filters and pivot values have separate branches. A repeated element of the
                    // same name replaces the list built from the earlier one.
                    List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter>  UserFiltersTmp = new List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter tmpClass = new DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartFilter();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        UserFiltersTmp.Add(tmpClass);
                    }
                    this.UserChartFilter = UserFiltersTmp;
                }
                else if (IsEqual(tmp, "PivotValues"))
                {
                    List<PivotValue> PivotValuesTmp = new List<PivotValue>();
                    foreach (var item in name.Elements())
                    {
                        string tmpStr = item.Value;
                        PivotValue tmpClass = new PivotValue();
                        tmpClass.FillFromXml(System.Xml.Linq.XElement.Parse(tmpStr));
                        PivotValuesTmp.Add(tmpClass);
                    }
                    this.PivotValues = PivotValuesTmp;
                }
            }
        }

        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER + "");
            if (this.SetYAxisToZero != null)
            {
                // The null check above means this only runs with a value, so true is written as
                // "1" and false as "0".
                WriteString(node, "SetYAxisToZero", Convert.ToBoolean(SetYAxisToZero) ? "1" : "0");
            }
            if (this.UserChartFilter != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("UserChartFilter");
                node.Add(collNode);
                foreach (var item in this.UserChartFilter)
                {
                    WriteString(collNode, "ChartFilter", item.ToXml() + "");
                }
            }
            if (this.PivotValues != null)
            {
                System.Xml.Linq.XElement collNode = new System.Xml.Linq.XElement("PivotValues");
                node.Add(collNode);
                foreach (var item in this.PivotValues)
                {
                    WriteString(collNode, "PivotValue", item.ToXml() + "");
                }
            }
        }
    }
}
