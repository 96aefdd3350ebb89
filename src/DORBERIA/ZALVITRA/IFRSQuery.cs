using DORBERIA.ZALVITRA.Contracts.DataObjects.FRS;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;


namespace DORBERIA.ZALVITRA
{
    /// <summary>
    /// FRS report and budget service contract; many methods return the string "OK" on success and
    /// error text otherwise.
    /// </summary>
    public interface IFRSQuery
    { 
        /// <summary>
        /// 报表列表
        /// </summary>
        /// <returns></returns>
        ReportGroupSummary[] GetReportList();
        /// <summary>
        /// 预算列表
        /// </summary>
        /// <returns></returns>
        ReportGroupSummary[] GetBudgetList();
        /// <summary>
        /// 客户端报表展现
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        ReportResultData GetViewReport(CellParamData param);
        /// <summary>
        /// 服务端报表展现
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        ReportResultData GetReportBase(CellParamData param);

        /// <summary>
        /// 客户端预算展现
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        BudgetResultData GetViewBudget(CellParamData param);
        /// <summary>
        /// 下钻标题
        /// </summary>
        /// <returns></returns>
        ReportTitle GetReportDrilldownTitle(string Calcid, long RowID, long ColID, string lgid);
        /// <summary>
        /// DrillBy picks the department or location pivot; lgid is the language ID.
        /// </summary>
        PivotItem GetReportDrilldownDepOrLoc(string Rptid, string DrillBy, string lgid);

        /// <summary>
        /// 生成行列联合查询语句
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        string CreateDrillDownGLValueReport(CellParamData param);

        /// <summary>
        /// Department tree scoped to one report.
        /// </summary>
        Pivot GetDepartmentTree(string rptID);
        /// <summary>
        /// Location tree scoped to one report.
        /// </summary>
        Pivot GetLocationTree(string rptID);

        /// <summary>
        /// Trees for budget design; they take no report ID.
        /// </summary>
        Pivot GetDepartmentTreeForBudget();
        Pivot GetLocationTreeForBudget();

        /// <summary>
        /// Trees for budget entry, which can differ from the design trees.
        /// </summary>
        Pivot GetDepartmentTreeForBudgetEntry();
        Pivot GetLocationTreeForBudgetEntry();

        /// <summary>
        /// Unscoped trees with every department or location.
        /// </summary>
        Pivot GetAllDepartmentTree();
        Pivot GetAllLocationTree();
        /// <summary>
        /// 得到批量打印的数量
        /// </summary>
        /// <returns></returns>
        string[] GetPrintCount(long batchType, string depts, string locs, string rptID);
        /// <summary>
        /// 计算批量打印的总数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        string CalcBatchPrintReport(CellParamData param);

        /// <summary>
        /// 得到发布成客户端的报表列表
        /// </summary>
        /// <returns></returns>
        FReportValueObjectClient[] GetReportClientList();
        #region 预渲染设置
        /// <summary>
        /// Loads and saves the pre-render configuration as a whole array.
        /// </summary>
        ReportXcelleratorConfigManager[] LoadAllPreformationConfigInfo();
        /// <summary>
        /// Time is passed as a string in both directions.
        /// </summary>
        string GetPreformationTime();
        /// <summary>
        /// refreshTimeStr must be in the format GetPreformationTime returns.
        /// </summary>
        void SaveRefreshTime(string refreshTimeStr);
        /// <summary>
        /// Saves every configuration in one call.
        /// </summary>
        void SaveAllPreformationConfigInfo(ReportXcelleratorConfigManager[] _reportConfigs);
        /// <summary>
        /// Refreshes only the configurations whose IIDs are given.
        /// </summary>
        void RefreshConfigs(string[] configIIDs);
        /// <summary>
        /// Returns a count as int, unlike the long counts used elsewhere.
        /// </summary>
        int GetPreCalcReports();
        #endregion

