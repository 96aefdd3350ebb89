using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;
using DORBERIA.ZALVITRA.Contracts.DataObjects.FRS;
using DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Management;
using System.Collections.Generic;

namespace DORBERIA.ZALVITRA
{
    /// <summary>
    /// Contract shared by client and server; changing a signature or parameter order breaks callers
    /// on the other side until both are rebuilt together.
    /// </summary>
    public interface IFICManagement
    {
        /// <summary>
        /// 连接测试端服务,判断服务是否还可以连接
        /// </summary>
        /// <returns></returns>
        bool TestConnection();
        /// <summary>
        /// 保存Board
        /// </summary>
        /// <returns></returns>
        BoardStructure SaveBoard(BoardStructure bs, long flags, string languageCode);
        /// <summary>
        /// 保存Board As
        /// </summary>
        /// <param name="bs"></param>
        /// <param name="boardName"></param>
        /// <param name="description"></param>
        /// <param name="GroupIID"></param>
        /// <param name="coverOldIID"></param>
        /// <param name="level"></param>
        /// <param name="languageCode"></param>
        /// <param name="saveContent"></param>
        /// <returns></returns>
        BoardStructure SaveBoardAs(BoardStructure bs, string boardName, string description, string GroupIID, string coverOldIID, long level, string languageCode, bool saveContent);
        /// <summary>
        /// 保存WorkspaceAs
        /// </summary>
        /// <param name="oldWorkspaceIID"></param>
        /// <param name="newWorkspaceName"></param>
        /// <param name="description"></param>
        /// <param name="categoryIID"></param>
        /// <param name="coverOldWorkspaceIID"></param>
        /// <param name="level"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        WorkspaceStructure SaveWorkSpaceAs(string oldWorkspaceIID, string newWorkspaceName, string description, string categoryIID, string coverOldWorkspaceIID, long level, string languageCode);
        /// <summary>
        /// 保存WorkspaceBoards
        /// </summary>
        /// <param name="wspIID"></param>
        /// <param name="flags"></param>
        /// <param name="boards"></param>
        void SaveWorkspaceBoards(string wspIID, long flags, WSPBoard[] boards);
        /// <summary>
        /// 保存Workspace
        /// </summary>
        /// <param name="ws"></param>
        /// <param name="flags"></param>
        /// <param name="languageCode"></param>
        /// <param name="isSaveBoard"></param>
        /// <returns></returns>
        WorkspaceStructure SaveWorkspace(WorkspaceStructure ws, long flags, string languageCode, bool isSaveBoard);

        /// <summary>
        /// Unlike SaveWorkSpaceAs, this overload takes the whole workspace object instead of the
        /// source IID.
        /// </summary>
        WorkspaceStructure SaveWorkspaceAs(WorkspaceStructure item, string workspaceName, string description, string GroupIID, string coverOldIID, long level, string languageCode);

        /// <summary>
        /// coverOldMessageeIID follows the pattern of the other SaveAs methods, naming an existing
        /// object to overwrite.
        /// </summary>
        MessageStructure SaveMessageAs(string oldMessageIID, string newMessageName, string description, string categoryIID, string coverOldMessageeIID, long level, string languageCode);

        /// <summary>
        /// 保存Workspace的相关属性
        /// </summary>
        /// <param name="wspIID"></param>
        /// <param name="wspName"></param>
        /// <param name="wspDesc"></param>
        /// <param name="CategoryIID"></param>
        void SaveWorkspaceInfo(string wspIID, string wspName, string wspDesc, string CategoryIID);

        /// <summary>
        /// 保存图表
        /// </summary>
        /// <param name="oldChartIID"></param>
        /// <param name="coverOldChartIID"></param>
        /// <param name="newChartName"></param>
        /// <param name="categoryIID"></param>
        /// <param name="description"></param>
        /// <param name="level"></param>
        /// <param name="languageCode"></param>
        /// <returns></returns>
        BaseChartStructure SaveChartAs(string oldChartIID, string coverOldChartIID, string newChartName, string categoryIID, string description, long level, string languageCode);
        /// <summary>
        /// Takes only the IID, so any other data identifying the chart is not part of this call.
        /// </summary>
        void DeleteChart(string iid);
        /// <summary>
        /// Parameter is named IID here and iid in DeleteChart; the names differ but both are
        /// identifiers.
        /// </summary>
        void DeleteWorkspace(string IID);

