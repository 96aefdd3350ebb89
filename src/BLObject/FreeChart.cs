/*
 * Template data for a free-form chart, made of lists of column, row and cell designs on top of a
 * customizable chart. Both XML handlers call the base chart first and then treat the three lists
 * separately in the same way. Each list becomes one element whose children hold one design
 * object's ToXml output as text. Reading parses each child's text back into a new object with
 * FillFromXml. Nothing here checks that cells, rows and columns agree in number or position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 定义freeChart模板数据
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FreeChart : BLObject.CustomizableChart
    {
        /// <summary>
        /// Version number written as the VER entry; it is not read back here.
        /// </summary>
        private const Byte VER = 0;

        /// <summary>
        /// Free Chart的列设计
        /// </summary>
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FreeChartColumn> FColumns { get; set; }
        /// <summary>
        /// Free Chart的行设计
        /// </summary>
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FreeChartRow> FRows { get; set; }
        /// <summary>
        /// Free Chart的单Cell设计
        /// </summary>
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FreeChartCell> FCells { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unmatched names are skipped, and a list whose element is absent keeps its current
            // value.
            foreach (XElement i in node.Elements())
            {
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "FColumns"))
                {
                    // Built locally and assigned only after every child parses, so a failure
                    // leaves the previous FColumns in place.
                    List<BaseObject.FreeChartColumn> FColumns_FColumns = new List<BaseObject.FreeChartColumn>();
                    List<XElement> lstFColumns_FColumns = i.Elements().ToList();
                    foreach (XElement j in lstFColumns_FColumns)
                    {
                        string value = j.Value;
                        BaseObject.FreeChartColumn o = new BaseObject.FreeChartColumn();
                        // The child's text is the column's full XML string, so it is parsed into
                        // an element before filling the new object.
                        o.FillFromXml(XElement.Parse(value));
                        FColumns_FColumns.Add(o);
                    }
                    FColumns = FColumns_FColumns;
                }
                else if (IsEqual(strItem, "FRows"))
                {
                    // Rows follow the same pattern as columns.
                    List<BaseObject.FreeChartRow> FRows_FRows = new List<BaseObject.FreeChartRow>();
                    List<XElement> lstFRows_FRows = i.Elements().ToList();
                    foreach (XElement j in lstFRows_FRows)
                    {
                        string value = j.Value;
                        BaseObject.FreeChartRow o = new BaseObject.FreeChartRow();
                        o.FillFromXml(XElement.Parse(value));
                        FRows_FRows.Add(o);
                    }
                    FRows = FRows_FRows;
                }
                else if (IsEqual(strItem, "FCells"))
                {
                    // Cells follow the same pattern; a malformed child makes XElement.Parse throw,
                    // and FCells then keeps its previous value.
                    List<BaseObject.FreeChartCell> FCells_FCells = new List<BaseObject.FreeChartCell>();
                    List<XElement> lstFCells_FCells = i.Elements().ToList();
                    foreach (XElement j in lstFCells_FCells)
                    {
                        string value = j.Value;
                        BaseObject.FreeChartCell o = new BaseObject.FreeChartCell();
                        o.FillFromXml(XElement.Parse(value));
                        FCells_FCells.Add(o);
                    }
                    FCells = FCells_FCells;
                }
            }
        }

        /// <summary>
        /// 重写XmlSerialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // Each list is written only when it is non-null; an empty list produces an empty
            // element that reads back as an empty list.
            if (FColumns != null)
            {
                XElement xeFColumns = new XElement("FColumns");
                node.Add(xeFColumns);
                foreach (BaseObject.FreeChartColumn i in FColumns)
                {
                    // The child name is not used by the reader, which takes each child's text as
                    // one object's XML.
                    WriteString(xeFColumns, "FreeChartColumn", i.ToXml().ToString());
                }
            }
            if (FRows != null)
            {
                XElement xeFRows = new XElement("FRows");
                node.Add(xeFRows);
                foreach (BaseObject.FreeChartRow i in FRows)
                {
                    WriteString(xeFRows, "FreeChartRow", i.ToXml().ToString());
                }
            }
            // The order of the three list elements does not matter to the reader, which matches
            // them by name.
            if (FCells != null)
            {
                XElement xeFCells = new XElement("FCells");
                node.Add(xeFCells);
                foreach (BaseObject.FreeChartCell i in FCells)
                {
                    WriteString(xeFCells, "FreeChartCell", i.ToXml().ToString());
                }
            }
        }
        #endregion
    }

}