        /// <summary>
        /// 获取指定组
        /// </summary>
        /// <returns></returns>
        DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.UserGroup[] GetUserGroups();

        /// <summary>
        /// 通过组ID 获取分配给用户
        /// </summary>
        /// <returns> UserSimple[]  </returns>
        DORBERIA.ZALVITRA.Contracts.DataObjects.UserSimple[] GetUsersByGroupID(string groupid);

        /// <summary>
        /// 保存用户组已经组对应的用户关系
        /// </summary>
        /// <param name="usergroupinfor"> 用户组以及选定用户的JSON字符串</param>
        /// <returns></returns>
        string SetUsersInGroup(object usergroupinfor);

        /// <summary>
        /// 删除用户组
        /// </summary>
        /// <param name="groupid"></param>
        /// <returns></returns>
        string DeleteUserGroup(string groupid);

        /// <summary>
        /// 开发、设计用户时,或的指定部门二级树结构的JSON
        /// </summary>
        /// <returns></returns>
        string GetDesginDepartmentTree();
        /// <summary>
        /// 开发、设计用户时,或的指定部门二级树结构的JSON
        /// </summary>
        /// <returns></returns>
        string GetDesginLocationTree();
       
        /// <summary>
        /// 报表名称是否存在
        /// </summary>
        /// <param name="rptname">报表名称</param>
        /// <param name="innerid">当前的报表id</param>
        /// <returns></returns>
        bool ExistsReportName(string rptname,string innerid);

        /// <summary>
        /// 报表名称是否存在
        /// </summary>
        /// <param name="rptname">报表名称</param>
        /// <returns></returns>
        bool ExistsReport(string rptname);

        /// <summary>
        /// 保存报表
        /// </summary>
        /// <param name="dataString">报表数据字符串</param>
        /// <returns>"OK"保存成功，其他内容为错误信息</returns>
        string SaveReport(string dataString);

        /// <summary>
        /// 报表另存为
        /// </summary>
        /// <param name="name">另存为后的报表名称</param>
        /// <param name="title">报表的标题</param>
        /// <param name="groupId">要保存到指定的分组ID</param>
        /// <param name="dataString">另存为报表的JSON字符串</param>
        /// <returns>"OK"保存成功，其他内容为错误信息</returns>
        string SaveReportAs(string name, string title, string groupId, string dataString);

        /// <summary>
        /// 保存报表
        /// </summary>
        /// <param name="dataString">报表数据字符串</param>
        /// <returns>"OK"保存成功，其他内容为错误信息</returns>
        string SaveReportWithCell(string dataString);

        /// <summary>
        /// 报表另存为
        /// </summary>
        /// <param name="name">另存为后的报表名称</param>
        /// <param name="title">报表的标题</param>
        /// <param name="groupId">要保存到指定的分组ID</param>
        /// <param name="dataString">另存为报表的JSON字符串</param>
        /// <returns>"OK"保存成功，其他内容为错误信息</returns>
        string SaveReportAsWithCell(string name, string title, string groupId, string dataString);

        /// <summary>
        /// reportType picks the report kind; innerIID is the source report.
        /// </summary>
        string SaveAllTypeReportAs(string name, string groupId, string innerIID, string reportType);

        /// <summary>
        /// 删除报表
        /// </summary>
        /// <param name="rptInnerID">报表ID</param>
        /// <param name="pwd">报表的密码</param>
        /// <returns>"OK"删除成功，其他内容为错误信息</returns>
        string DeleteReport(string rptInnerID, string pwd);

        /// <summary>
        /// 读取报表
        /// </summary>
        /// <param name="rptInnerID">报表ID</param>
        /// <returns>报表数据对象</returns>
        string LoadReport(string rptInnerID);
        /// <summary>
        /// Loads a business line report, the BusinessLine value of ReportTypes.
        /// </summary>
        string LoadBLReport(string rptInnerID);
        /// <summary>
        /// timeZoneOffset is a string so the client can pass its own offset with the note.
        /// </summary>
        string SaveReportNote(string rptInnerID, string note, string timeZoneOffset);
        /// <summary>
        /// 检查报表是否被锁定
        /// </summary>
        /// <param name="rptInnerID">报表ID</param>
        /// <param name="pwd">如果报表需要密码，传入了密码以后，如果密码匹配，则返回OK，否则提示需要密码；如果不需要密码则直接返回OK</param>
        /// <returns></returns>
        string CheckLockReport(string rptInnerID, string pwd);