        /// <summary>
        /// 检查chart的附加筛选，主要是检查pivot的值是否存在
        /// </summary>
        /// <param name="chartUserSelfInfo"></param>
        /// <returns></returns>
        string AdditionalFilterValidate(ChartUserSelfInfo chartUserSelfInfo);
        /// <summary>
        /// 保存用户的缺省参数，例如：缺省workspace，缺省的board
        /// </summary>
        /// <param name="type">参数类型</param>
        /// <param name="value">参数的值</param>
        void SaveUserDefaultParameter(long type, string value);
        /// <summary>
        /// chart导出为excel
        /// </summary>
        /// <param name="chartdata">复制的chart的内容</param>
        /// <param name="chartPivots">chart的透视信息</param>
        /// <param name="chattype">图表类型</param>
        /// <param name="OrderColumnNames">排序字段</param>
        /// <param name="showRefreshTime">是否显示刷新时间</param>
        /// <returns>生成临时excel文件流id</returns>
        string ExportChart2Excel(string chartdata, string chartPivots, string chattype, string[] OrderColumnNames, bool showRefreshTime);
        /// <summary>
        /// 查询chart导出为excel的返回结果
        /// </summary>
        /// <param name="tid">生成临时excel文件流id</param>
        /// <returns>excel文件名称</returns>
        string IsExportToFileComplete(string tid);
        /// <summary>
        /// Takes several data table IIDs in one call and returns a single combined result.
        /// </summary>
        SampleDataTableResult GetSampleDataTableResult(string[] datatableIIDs);
        /// <summary>
        /// 获取文件夹、应用程序数据表、分类等结构信息
        /// </summary>
        /// <returns></returns>
        ManagementTree GetManagementTree();
        /// <summary>
        /// 得到用户的email
        /// </summary>
        /// <returns></returns>
        string[] GetUserEmails();

        /// <summary>
        /// 保存用户默认参数
        /// </summary>
        /// <param name="userParameters"></param>
        /// <param name="emails"></param>
        void SaveUserOptions(UserParameters userParameters, string emails);
        /// <summary>
        /// 获取数据表列表
        /// </summary>
        /// <returns></returns>
        MDataTableDefines[] GetDataTableList(string catalogIID, string tableName);
        /// <summary>
        /// 是否超出允许的数据表的数量
        /// </summary>
        /// <param name="newQuantity">要新增数据表或者操作的数量，例如：做另存操作，导入多个文件</param>
        /// <returns></returns>
        bool OverstepDatatableMaxQuantity(long newQuantity);
        /// <summary>
        /// 删除数据表
        /// </summary>
        /// <param name="iid"></param>
        void DeleteDataTable(string iid);
        /// <summary>
        /// 复制数据表，另存为
        /// </summary>
        /// <param name="iid">数据表刷新后的集合Id：IID+';'+ IID+';'+ BackgroundGUID</param>
        /// <param name="name"></param>
        /// <returns></returns>
        string SaveAsDataTableByName(string iid, string name);
        /// <summary>
        /// Returns the objects that depend on the given data table, which a caller can check before
        /// calling DeleteDataTable.
        /// </summary>
        DTDependencys GetDependencysByDTId(string dtID);
        /// <summary>
        /// 获取数据表的字段
        /// </summary>
        /// <param name="dataTableIID"></param>
        /// <returns></returns>
        TableField[] GetDataTableFields(string dataTableIID);
        /// <summary>
        /// 获取数据表的类型
        /// </summary>
        /// <returns></returns>
        EmbedExtendedDataTable[] GetDataTableTypeList();
        /// <summary>
        /// 获取数据库连接列表
        /// </summary>
        /// <returns></returns>
        FDataConnection[] GetDataConnectionsInDTM();
        /// <summary>
        /// cmdParas and cmdType are plain strings; their format is settled by the server, not by
        /// this contract.
        /// </summary>
        string GetExpectResultWithParametersByDCIID(string DCIID, string cmdParas, string cmdType, string languageCode);

