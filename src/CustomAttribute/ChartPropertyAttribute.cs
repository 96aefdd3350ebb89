/*
 * Attribute that tags a member with a chart property name and a data type. Both are fixed by the
 * constructor and exposed read-only. With no AttributeUsage declared, the .NET defaults apply: any
 * target, at most one per member, inherited.
 */
using System;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute
{
    /// <summary>
    /// ChartProperty特性，其中包括ChartProperty的名称以及属性数据类型
    /// </summary>
    public class ChartPropertyAttribute : Attribute
    {
        private string _ChartPropertyName;
        private ChartPropertyDataType _DataType;

        /// <summary>
        /// ChartProperty特性构造函数
        /// </summary>
        /// <param name="ChartPropertyName">ChartProperty名称</param>
        /// <param name="DataType">属性数据类型</param>
        public ChartPropertyAttribute(string ChartPropertyName, ChartPropertyDataType DataType)
        {
            this._ChartPropertyName = ChartPropertyName;
            this._DataType = DataType;

        }

        /// <summary>
        /// Short form for when no type is given: DataType becomes
        /// ChartPropertyDataType.DefaultValue.
        /// </summary>
        public ChartPropertyAttribute(string ChartPropertyName)
        {
            this._ChartPropertyName = ChartPropertyName;
            this._DataType = ChartPropertyDataType.DefaultValue;
        }

        ~ChartPropertyAttribute()
        {
        }

        /// <summary>
        /// ChartProperty名称
        /// </summary>
        public string ChartPropertyName
        {
            get
            {
                return this._ChartPropertyName;
            }
        }

        /// <summary>
        /// ChartProperty数据类型
        /// </summary>
        public ChartPropertyDataType DataType
        {
            get
            {
                return this._DataType;
            }
        }

    }
}