        /// <summary>
        /// 报表锁定
        /// </summary>
        /// <param name="rptInnerID">报表ID</param>
        /// <param name="lockType">锁的类型： 0：不锁，1：可以修改，但是密码锁 2：只能看，不能修改</param>
        /// <param name="pwd">密码</param>
        /// <returns>锁成功，返回OK，失败返回含有提示信息的字符串</returns>
        string LockReport(string rptInnerID, string lockType, string pwd);

        /// <summary>
        /// 取得报表的密码
        /// </summary>
        /// <param name="rptInnerID">报表ID</param>
        /// <returns>报表密码</returns>
        string GetLockReportPwd(string rptInnerID);

        /// <summary>
        /// 取得系统折分级别数据
        /// </summary>
        /// <returns></returns>
        string GetDefaultRowLevels();
        /// <summary>
        /// 保存报表折分级别数据
        /// </summary>
        /// <param name="levels"></param>
        /// <returns></returns>
        string SaveRowLevels(string rptInnerID, string levels);
        /// <summary>
        /// budgetVersion goes with GetMaxBudgetVersion when adding a new version.
        /// </summary>
        string AddBudget(string budgetIID, string budgetName, string budgetID, string budgetVersion);
        /// <summary>
        /// Needs the password set by LockBudget, just as DeleteReport does.
        /// </summary>
        string DeleteBudget(string budgetIID, string pwd);
        /// <summary>
        /// Budget counterpart of LockReport; type is passed as a string.
        /// </summary>
        string LockBudget(string budgetIID, string pwd, string type);
        /// <summary>
        /// Design view of a budget; GetBudgetEntry gives the entry view for one department and
        /// location.
        /// </summary>
        BudgetInfo GetBudgetDesign(string budgetIID);

        /// <summary>
        /// Takes the budget as one serialized string.
        /// </summary>
        string SaveBudget(string budget);
        /// <summary>
        /// Account mapping for one budget cell, per department and location.
        /// </summary>
        BudgetDepAndLocAccount[] GetDepAndLocAccounts(string budgetIID, string budgetCellIID);
        /// <summary>
        /// Writes back the array GetDepAndLocAccounts returns.
        /// </summary>
        string SaveDepAndLocAccounts(string budgetIID, string budgetCellIID, BudgetDepAndLocAccount[] deplocaccount);

