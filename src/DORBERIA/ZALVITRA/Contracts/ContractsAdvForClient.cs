/*
 * Declares client-side contract plumbing: a marker attribute, a holder for extra known contract
 * types, and FRSQueryClient, which implements IFRSQuery by forwarding every interface method to
 * the inherited Invoke_ helper. Each forwarding method packs its parameters, in declaration order,
 * into an object array and passes that array with an operation-name string equal to its own method
 * name. The generic Invoke_ types the result, and the non-generic one serves the void methods. The
 * client's static constructor fixes the service type name and triggers known-type registration
 * before the type is first used. The only state kept is that static name.
 */
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.FRS;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;

using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects;

namespace DORBERIA.ZALVITRA.Contracts
{
    #region FIDatatable

    /// <summary>
    /// Empty marker attribute with no members and no AttributeUsage, so the framework defaults
    /// apply: it can go on any target, once per target, and it is inherited. Any meaning comes only
    /// from code that looks for it by reflection.
    /// </summary>
    public class FIDatatablePrimaryKey : System.Attribute { }

    #endregion

    /// <summary>
    /// Holds the extra contract types to announce to the Foresight serializer, and the single call
    /// that announces them. FRSQueryClient's static constructor runs that call, so the types are
    /// registered before that client makes its first call.
    /// </summary>
    public static class DataContractTypesAdv
    {
        /// <summary>
        /// Allocated with length zero, so RegisterKnownTypes currently passes an empty array. A
        /// type reaches the registration only by being listed in this initializer. readonly fixes
        /// only the array reference, not its elements.
        /// </summary>
        public static readonly System.Type[] ContractTypes = new System.Type[0];

        /// <summary>
        /// Hands the whole ContractTypes array to DataTransferObject2.RegisterKnownTypes in one
        /// call, adding nothing and filtering nothing. It can be called directly as well as through
        /// FRSQueryClient's static constructor.
        /// </summary>
        public static void RegisterKnownTypes()
        {
            Foresight.ServiceModel.DataTransferObject2.RegisterKnownTypes(ContractTypes);
        }

    }
}

#region FRS.csFRSQueryClient

namespace DORBERIA.ZALVITRA.Contracts
{
    using System;
    using DORBERIA.ZALVITRA.Contracts.DataObjects.FRS;
    using DORBERIA.ZALVITRA.Contracts.DataObjects.Chart;

    using DORBERIA.ZALVITRA.Contracts.DataObjects;
    using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;

    /// <summary>
    /// Client proxy for IFRSQuery covering reports, budgets, department and location trees, user
    /// groups, constants, data sources and print modules. No member holds logic: each maps one
    /// interface method onto one Invoke_ call. Changing a parameter list therefore means changing
    /// both the signature and the object array, keeping the order the same.
    /// </summary>
    public class FRSQueryClient : ZALVITRAHttpClientBase, IFRSQuery
    {
        #region CALLS


        /// <summary>
        /// Set once by the static constructor and never written again. It is the value
        /// ServiceTypeClassName reports to the base class.
        /// </summary>
        static readonly string SVC_TYPE;
        /// <summary>
        /// C# runs this once, before the first instance is created or a static member is used. It
        /// therefore comes before any forwarding call, and registration cannot be skipped by a
        /// caller.
        /// </summary>
        static FRSQueryClient()
        {
            // FullName yields the namespace-qualified interface name, not the client's own name.
            // The base class thus sees the contract type rather than this implementation class.
            SVC_TYPE = typeof(IFRSQuery).FullName;
            // Placed in the static constructor so that known types are registered ahead of the
            // first Invoke_ result this client deserializes.
            DataContractTypesAdv.RegisterKnownTypes();
        }

        #endregion

        #region ZALVITRAHttpClientBase Members
        /// <summary>
        /// Overrides the base member with the cached interface name instead of computing typeof on
        /// each read.
        /// </summary>
        public override string ServiceTypeClassName
        {
            get { return SVC_TYPE; }
        }
        #endregion

        #region IFRSQuery Members


