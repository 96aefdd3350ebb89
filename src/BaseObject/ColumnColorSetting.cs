/*
 * Pairs a decimal value with a color string, in a plain class with no serialization hooks.
 */
using Serializable = System.SerializableAttribute;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public class ColumnColorSetting
    {
        /// <summary>
        /// 指定值，其实为选中的列中随意的一个DGRow的列的值。
        /// </summary>
        public decimal Value { get; set; }

        public string Color { get; set; }

    }
}