        /// <summary>
        /// YTD settings per department and location for one budget cell.
        /// </summary>
        BudgetDepAndLocYTDConfig[] GetDepAndLocYTDConfigs(string budgetIID, string budgetCellIID);
        /// <summary>
        /// Writes back the array GetDepAndLocYTDConfigs returns.
        /// </summary>
        string SaveDepAndLocYTDConfigs(string budgetIID, string budgetCellIID, BudgetDepAndLocYTDConfig[] data);
        /// <summary>
        /// Returns the highest version string for the budget name.
        /// </summary>
        string GetMaxBudgetVersion(string budgetName);
        /// <summary>
        /// Same password check as CheckLockReport.
        /// </summary>
        string CheckLockBudget(string budgetIID, string pwd);
        /// <summary>
        /// Gives back the budget password as plain text.
        /// </summary>
        string GetBudgetLockPassword(string budgetIID);
        /// <summary>
        /// preLoadType, calcType and accountPercent carry the PreLoadType, CalcType and
        /// AccountPercent enum values as long.
        /// </summary>
        string PreLoadBudget(string datastring, string selectIID, long preLoadType, long calcType,
          string weightedValue, string legderID, long fiscalYear, long budgetYear,
          long accountPercent, string deps, string locs, string CalcID);
        /// <summary>
        /// 查询constantConversion折分数据是否存在
        /// </summary>
        /// <returns></returns>
        string ExistConstDetail(string pid, string deptID, string locID);
        /// <summary>
        /// type is a string chosen by the caller.
        /// </summary>
        string SaveConstDetail(string type, string data);
        /// <summary>
        /// Keyed by pid with department and location, the same keys as ExistConstDetail.
        /// </summary>
        string DeleteConstDetail(string pid, string deptID, string locID);
        /// <summary>
        /// 保存Constant
        /// </summary>
        /// <param name="data">Constant Json</param>
        /// <returns>"OK":success; else means error info</returns>
        string SaveConst(string type, string data);
        /// <summary>
        /// just select Constant
        /// </summary>
        /// <param name="id">Codeid</param>
        /// <returns>"reuslet info":success; else means error info</returns>
        string UseConst(string id);
        /// <summary>
        /// Delete Constant
        /// </summary>
        /// <param name="id">Codeid</param>
        /// <returns>"OK":success; else means error info</returns>
        string DeleteConst(string id);
        /// <summary>
        /// Move Constant
        /// </summary>
        /// <param name="data">data array json</param>
        /// <returns>"OK":success; else means error info</returns>
        string MoveConst(string data);
        /// <summary>
        /// 查询Constant name是否存在
        /// </summary>
        /// <returns>"true","false"</returns>
        string ExistsConst(string name);

        /// <summary>
        /// Saves a department from JSON; type is a string chosen by the caller.
        /// </summary>
        string SaveDepartment(string type, string data);


        /// <summary>
        /// Deletes departments described in the JSON data.
        /// </summary>
        string DeleteDepartment(string data);
        /// <summary>
        /// 保存Location
        /// </summary>
        /// <param name="data">Location json</param>
        /// <returns>"OK":success; else means error info</returns>
        string SaveLocation(string type, string data);

        /// <summary>
        /// 删除Location
        /// </summary>
        /// <returns>"OK":success; else means error info</returns>
        string DeleteLocation(string data);

        /// <summary>
        /// Returns data sources as a single string.
        /// </summary>
        string GetDataSourceString();
        /// <summary>
        /// 删除数据源
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        string DeleteDataSources(long id);
        /// <summary>
        /// 合并数据源
        /// </summary>
        /// <param name="souerces"></param>
        /// <param name="ledgerID"></param>
        /// <returns></returns>
        string MergeDataSources(string[] souerces, string ledgerID);
        /// <summary>
        /// 新建预测
        /// </summary>
        /// <param name="datastring"></param>
        /// <returns></returns>
        string NewForecast(string datastring);
        /// <summary>
        /// Entry view of a budget for one department and location.
        /// </summary>
        BudgetInfo GetBudgetEntry(string budgetIID, string dep, string loc);
        /// <summary>
        /// cellTexts carries cell texts apart from the data string.
        /// </summary>
        string SaveBudgetEntry(string budgetIID, string datastring, string languageCode, string cellTexts);
        /// <summary>
        /// Pushes data for one department and location of a budget.
        /// </summary>
        string PushDataByBudgetIID(string budgetIID, string dep, string loc);
        /// <summary>
        /// Refreshes forecast actuals and returns the updated budget.
        /// </summary>
        BudgetInfo RefreshForecastActual(string budgetIID, string dep, string loc, string languageCode);

        /// <summary>
        /// 保存打包信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        string SaveReportRealtion(ReportPrintRelation[] list, string fileName, string moduleName);

        /// <summary>
        /// 得到打包信息
        /// </summary>
        /// <returns></returns>
        PrintModuleInfo[] GetPrintModuleInfoList();

        /// <summary>
        /// 删除包
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        string DeletePrintModuleInfo(string fileName);
    }
}