        /// <summary>
        /// Nearly every forwarding method carries FIFaultFilter with ErrorFatal. This one passes an
        /// empty argument array because the operation takes no parameters.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportGroupSummary[] GetReportList()
        {
            // The string literal, not the C# method name, selects the remote operation. Renaming
            // the method leaves the call unchanged, while editing the literal changes what is
            // invoked.
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportGroupSummary[]>("GetReportList", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportGroupSummary[] GetBudgetList()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportGroupSummary[]>("GetBudgetList", new object[] { });
        }
        /// <summary>
        /// The single CellParamData is passed through as one array element. This method,
        /// GetReportBase and the print and drill-down calls all take that same parameter type.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportResultData GetViewReport(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.CellParamData param)
        {
            // The type argument only states the expected result type, here ReportResultData.
            // GetViewBudget differs in expecting BudgetResultData.
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportResultData>("GetViewReport", new object[] { param });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetResultData GetViewBudget(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.CellParamData param)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetResultData>("GetViewBudget", new object[] { param });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportResultData GetReportBase(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.CellParamData param)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportResultData>("GetReportBase", new object[] { param });
        }
        /// <summary>
        /// Four arguments in signature order. RowID and ColID are long values, so they are boxed
        /// into the object array.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportTitle GetReportDrilldownTitle(string Calcid, long RowID, long ColID, string lgid)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportTitle>("GetReportDrilldownTitle", new object[] { Calcid, RowID, ColID, lgid });
        }
        /// <summary>
        /// Returns a single PivotItem rather than the Pivot that the tree methods below return.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.PivotItem GetReportDrilldownDepOrLoc(string Rptid, string DrillBy, string lgid)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.PivotItem>("GetReportDrilldownDepOrLoc", new object[] { Rptid, DrillBy, lgid });
        }
        /// <summary>
        /// The result is typed as a plain string. The client neither parses it nor checks it.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string CreateDrillDownGLValueReport(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.CellParamData param)
        {
            return this.Invoke_<string>("CreateDrillDownGLValueReport", new object[] { param });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetDepartmentTree(string rptID)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetDepartmentTree", new object[] { rptID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetLocationTree(string rptID)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetLocationTree", new object[] { rptID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetDepartmentTreeForBudget()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetDepartmentTreeForBudget", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetLocationTreeForBudget()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetLocationTreeForBudget", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetDepartmentTreeForBudgetEntry()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetDepartmentTreeForBudgetEntry", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetLocationTreeForBudgetEntry()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetLocationTreeForBudgetEntry", new object[] { });
        }
        /// <summary>
        /// Two long-free string lists, depts and locs, travel alongside the long batchType.
        /// Example: batchType 2, depts "A", locs "B", rptID "R" becomes the array {2L, "A", "B",
        /// "R"}.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string[] GetPrintCount(long batchType, string depts, string locs, string rptID)
        {
            // The result is typed as string[], so the array is returned as Invoke_ produced it.
            return this.Invoke_<string[]>("GetPrintCount", new object[] { batchType, depts, locs, rptID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string CalcBatchPrintReport(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.CellParamData param)
        {
            return this.Invoke_<string>("CalcBatchPrintReport", new object[] { param });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.FReportValueObjectClient[] GetReportClientList()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.FReportValueObjectClient[]>("GetReportClientList", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportXcelleratorConfigManager[] LoadAllPreformationConfigInfo()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportXcelleratorConfigManager[]>("LoadAllPreformationConfigInfo", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetPreformationTime()
        {
            return this.Invoke_<string>("GetPreformationTime", new object[] { });
        }
        /// <summary>
        /// Void operations use the non-generic Invoke_, and no result is read.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public void SaveRefreshTime(string refreshTimeStr)
        {
            this.Invoke_("SaveRefreshTime", new object[] { refreshTimeStr });
        }
        /// <summary>
        /// The whole config array is one element of the argument array, not spread into several
        /// arguments.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public void SaveAllPreformationConfigInfo(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportXcelleratorConfigManager[] _reportConfigs)
        {
            this.Invoke_("SaveAllPreformationConfigInfo", new object[] { _reportConfigs });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public void RefreshConfigs(string[] configIIDs)
        {
            // configIIDs, like the other array parameters, is passed as a single object.
            this.Invoke_("RefreshConfigs", new object[] { configIIDs });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetAllDepartmentTree()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetAllDepartmentTree", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot GetAllLocationTree()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.Pivot>("GetAllLocationTree", new object[] { });
        }
        /// <summary>
        /// The result is typed as int, a value type, so Invoke_&lt;int&gt; cannot return null here.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public int GetPreCalcReports()
        {
            return this.Invoke_<int>("GetPreCalcReports", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.UserGroup[] GetUserGroups()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.UserGroup[]>("GetUserGroups", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.UserSimple[] GetUsersByGroupID(string groupid)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.UserSimple[]>("GetUsersByGroupID", new object[] { groupid });
        }
        /// <summary>
        /// The parameter is typed as object and goes into the array untouched. What it must contain
        /// is settled only by Invoke_ and the serializer.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SetUsersInGroup(object usergroupinfor)
        {
            return this.Invoke_<string>("SetUsersInGroup", new object[] { usergroupinfor });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string DeleteUserGroup(string groupid)
        {
            return this.Invoke_<string>("DeleteUserGroup", new object[] { groupid });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetDesginDepartmentTree()
        {
            return this.Invoke_<string>("GetDesginDepartmentTree", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetDesginLocationTree()
        {
            return this.Invoke_<string>("GetDesginLocationTree", new object[] { });
        }
        /// <summary>
        /// The two existence checks return bool. ExistsConst further down returns string instead.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public bool ExistsReportName(string rptname, string innerid)
        {
            return this.Invoke_<bool>("ExistsReportName", new object[] { rptname, innerid });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public bool ExistsReport(string rptname)
        {
            return this.Invoke_<bool>("ExistsReport", new object[] { rptname });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveReport(string dataString)
        {
            return this.Invoke_<string>("SaveReport", new object[] { dataString });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveReportAs(string name, string title, string groupId, string dataString)
        {
            return this.Invoke_<string>("SaveReportAs", new object[] { name, title, groupId, dataString });
        }
        /// <summary>
        /// Several report and budget operations (delete, lock, check-lock) take a password string
        /// as an ordinary argument alongside the id.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string DeleteReport(string rptInnerID, string pwd)
        {
            return this.Invoke_<string>("DeleteReport", new object[] { rptInnerID, pwd });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string LoadReport(string rptInnerID)
        {
            return this.Invoke_<string>("LoadReport", new object[] { rptInnerID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveReportNote(string rptInnerID, string note, string timeZoneOffset)
        {
            return this.Invoke_<string>("SaveReportNote", new object[] { rptInnerID, note, timeZoneOffset });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string CheckLockReport(string rptInnerID, string pwd)
        {
            return this.Invoke_<string>("CheckLockReport", new object[] { rptInnerID, pwd });
        }
        /// <summary>
        /// Three string arguments: the inner id, lockType and pwd, in that order. Swapping lockType
        /// and pwd in the array would still compile, since both are strings.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string LockReport(string rptInnerID, string lockType, string pwd)
        {
            return this.Invoke_<string>("LockReport", new object[] { rptInnerID, lockType, pwd });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetLockReportPwd(string rptInnerID)
        {
            return this.Invoke_<string>("GetLockReportPwd", new object[] { rptInnerID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetDefaultRowLevels()
        {
            return this.Invoke_<string>("GetDefaultRowLevels", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveRowLevels(string rptInnerID, string levels)
        {
            return this.Invoke_<string>("SaveRowLevels", new object[] { rptInnerID, levels });
        }
        /// <summary>
        /// All four parameters are strings, so the compiler cannot catch a mis-ordered array. The
        /// order must stay name, groupId, innerIID, reportType.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveAllTypeReportAs(string name, string groupId, string innerIID, string reportType)
        {
            return this.Invoke_<string>("SaveAllTypeReportAs", new object[] { name, groupId, innerIID, reportType });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveReportWithCell(string dataString)
        {
            return this.Invoke_<string>("SaveReportWithCell", new object[] { dataString });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveReportAsWithCell(string name, string title, string groupId, string dataString)
        {
            return this.Invoke_<string>("SaveReportAsWithCell", new object[] { name, title, groupId, dataString });
        }

        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string LoadBLReport(string rptInnerID)
        {
            return this.Invoke_<string>("LoadBLReport", new object[] { rptInnerID });
        }
        /// <summary>
        /// Takes the budget's IID, name, ID and version as four separate strings, each forwarded
        /// unchanged.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string AddBudget(string budgetIID, string budgetName, string budgetID, string budgetVersion)
        {
            return this.Invoke_<string>("AddBudget", new object[] { budgetIID, budgetName, budgetID, budgetVersion });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string DeleteBudget(string budgetIID, string pwd)
        {
            return this.Invoke_<string>("DeleteBudget", new object[] { budgetIID, pwd });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string LockBudget(string budgetIID, string pwd, string type)
        {
            return this.Invoke_<string>("LockBudget", new object[] { budgetIID, pwd, type });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetInfo GetBudgetDesign(string budgetIID)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetInfo>("GetBudgetDesign", new object[] { budgetIID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveBudget(string budget)
        {
            return this.Invoke_<string>("SaveBudget", new object[] { budget });
        }
        /// <summary>
        /// Budget reads that are keyed by budgetIID and budgetCellIID return arrays of typed
        /// records. Their matching save methods take the same two keys first and the array last.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetDepAndLocAccount[] GetDepAndLocAccounts(string budgetIID, string budgetCellIID)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetDepAndLocAccount[]>("GetDepAndLocAccounts", new object[] { budgetIID, budgetCellIID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveDepAndLocAccounts(string budgetIID, string budgetCellIID, DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetDepAndLocAccount[] deplocaccount)
        {
            // The record array is the third element, after the two id strings.
            return this.Invoke_<string>("SaveDepAndLocAccounts", new object[] { budgetIID, budgetCellIID, deplocaccount });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetDepAndLocYTDConfig[] GetDepAndLocYTDConfigs(string budgetIID, string budgetCellIID)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetDepAndLocYTDConfig[]>("GetDepAndLocYTDConfigs", new object[] { budgetIID, budgetCellIID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveDepAndLocYTDConfigs(string budgetIID, string budgetCellIID, DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetDepAndLocYTDConfig[] data)
        {
            return this.Invoke_<string>("SaveDepAndLocYTDConfigs", new object[] { budgetIID, budgetCellIID, data });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetMaxBudgetVersion(string budgetName)
        {
            return this.Invoke_<string>("GetMaxBudgetVersion", new object[] { budgetName });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string CheckLockBudget(string budgetIID, string pwd)
        {
            return this.Invoke_<string>("CheckLockBudget", new object[] { budgetIID, pwd });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetBudgetLockPassword(string budgetIID)
        {
            return this.Invoke_<string>("GetBudgetLockPassword", new object[] { budgetIID });
        }
        /// <summary>
        /// The longest signature: twelve arguments mixing strings and longs. The array lists them
        /// in exactly the declared order, with fiscalYear, budgetYear and accountPercent boxed as
        /// long.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string PreLoadBudget(string datastring, string selectIID, long preLoadType, long calcType, string weightedValue, string legderID, long fiscalYear, long budgetYear, long accountPercent, string deps, string locs, string CalcID)
        {
            return this.Invoke_<string>("PreLoadBudget", new object[] { datastring, selectIID, preLoadType, calcType, weightedValue, legderID, fiscalYear, budgetYear, accountPercent, deps, locs, CalcID });

        }
        /// <summary>
        /// The blank line below does not detach this attribute; it still applies to
        /// ExistConstDetail.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]

        public string ExistConstDetail(string pid, string deptID, string locID)
        {
            return this.Invoke_<string>("ExistConstDetail", new object[] { pid, deptID, locID });
        }

        /// <summary>
        /// This method has no FIFaultFilter attribute. The same holds for the const, department and
        /// location methods up to DeleteLocation.
        /// </summary>
        public string SaveConstDetail(string type, string data)
        {
            return this.Invoke_<string>("SaveConstDetail", new object[] { type, data });
        }


        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string DeleteConstDetail(string pid, string deptID, string locID)
        {
            return this.Invoke_<string>("DeleteConstDetail", new object[] { pid, deptID, locID });
        }

        /// <summary>
        /// Like SaveConstDetail, takes a type string and a data string and forwards both as-is.
        /// </summary>
        public string SaveConst(string type, string data)
        {
            return this.Invoke_<string>("SaveConst", new object[] { type, data });
        }

        public string UseConst(string id)
        {
            return this.Invoke_<string>("UseConst", new object[] { id });
        }

        public string DeleteConst(string id)
        {
            return this.Invoke_<string>("DeleteConst", new object[] { id });
        }
        public string MoveConst(string data)
        {
            return this.Invoke_<string>("MoveConst", new object[] { data });
        }

        public string ExistsConst(string name)
        {
            return this.Invoke_<string>("ExistsConst", new object[] { name });
        }

        /// <summary>
        /// Department and location saves mirror each other: each takes type and data, while the
        /// deletes take only data.
        /// </summary>
        public string SaveDepartment(string type, string data)
        {
            return this.Invoke_<string>("SaveDepartment", new object[] { type, data });
        }

        public string DeleteDepartment(string data)
        {
            return this.Invoke_<string>("DeleteDepartment", new object[] { data });
        }

        public string SaveLocation(string type, string data)
        {
            return this.Invoke_<string>("SaveLocation", new object[] { type, data });
        }

        public string DeleteLocation(string data)
        {
            return this.Invoke_<string>("DeleteLocation", new object[] { data });
        }
        /// <summary>
        /// From here the methods carry FIFaultFilter again.
        /// </summary>
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string GetDataSourceString()
        {
            return this.Invoke_<string>("GetDataSourceString", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string DeleteDataSources(long id)
        {
            // The single long id is boxed as the only array element.
            return this.Invoke_<string>("DeleteDataSources", new object[] { id });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string MergeDataSources(string[] souerces, string ledgerID)
        {
            // The source id array and the ledger id are passed as two elements, the array first.
            return this.Invoke_<string>("MergeDataSources", new object[] { souerces, ledgerID });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string NewForecast(string datastring)
        {
            return this.Invoke_<string>("NewForecast", new object[] { datastring });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetInfo GetBudgetEntry(string budgetIID, string dep, string loc)
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetInfo>("GetBudgetEntry", new object[] { budgetIID, dep, loc });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveBudgetEntry(string budgetIID, string datastring, string languageCode, string cellTexts)
        {
            // languageCode and cellTexts follow budgetIID and datastring in the array. All four
            // are strings, so their order is enforced only by this line.
            return this.Invoke_<string>("SaveBudgetEntry", new object[] { budgetIID, datastring, languageCode, cellTexts });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string PushDataByBudgetIID(string budgetIID, string dep, string loc)
        {
            return this.Invoke_<string>("PushDataByBudgetIID", new object[] { budgetIID, dep, loc });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetInfo RefreshForecastActual(string budgetIID, string dep, string loc, string languageCode)
        {
            // Returns a BudgetInfo, the same type as GetBudgetEntry, with languageCode as the
            // fourth argument.
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.BudgetInfo>("RefreshForecastActual", new object[] { budgetIID, dep, loc, languageCode });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string SaveReportRealtion(DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.ReportPrintRelation[] list, string fileName, string moduleName)
        {
            // The operation name is spelled exactly as the method name, so both must stay in step
            // for the call to resolve.
            return this.Invoke_<string>("SaveReportRealtion", new object[] { list, fileName, moduleName });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PrintModuleInfo[] GetPrintModuleInfoList()
        {
            return this.Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PrintModuleInfo[]>("GetPrintModuleInfoList", new object[] { });
        }
        [FIFaultFilter(FaultCheckSeverity.ErrorFatal)]
        public string DeletePrintModuleInfo(string fileName)
        {
            // The last forwarding method. It deletes by file name, the same fileName value that
            // SaveReportRealtion receives.
            return this.Invoke_<string>("DeletePrintModuleInfo", new object[] { fileName });
        }
        #endregion
    }
}
#endregion