        /// <summary>
        /// Returns nothing, so a name clash can only be reported by the implementation, not by a
        /// return value.
        /// </summary>
        void ValidateDataTableNameExists(string dtIId, string dataTableName);
        /// <summary>
        /// Same purpose as GetExpectResultWithParametersByDCIID, but parameters come as an
        /// ExcelEntity and no language code is passed.
        /// </summary>
        string GetExpectResultWithParameters(string DCIID, ExcelEntity cmdParas, string cmdType);
        /// <summary>
        /// 将ExcelEntity转成json字符串
        /// </summary>
        /// <param name="bean"></param>
        /// <returns></returns>
        string ConvertExcelEntity2Str(ExcelEntity bean);
        /// <summary>
        /// 将json字符串转成ExcelEntity
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        ExcelEntity ConvertStr2ExcelEntity(string str);
        /// <summary>
        /// 将FRPTColumns对象转成json字符串
        /// </summary>
        /// <param name="bean"></param>
        /// <returns></returns>
        string ConvertFRPTColumns2Str(FRPTColumns bean);
        /// <summary>
        /// 将json字符串转成FRPTColumns
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        FRPTColumns ConvertStr2FRPTColumns(string str);

        /// <summary>
        /// Chooses the data table type and connection by IID and returns a ReportList instead of a
        /// string.
        /// </summary>
        ReportList GetExpectResultWithParametersByDTTypeIID(string DTTypeIID, string DcIID, string cmdParas, string cmdType);

        /// <summary>
        /// 得到全局查询
        /// </summary>
        /// <returns></returns>
        GlobalFilter[] GetGlobalFilter();
        /// <summary>
        /// 删除全局查询
        /// </summary>
        /// <param name="key"></param>
        void DeleteGlobalFilter(string key);
        /// <summary>
        /// 保持全局查询
        /// </summary>
        /// <param name="entitry"></param>
        void SaveGlobalFilter(GlobalFilter entitry);

        /// <summary>
        /// 得到数据表的字段
        /// 改版后不会随着数据表的字段变化而自动更新字段
        /// </summary>
        /// <param name="dataTableIID"></param>
        /// <returns></returns>
        TableField[] GetDataTableFieldsFromStore(string dataTableIID);
        /// <summary>
        /// 从已有数据源定义中获取field
        /// </summary>
        /// <param name="connectionIID"></param>
        /// <param name="type"></param>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        TableField[] GetDataTableFieldsFromSql(string connectionIID, long type, string sqlText, string embedDtTypeIID, TableParams[] tpList, bool isAdvSql, bool twoPhasesExecute, string sheetName, string fileName);
        /// <summary>
        /// 得到插件管理的插件
        /// </summary>
        /// <returns></returns>
        Plugin[] GetPluginFilter();
        /// <summary>
        /// 检查表Y是否能轴上面
        /// </summary>
        /// <param name="dataTableIID"></param>
        /// <returns></returns>
        FieldCanbeY[] GetDataTableFieldsAppData(string dataTableIID);
        /// <summary>
        /// 得到DTM的所有DurableQueue的数据库连接
        /// </summary>
        /// <returns></returns>
        FDataConnectionDefines[] GetDataConnections();
        /// <summary>
        /// Returns grid column widths for a single management screen name.
        /// </summary>
        GridWidth[] GetManagementChartGridLayout(string managementName);
        /// <summary>
        /// Batch form of the layout lookup, taking several grid names in one call.
        /// </summary>
        GridWidth[] GetManagementGridLayouts(string[] gridNames);
        /// <summary>
        /// Takes only the connection IID; dependent data tables are not part of the call.
        /// </summary>
        void DeleteDataConnection(string dcIID);
        /// <summary>
        /// Returns nothing, so a failed test can only be reported by the implementation, not by a
        /// return value.
        /// </summary>
        void TestDataConnection(DataConnectionStructure connection);
        /// <summary>
        /// Takes the same structure as TestDataConnection, so a caller can test the same object
        /// before saving it.
        /// </summary>
        void SaveDataConnection(DataConnectionStructure connection);
        /// <summary>
        /// Gives back the full structure that SaveDataConnection takes, for an edit round trip.
        /// </summary>
        DataConnectionStructure GetDataConnectionStruct(string dcIID);
        /// <summary>
        /// 获取所有实体插件 
        /// </summary>
        /// <returns></returns>
        Plugin[] GetPlugin();

