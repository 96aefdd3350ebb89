using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 数据库表字段对象
    /// </summary>
    /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
    [JsonObject(MemberSerialization.OptIn)]
    public class DBTableField : DataTransferObject2
    {

        private const Byte VER = 0;

        /// <summary>
        /// 字段名称
        /// </summary>
        /// <value>字段名称</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public String FieldName { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        /// <value>字段类型</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public DBDataType FieldType { get; set; }

        /// <summary>
        /// Name of Table
        /// </summary>
        [JsonProperty]
        public String TableName { get; set; }

        /// <summary>
        /// 字段长度
        /// </summary>
        /// <value>字段长度</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public Int32 Length { get; set; }

        /// <summary>
        /// 是否为空
        /// </summary>
        /// <value>是否为空</value>
        /// <remarks> 2013-03-02 Copy From Fold Core </remarks>
        [JsonProperty]
        public Boolean IsNullAble { get; set; }

        /// <summary>
        /// 精度，数据类型为Decimal时有效
        /// </summary>
        /// <value>精度值</value>
        /// <remarks>2013-03-02 Copy From Fold Core  </remarks>
        [JsonProperty]
        public Int32 Precision { get; set; }

        /// <summary>
        /// 精度，数据类型为Decimal时有效
        /// </summary>
        /// <value>精度值</value>
        /// <remarks>2013-03-02 Copy From Fold Core  </remarks>
        [JsonProperty]
        public Int32 Scale { get; set; }

        /// <summary>
        /// 由服务器端自动赋值
        /// </summary>
        /// <value>字段类型所对应的字符串</value>
        [JsonProperty]
        public String FieldTypeName { get; set; }

        #region 重写序列化方法
        /// <summary>
        /// 重写XmlDeserialize
        /// </summary>
        /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
        protected override void OnXmlDeserialize(XElement node)
        {
            // The base reads its elements first; names that this loop does not match are skipped.
            base.OnXmlDeserialize(node);

            foreach (XElement i in node.Elements())
            {
                string strItem = i.Name.ToString();
                if (IsEqual(strItem, "FieldName"))
                {
                    FieldName = i.Value;
                }
                else if (IsEqual(strItem, "FieldType"))
                {
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text. The
                    // cast accepts any integer, even one that DBDataType does not define.
                    int iFieldType = Convert.ToInt32(i.Value);
                    FieldType = (DBDataType)iFieldType;
                }
                else if (IsEqual(strItem, "TableName"))
                {
                    TableName = i.Value;
                }
                else if (IsEqual(strItem, "Length"))
                {
                    // Length, Precision and Scale share the same rule: their text must be an
                    // integer, or the read throws.
                    Length = Convert.ToInt32(i.Value);
                }
                else if (IsEqual(strItem, "IsNullAble"))
                {
                    // Only "1" reads as nullable; any other text leaves the field non-nullable.
                    IsNullAble = i.Value == "1";
                }
                else if (IsEqual(strItem, "Precision"))
                {
                    Precision = Convert.ToInt32(i.Value);
                }
                else if (IsEqual(strItem, "Scale"))
                {
                    Scale = Convert.ToInt32(i.Value);
                }
                else if (IsEqual(strItem, "FieldTypeName"))
                {
                    FieldTypeName = i.Value;
                }
            }
        }

        /// <summary>
        /// 重写XmlSerialize
        /// </summary>
        /// <remarks>2015/1/21 4.0.9.1 ADD</remarks>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "FieldName", FieldName);
            // The enum is written as its numeric value. Reordering or renumbering DBDataType
            // members changes how saved data reads back.
            WriteInteger(node, "FieldType", (int)FieldType);
            WriteString(node, "TableName", TableName);
            WriteInteger(node, "Length", Length);
            WriteString(node, "IsNullAble", IsNullAble ? "1" : "0");
            WriteInteger(node, "Precision", Precision);
            WriteInteger(node, "Scale", Scale);
            // FieldTypeName is written and read as plain text; it is not recomputed from FieldType
            // here.
            WriteString(node, "FieldTypeName", FieldTypeName);
        }
        #endregion
    }
}
