namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// Language is 0 and Style is 1.
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// 语言包
        /// </summary>
        Language,
        /// <summary>
        /// 风格
        /// </summary>
        Style
    }
}