        /// <summary>
        /// 取得数据表的权限信息
        /// </summary>
        /// <param name="ObjectID">id</param>
        /// <param name="ObjectType">1:用户;2:组</param>
        /// <returns>数据表可见性</returns>
        DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTablePermission[] GetDataTablePermissions(string ObjectID, long ObjectType);
        /// <summary>
        /// 取得数据表分组的权限信息
        /// </summary>
        /// <param name="ObjectID">id</param>
        /// <param name="ObjectType">1:用户;2:组</param>
        /// <returns>数据表可见性</returns>
        DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableGroupPermission[] GetDataTableGroupPermissions(string ObjectID, long ObjectType);
        /// <summary>
        /// 设置数据表可见性
        /// </summary>
        /// <param name="ObjectID">id</param>
        /// <param name="ObjectType">1:用户;2:组</param>
        /// <param name="DTGroup">是否设置分组的可见，true:分组;false:表</param>
        /// <param name="havePermissions">可见的对象集合</param>
        void SaveDataTablePermissions(string ObjectID, long ObjectType, bool DTGroup, string[] havePermissions);
        /// <summary>
        /// 取得用户组已经拥有的数据筛选权限的数据表
        /// </summary>
        /// <param name="userGroupIID">用户组iid</param>
        /// <returns>数据表列表</returns>
        DataTableInfo[] GetHaveTableFilterDataTableListForUserGroup(string userGroupIID);
        /// <summary>
        /// 取得用户已经拥有的数据筛选权限的数据表
        /// </summary>
        /// <param name="useriid">用户iid</param>
        /// <returns>数据表列表</returns>
        DataTableInfo[] GetHaveTableFilterDataTableList(string userIID);
        /// <summary>
        /// 获取自增属性权限
        /// </summary>
        /// <param name="userGroupIID">组</param>
        /// <param name="tableIID">表</param>
        /// <returns>权限列表</returns>
        TableFilterAuthorize[] GetTableFilterAuthorizeForGroup(string userGroupIID, string tableIID);

