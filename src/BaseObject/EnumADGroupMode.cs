/*
 * Three small enums: the group mode (normal or AD), the chart figure type and the Y-axis choice.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public enum EnumADGroupMode
    {
        normal,
        AD
    }

    public enum FigureType
    {
        Column, Line, StackedColumn
    }

    public enum YAxis
    {
        PrimaryY, SecondaryY
    }
}
