/*
 * Drill-down settings: the target and source kinds, extension and URL styles, the reference type
 * and the data table kinds.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    public enum EDrilldownDes
    {
        Pivot = 0x0,
        /// <summary>
        /// X and Z are single bits at 0x10000 and 0x20000, and Pivot is zero.
        /// </summary>
        X = 0x010000,
        Z = 0x020000,
    }
    public enum EDrilldownSrc
    { 
        /// <summary>
        /// Only X is given a value; the remaining members follow in order as 1 to 7, with
        /// NameSeries as 7.
        /// </summary>
        X=0,
        Y,
        Z,
        Pivot,
        Expression,
        XOption,
        ZOption,
        NameSeries
    }

    public enum EMChartExtensionDrilldownType
    {
        Url,Common
    }
    public enum EMChartReferenceType
    {
        DTFieldName
    }

    public enum EMDataTableType
    {
        Common,
        Composition,
        Extended,
        EmbedExtended,
        Transformation,
        Inner
    }

    public enum EMDrilldownForUrl
    {
        CommonUrl,
        GeneratorUrl
    }

    public enum EMDrilldownType
    {
        None,
        Common,
        Url
    }
}