        /// <summary>
        /// 取得自增属性权限
        /// </summary>
        /// <param name="useriid">用户</param>
        /// <param name="tableIID">表</param>
        /// <returns>权限列表</returns>
        TableFilterAuthorize[] GetTableFilterAuthorizeForUser(string useriid, string tableIID);
        /// <summary>
        /// 保存用户组的全局查询的权限，包含(数据筛选，属性权限)
        /// </summary>
        /// <param name="userGroupIID"></param>
        /// <param name="globalFilter"></param>
        /// <param name="tableFilter"></param>
        void SaveGlobalFilterAuthorizeForGroup(string userGroupIID, GlobalFilterAuthorize[] globalFilter, TableFilterAuthorize[] tableFilter);
        /// <summary>
        /// 保存用户的全局查询的权限，包含(数据筛选，属性权限)
        /// </summary>
        /// <param name="userIID"></param>
        /// <param name="globalFilter"></param>
        /// <param name="tableFilter"></param>
        void SaveGlobalFilterAuthorizeForUser(string userIID, GlobalFilterAuthorize[] globalFilter, TableFilterAuthorize[] tableFilter);
        /// <summary>
        /// 获取用户组数据表列表
        /// </summary>
        /// <param name="userGroupIID">用户组ID</param>
        /// <returns>数据表</returns>
        DataTableInfo[] GetDataTableListForUserGroup(string userGroupIID);
        /// <summary>
        /// 获用户组的数据筛选权限
        /// </summary>
        /// <param name="userGroupIID"></param>
        /// <returns></returns>
        GlobalFilterAuthorize[] GetGlobalFilterAuthorizeForGroup(string userGroupIID);
        /// <summary>
        /// 获用户的数据筛选权限
        /// </summary>
        /// <param name="userIID"></param>
        /// <returns></returns>
        GlobalFilterAuthorize[] GetGlobalFilterAuthorizeForUser(string userIID);
        /// <summary>
        /// 获取功能分组
        /// </summary>
        /// <returns></returns>
        Category[] GetFunctionalGroups();
        /// <summary>
        /// Gets a single group by IID; GetFunctionalGroups returns them all.
        /// </summary>
        Category GetFunctionalGroup(string categoryIID);
        /// <summary>
        /// One call handles both create and update, keyed by categoryIID.
        /// </summary>
        void SaveFunctionalGroup(string categoryIID, string functionalGroupName, string description);
        /// <summary>
        /// Removes the functional group with the given categoryIID.
        /// </summary>
        void DeleteFunctionalGroup(string categoryIID);
        /// <summary>
        /// 获取共享信息
        /// </summary>
        /// <returns></returns>
        object GetCommunityList(string isShare, string selectShare, string objeGroup, string groupIID);
        /// <summary>
        /// 取消分享
        /// </summary>
        /// <param name="isShare">USER | USERGROUP</param>
        /// <param name="objectName">Expected workspace | Expected message | Expected chart | Datatable | Datatable group | Datatable connect | Plugin</param>
        /// <param name="stopShareingIID">共享人的IID</param>
        void StopOrAddSharing(string isShare, string objectName, string stopShareingIID);

        /// <summary>
        /// Lists data table groups (classes), not the tables themselves.
        /// </summary>
        DataTableClass[] GetTableClassList();

        /// <summary>
        /// Returns every data table's structure with no filter parameter.
        /// </summary>
        DataTableStructure[] GetTableList();

        /// <summary>
        /// Returns the IIDs of the tables in one group, matching the dataTableNameIIDs that
        /// SaveRelations takes.
        /// </summary>
        string[] GetDataTableNameIIDs(string dTClassIID);
        /// <summary>
        /// 保存Datatable group
        /// </summary>
        /// <param name="dataTableClassIID"></param>
        /// <param name="dataTableGroupName"></param>
        /// <param name="description"></param>
        void SaveDataTableGroup(string dataTableClassIID, string dataTableGroupName, string description);
        /// <summary>
        /// Gets one group; SaveDataTableGroup writes the same fields.
        /// </summary>
        DataTableClass GetDataTableGroup(string dTClassIID);

        /// <summary>
        /// dataTableNameIIDs is one string, not an array, so the IDs must be joined in the format
        /// the server expects.
        /// </summary>
        void SaveRelations(string dataTableClassIID, string dataTableNameIIDs);

        /// <summary>
        /// Deletes a group by its class IID.
        /// </summary>
        void DeleteDataTableGroup(string dataTableClassIID);

        /// <summary>
        /// 获取Email列表
        /// </summary>
        /// <returns></returns>
        SubscribeMessageByEmail GetSubscribeMessageByEmail();
        /// <summary>
        /// 获得消息类型
        /// </summary>
        /// <returns></returns>
        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.SubscribeMessageStructure[] GetMessageTypeList();
        /// <summary>
        /// 获得登录用户的email
        /// </summary>
        /// <returns></returns>
        string[] GetUserEmailsForSubscribe();

        /// <summary>
        /// Text-message counterpart of GetUserEmailsForSubscribe.
        /// </summary>
        string[] GetUserTextMessagesForSubscribe();

        /// <summary>
        /// 保存消息订阅
        /// </summary>
        /// <param name="entity"></param>
        void SaveSubscribeMessageByEmail(SubscribeMessageByEmail entity);

