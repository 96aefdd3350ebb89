/*
 * Describes a database table as a name, a table-type code and a list of column descriptions, and
 * converts itself to and from XML on top of the base transfer object. Writing puts out the scalar
 * values, then one Columns element whose children each carry one column's whole XML as text.
 * Reading reverses this by parsing each child's text and filling a new DBTableField. In both
 * directions the base handler runs before this class's own values are handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 定义数据库表的信息
    /// </summary>
    /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
    [JsonObject(MemberSerialization.OptIn)]
    public class DBTableInfo : DataTransferObject2
    {
        private const Byte VER = 0;

        /// <summary>
        /// Default Contructor
        /// </summary>
        public DBTableInfo()
        {
            // Starts with an empty list, so a table read from XML that has no Columns element
            // still has a non-null, empty Columns.
            Columns = new List<DBTableField>();
        }

        /// <summary>
        /// 表名
        /// </summary>
        /// <value>表名</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public String TableName{ get; set; }

        /// <summary>
        /// 是虚拟表还是真实表
        /// </summary>
        /// <value>表类型</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public DBTableType TableType { get; set; }

        /// <summary>
        /// 列集合
        /// </summary>
        /// <value>数据库表的所有列</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public List<DBTableField> Columns { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/9/20 5.0.0.0 CREATE</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Walks every child, including ones the base handler already read; names that match no
            // branch, such as VER, are skipped, and a missing element leaves its property
            // unchanged.
            foreach (XElement i in node.Elements())
            {
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "TableName"))
                {
                    TableName = i.Value;
                }
                else if (IsEqual(strItem, "TableType"))
                {
                    // Convert.ToInt32 throws FormatException on non-numeric text, and any integer
                    // is cast to DBTableType even if no member has that value.
                    int iTableType = Convert.ToInt32(i.Value);
                    TableType = (DBTableType)iTableType;
                }
                else if (IsEqual(strItem, "Columns"))
                {
                    // Builds into a local list and assigns it only after every child has parsed,
                    // so an exception part way through leaves the previous Columns in place.
                    List<DBTableField> Columns_Columns = new List<DBTableField>();
                    List<XElement> lstColumns_Columns = i.Elements().ToList();
                    foreach (XElement j in lstColumns_Columns)
                    {
                        string value = j.Value;
                        DBTableField o = new DBTableField();
                        // Each child's text is the XML string one column produced with ToXml in
                        // OnXmlSerialize, so it has to be parsed into an element again before
                        // FillFromXml can read it.
                        o.FillFromXml(XElement.Parse(value));
                        Columns_Columns.Add(o);
                    }
                    Columns = Columns_Columns;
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
            WriteString(node, "TableName", TableName);
            WriteInteger(node, "TableType", (int)TableType);
            // A null Columns writes no Columns element, while an empty list writes an empty one,
            // which reads back as an empty list.
            if (Columns != null)
            {
                XElement xeColumns = new XElement("Columns");
                node.Add(xeColumns);
                foreach (DBTableField i in Columns)
                {
                    // Stores the column's XML as the text of a DBTableField child rather than as
                    // nested elements; the reader uses only each child's text, not its name.
                    WriteString(xeColumns, "DBTableField", i.ToXml().ToString());
                }
            }
        }
        #endregion
    }
}
