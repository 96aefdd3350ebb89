namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    /// <summary>
    /// 涉及到的语言
    /// </summary>
    public class StyleLanguage
    {
        /// <summary>
        /// 中文zh-cn zh-tw 英文en 日文jp 韩文kr 其它xx
        /// </summary>
        public string LanguageCode { get; set; }

        /// <summary>
        /// 样式名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 样式描述
        /// </summary>
        public string Description { get; set; }
    }
}
