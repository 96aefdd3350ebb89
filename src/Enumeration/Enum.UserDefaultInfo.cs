namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration
{
    /// <summary>
    /// Ordinal values; SaveUserDefaultParameter takes the type as long, so never reorder.
    /// </summary>
    public enum EMUserDefaultInfoType
    {
        /// <summary>
        /// 缺省workspace
        /// </summary>
        WorkSpace,
        /// <summary>
        /// 当前board的类型
        /// </summary>
        BoardSelected,
        /// <summary>
        /// 显示chart刷新时间
        /// </summary>
        ChartShowLastLoadTime,
        /// <summary>
        /// 系统默认chart显示刷新时间
        /// </summary>
        DefaultShowRefreshTime,
        /// <summary>
        /// 是否使用board的轮换属性
        /// </summary>
        AutoRotateBoards,
        /// <summary>
        /// 缺省语言
        /// </summary>
        DefaultLanguage,
        /// <summary>
        /// 缺省风格
        /// </summary>
        DefaultSkin,
        /// <summary>
        /// 缺省轮换时间间隔
        /// </summary>
        AutoRotateBoardsInterval,
        /// <summary>
        /// 分级
        /// </summary>
        DefaultDisplayLevels,
        /// <summary>
        /// 用户自定义的logo文件
        /// </summary>
        SystemLogoFile,

        /// <summary>
        /// Values after SystemLogoFile go on in order; add new ones at the end.
        /// </summary>
        ListDisplayMaxRecord,

        /// <summary>
        /// Enables data connection operations for the user.
        /// </summary>
        AllowOperationDataConnection,

        /// <summary>
        /// Ordinal value that follows AllowOperationDataConnection.
        /// </summary>
        ModifyRssURL,
        /// <summary>
        /// Toggles period setting.
        /// </summary>
        AllowPeriodSet,
        /// <summary>
        /// Limit on pivot values.
        /// </summary>
        PivotValueMaxCount,
        /// <summary>
        /// Allows hiding public objects.
        /// </summary>
        CanHidePublicObject,
        /// <summary>
        /// Kept apart from WorkSpace, value 0.
        /// </summary>
        DefaultWorkSpace,
        /// <summary>
        /// Mobile default workspace.
        /// </summary>
        DefaultWorkSpace4Mobile,
        /// <summary>
        /// Connector server setting.
        /// </summary>
        ConnectorServer,
        /// <summary>
        /// Connector token setting.
        /// </summary>
        ConnectorToken,

        /// <summary>
        /// Pin border and pivot defaults.
        /// </summary>
        DefaultPinBorder,
        /// <summary>
        /// Default pin for the pivot.
        /// </summary>
        DefaultPinPivot,
        /// <summary>
        /// Pin border at board level.
        /// </summary>
        BoardPinBorder,
        /// <summary>
        /// Pin pivot at board level.
        /// </summary>
        BoardPinPivot,
        /// <summary>
        /// Pin border at chart level.
        /// </summary>
        ChartPinBorder,
        /// <summary>
        /// Pin pivot at chart level.
        /// </summary>
        ChartPinPivot,
        /// <summary>
        /// Last value; add new ones after it.
        /// </summary>
        HelpSiteAddress
    }
}