        /// <summary>
        /// 检查共享的名称
        /// </summary>
        /// <param name="selectShare">USER|USERGROUP|OWN</param>
        /// <param name="objeGroup">MESSAGE|WORKSPACE|CHART|BOARD|DATATABLE|DATATABLECONNECTION|PLUGIN</param>
        /// <returns></returns>
        object GetCopyNameInfo(string selectShare, string objeGroup);

        /// <summary>
        /// Checks the pivot values taken from the chart parameters; AdditionalFilterValidate does a
        /// related check for one chart.
        /// </summary>
        bool ValidatePivotValueByChartParams(ChartParamValue[] chartParms);

        /// <summary>
        /// UserOrGroup is a string that names whether objIID is a user or a group.
        /// </summary>
        void SaveUserOrGroupOperationPermissions(string UserOrGroup, string objIID, string[] havePermissionOperations);

        /// <summary>
        /// pluginName narrows the list; GetPlugin returns every plugin with no filter.
        /// </summary>
        Plugin[] GetPluginList(string pluginName);
        /// <summary>
        /// Check GetDependencysByPluginId first; this call only takes the IID.
        /// </summary>
        void DeletePlugin(string IID);
        /// <summary>
        /// Uses the full namespace for PluginDependency so its name cannot clash with a type
        /// imported by another using.
        /// </summary>
        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.PluginDependency[] GetDependencysByPluginId(string PluginIID);

        /// <summary>
        /// A separate list from GetDataConnectionsInDTM and GetDataConnections, though all return
        /// connection types.
        /// </summary>
        FDataConnection[] GetDataConnectionList();

        /// <summary>
        /// 保存插件
        /// </summary>
        /// <param name="entity"></param>
        void SavePluginStructure(PluginStructure entity);

        /// <summary>
        /// Returns the structure that SavePluginStructure takes.
        /// </summary>
        PluginStructure GetPluginStructure(string plugIID);

        /// <summary>
        /// Takes a connection string and returns another string; the server defines how it changes.
        /// </summary>
        string GetConnectorConnString(string connStr);

        /// <summary>
        /// Returns one entry per requested data source ID.
        /// </summary>
        DataSourceStructures[] GetDataSources(string[] DataSourceIDList);

        /// <summary>
        /// FRS permissions for one user; the group versions follow.
        /// </summary>
        PermissionGroup[] GetFrsUserPermissions(string userId);
        /// <summary>
        /// Group-level FRS permissions, kept apart from the report-level set.
        /// </summary>
        PermissionGroup[] GetFrsUserGroupPermissions(string groupId);
        /// <summary>
        /// Report-level permissions for a group, saved with SaveFrsUserGroupReportPermissions.
        /// </summary>
        PermissionGroup[] GetFrsUserGroupReportPermissions(string groupId);
        /// <summary>
        /// The arrays are matched by position on the server, so keep this argument order.
        /// </summary>
        string SaveFrsUserPermissions(string userId, string[] reports, string[] depts, string[] locs, string[] deptsDrill,
              string[] locsDrill, string[] deptsHidden, string[] locsHidden);
        /// <summary>
        /// Also takes budget, department and location budget arrays, which the user version does
        /// not.
        /// </summary>
        string SaveFrsUserGroupPermissions(string groupId, string[] reports, string[] depts,  string[] locs, string[] deptsDrill,
                 string[] locsDrill, string[] deptsHidden, string[] locsHidden,string[] budgets,
                 string[] deptsBudget, string[] locsBudget);
        /// <summary>
        /// Same shape as SaveFrsUserPermissions but for a group's report permissions.
        /// </summary>
        string SaveFrsUserGroupReportPermissions(string groupId, string[] reports, string[] depts, string[] locs, string[] deptsDrill,
         string[] locsDrill, string[] deptsHidden, string[] locsHidden);
        /// <summary>
        /// 根据报表IID查询报表下的维度
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        System.Collections.Generic.List<string[]> ChangeFrsUserGroupReportPermissions(string groupId, string report);
    }
}
