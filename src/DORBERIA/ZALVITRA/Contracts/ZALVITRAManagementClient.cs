/*
 * Implements IFICManagement on the client by delegating each method to one remote call through the
 * inherited Invoke_ helpers, adding no validation, caching or transformation. The operation is
 * named by a string literal, and parameters follow in declared order. Single array parameters are
 * wrapped in a one-element object[] so they arrive as one argument. Returning methods use
 * Invoke_<T> typed to their result, and void methods use the non-generic Invoke_. The static
 * constructor runs once before first use, storing the service type name and registering known
 * data-contract types shared by all instances.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Host;

namespace DORBERIA.ZALVITRA.Contracts
{
    ///<summary>
    /// Wraps the client side transport for <see cref="IFICManagement"/> proxy 
    ///</summary>
    public class ZALVITRAManagementClient : ZALVITRAHttpClientBase, IFICManagement
    {
        /// <summary>
        /// Full name of IFICManagement. Being static and readonly, it is set only in the static
        /// constructor and shared by all instances.
        /// </summary>
        private static readonly String SVC_TYPE;
        /// <summary>
        /// Runs at most once per application domain, before the first instance or static member
        /// access. The name and the known-type registration are therefore both done before any
        /// Invoke_ call from this class.
        /// </summary>
        static ZALVITRAManagementClient()
        {
            // Taken from the interface type, so moving or renaming IFICManagement changes this
            // value with it.
            SVC_TYPE = typeof(IFICManagement).FullName;
            // Registering the known types here ties the work to first use of the class rather than
            // to every instance.
            DataContractTypesAdv.RegisterKnownTypes();
        }
        /// <summary>
        /// Returns the value fixed in the static constructor; every instance reports the same name.
        /// </summary>
        public override String ServiceTypeClassName
        {
            get { return SVC_TYPE; }
        }
        /// <summary>
        /// No arguments; the bool reply is returned unchanged.
        /// </summary>
        public bool TestConnection()
        {
            return Invoke_<bool>("TestConnection");
        }
        /// <summary>
        /// Sends bs, flags and languageCode in that order and returns the BoardStructure Invoke_
        /// yields for the reply.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BoardStructure SaveBoard(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BoardStructure bs, long flags, string languageCode)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BoardStructure>("SaveBoard", bs, flags, languageCode);
        }
        /// <summary>
        /// Eight values in declared order: board, boardName, description, GroupIID, coverOldIID,
        /// level, languageCode and saveContent.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BoardStructure SaveBoardAs(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BoardStructure bs, string boardName, string description, string GroupIID, string coverOldIID, long level, string languageCode, bool saveContent)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BoardStructure>("SaveBoardAs", bs, boardName, description, GroupIID, coverOldIID, level, languageCode, saveContent);
        }
        /// <summary>
        /// Takes only the old workspace IID, whereas SaveWorkspaceAs below takes a whole
        /// WorkspaceStructure. The names differ only in the case of the S in Space and send
        /// different literals.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure SaveWorkSpaceAs(string oldWorkspaceIID, string newWorkspaceName, string description, string categoryIID, string coverOldWorkspaceIID, long level, string languageCode)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure>("SaveWorkSpaceAs", oldWorkspaceIID, newWorkspaceName, description, categoryIID, coverOldWorkspaceIID, level, languageCode);
        }

        /// <summary>
        /// Argument order matches SaveWorkSpaceAs: old IID, new name, description, category IID,
        /// cover IID, level, languageCode. The reply is a MessageStructure.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.MessageStructure SaveMessageAs(string oldMessageIID, string newMessageName, string description, string categoryIID, string coverOldMessageeIID, long level,string languageCode)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.MessageStructure>("SaveMessageAs", oldMessageIID,newMessageName,description,categoryIID,coverOldMessageeIID,level,languageCode);
        }
        /// <summary>
        /// wspIID, flags and the WSPBoard array are sent as three arguments; the method returns
        /// nothing.
        /// </summary>
        public void SaveWorkspaceBoards(string wspIID, long flags, DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.WSPBoard[] boards)
        {
            Invoke_("SaveWorkspaceBoards", wspIID, flags, boards);
        }
        /// <summary>
        /// isSaveBoard is the fourth and last argument; the WorkspaceStructure reply is returned.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure SaveWorkspace(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure ws, long flags, string languageCode, bool isSaveBoard)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure>("SaveWorkspace", ws, flags, languageCode, isSaveBoard);
        }
        /// <summary>
        /// Seven arguments led by the WorkspaceStructure item, with GroupIID fourth and coverOldIID
        /// fifth as in SaveBoardAs.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure SaveWorkspaceAs(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure item, string workspaceName, string description, string GroupIID, string coverOldIID, long level, string languageCode)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.WorkspaceStructure>("SaveWorkspaceAs", item, workspaceName, description, GroupIID, coverOldIID, level, languageCode);
        }
        /// <summary>
        /// coverOldChartIID is second and description fifth, the reverse of SaveWorkSpaceAs and
        /// SaveMessageAs; using their order here would swap these values.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BaseChartStructure SaveChartAs(string oldChartIID, string coverOldChartIID, string newChartName, string categoryIID, string description, long level, string languageCode)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.BaseChartStructure>("SaveChartAs", oldChartIID, coverOldChartIID, newChartName, categoryIID, description, level, languageCode);
        }
        /// <summary>
        /// iid is handed to Invoke_ as is; no null or empty check happens here.
        /// </summary>
        public void DeleteChart(string iid)
        {
            Invoke_("DeleteChart", iid);
        }
        /// <summary>
        /// The single ChartUserSelfInfo argument goes out, and the reply string is returned
        /// unparsed.
        /// </summary>
        public string AdditionalFilterValidate(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.ChartUserSelfInfo chartUserSelfInfo)
        {
            return Invoke_<string>("AdditionalFilterValidate", chartUserSelfInfo);
        }
        /// <summary>
        /// Forwards the long type and string value; nothing is read back.
        /// </summary>
        public void SaveUserDefaultParameter(long type, string value)
        {
            Invoke_("SaveUserDefaultParameter", type, value);
        }

        /// <summary>
        /// Five arguments, with the OrderColumnNames array fourth among other values and
        /// showRefreshTime last; the reply string is returned unchanged.
        /// </summary>
        public string ExportChart2Excel(string chartdata, string chartPivots, string chattype, string[] OrderColumnNames,bool showRefreshTime)
        {
            return Invoke_<string>("ExportChart2Excel", chartdata, chartPivots, chattype, OrderColumnNames,showRefreshTime);
        }
        /// <summary>
        /// The result is a string, not a bool, so the caller interprets what the reply reports for
        /// tid.
        /// </summary>
        public string IsExportToFileComplete(string tid)
        {
            return Invoke_<string>("IsExportToFileComplete", tid);
        }
        /// <summary>
        /// No arguments; the ManagementTree is returned as typed by Invoke_&lt;T&gt;.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ManagementTree GetManagementTree()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ManagementTree>("GetManagementTree");
        }
        /// <summary>
        /// No arguments; the reply is a string array.
        /// </summary>
        public string[] GetUserEmails()
        {
            return Invoke_<string[]>("GetUserEmails");
        }
        /// <summary>
        /// Two arguments, the UserParameters object and emails, which is a single string.
        /// </summary>
        public void SaveUserOptions(DORBERIA.ZALVITRA.Contracts.DataObjects.Chart.UserParameters userParameters, string emails)
        {
            Invoke_("SaveUserOptions", userParameters, emails);
        }
        /// <summary>
        /// catalogIID and tableName are forwarded as given, with no local filtering.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.MDataTableDefines[] GetDataTableList(string catalogIID, string tableName)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.MDataTableDefines[]>("GetDataTableList", catalogIID, tableName);
        }
        /// <summary>
        /// The long newQuantity goes out and the bool reply comes back directly.
        /// </summary>
        public bool OverstepDatatableMaxQuantity(long newQuantity)
        {
            return Invoke_<bool>("OverstepDatatableMaxQuantity", newQuantity);
        }
        public void DeleteDataTable(string iid)
        {
            Invoke_("DeleteDataTable", iid);
        }
        /// <summary>
        /// iid first, then name; the reply string is returned.
        /// </summary>
        public string SaveAsDataTableByName(string iid, string name)
        {
            return Invoke_<string>("SaveAsDataTableByName", iid, name);
        }
        /// <summary>
        /// Returns the DTDependencys reply for dtID.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Management.DTDependencys GetDependencysByDTId(string dtID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.Management.DTDependencys>("GetDependencysByDTId", dtID);
        }
        /// <summary>
        /// This method, GetDataTableFieldsFromStore and GetDataTableFieldsFromSql all return
        /// TableField[] under three different literals, so none substitutes for another.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableField[] GetDataTableFields(string dataTableIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableField[]>("GetDataTableFields", dataTableIID);
        }

        /// <summary>
        /// No arguments; returns the EmbedExtendedDataTable array.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.EmbedExtendedDataTable[] GetDataTableTypeList()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.EmbedExtendedDataTable[]>("GetDataTableTypeList");
        }
        /// <summary>
        /// Same element type as GetDataConnectionList, but a different operation literal.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FDataConnection[] GetDataConnectionsInDTM()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FDataConnection[]>("GetDataConnectionsInDTM");
        }
        /// <summary>
        /// Four strings, languageCode last; the ExcelEntity variant below takes no language code.
        /// </summary>
        public string GetExpectResultWithParametersByDCIID(string DCIID, string cmdParas, string cmdType, string languageCode)
        {
            return Invoke_<string>("GetExpectResultWithParametersByDCIID", DCIID, cmdParas, cmdType, languageCode);
        }

        /// <summary>
        /// Returns void, so no value from the name check reaches the caller.
        /// </summary>
        public void ValidateDataTableNameExists(string dtIId, string dataTableName)
        {
            Invoke_("ValidateDataTableNameExists", dtIId, dataTableName);
        }

        public string GetExpectResultWithParameters(string DCIID, DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.ExcelEntity cmdParas, string cmdType)
        {
            return Invoke_<string>("GetExpectResultWithParameters", DCIID, cmdParas, cmdType);
        }

        /// <summary>
        /// Converted through a remote call, as is the reverse in ConvertStr2ExcelEntity; each
        /// direction is a round trip.
        /// </summary>
        public string ConvertExcelEntity2Str(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.ExcelEntity bean)
        {
            return Invoke_<string>("ConvertExcelEntity2Str", bean);
        }

        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.ExcelEntity ConvertStr2ExcelEntity(string str)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.ExcelEntity>("ConvertStr2ExcelEntity", str);
        }

        /// <summary>
        /// Works like the ExcelEntity pair: FRPTColumns is converted through one remote call per
        /// direction.
        /// </summary>
        public string ConvertFRPTColumns2Str(DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable.FRPTColumns bean)
        {
            return Invoke_<string>("ConvertFRPTColumns2Str", bean);
        }

        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable.FRPTColumns ConvertStr2FRPTColumns(string str)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable.FRPTColumns>("ConvertStr2FRPTColumns", str);
        }

        /// <summary>
        /// Sends DTTypeIID, DcIID, cmdParas and cmdType and reads a ReportList rather than a
        /// string.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable.ReportList GetExpectResultWithParametersByDTTypeIID(string DTTypeIID, string DcIID, string cmdParas, string cmdType)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRPTPeriodDataTable.ReportList>("GetExpectResultWithParametersByDTTypeIID", DTTypeIID, DcIID, cmdParas, cmdType);
        }

        /// <summary>
        /// No arguments; returns the GlobalFilter array from the reply.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GlobalFilter[] GetGlobalFilter()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GlobalFilter[]>("GetGlobalFilter");
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableField[] GetDataTableFieldsFromStore(String dataTableIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableField[]>("GetDataTableFieldsFromStore", dataTableIID);
        }
        /// <summary>
        /// Nine values in declared order, with the tpList array fifth among them and sheetName and
        /// fileName last.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableField[] GetDataTableFieldsFromSql(string connectionIID, long type, string sqlText, string embedDtTypeIID, DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableParams[] tpList, bool isAdvSql, bool twoPhasesExecute, string sheetName, string fileName)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.TableField[]>("GetDataTableFieldsFromSql", connectionIID, type, sqlText, embedDtTypeIID, tpList, isAdvSql, twoPhasesExecute, sheetName, fileName);
        }
        /// <summary>
        /// This method and GetPlugin both return Plugin[] under separate literals; GetPluginList
        /// also sends a name.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Plugin[] GetPluginFilter()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Plugin[]>("GetPluginFilter");
        }
        /// <summary>
        /// Returns the FieldCanbeY array for the table IID.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FieldCanbeY[] GetDataTableFieldsAppData(String dataTableIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FieldCanbeY[]>("GetDataTableFieldsAppData", dataTableIID);
        }
        /// <summary>
        /// The element type is FDataConnectionDefines, not the FDataConnection used by
        /// GetDataConnectionsInDTM and GetDataConnectionList.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.FDataConnectionDefines[] GetDataConnections()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.FDataConnectionDefines[]>("GetDataConnections");
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GridWidth[] GetManagementChartGridLayout(string managementName)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GridWidth[]>("GetManagementChartGridLayout", managementName);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GridWidth[] GetManagementGridLayouts(string[] gridNames)
        {
            // gridNames is wrapped in a one-element object[] so it reaches Invoke_ as one
            // argument. A string[] converts to object[] by array covariance, and if the parameter
            // is params object[], the array alone would be taken as the whole argument list;
            // {"a","b"} would then arrive as two separate arguments.
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GridWidth[]>("GetManagementGridLayouts", new object[] { gridNames });
        }
        public void DeleteDataConnection(String dcIID)
        {
            Invoke_("DeleteDataConnection", dcIID);
        }
        public void TestDataConnection(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataConnectionStructure connection)
        {
            // The literal TestDataConnection is distinct from the one the parameterless
            // TestConnection sends; the connection is the only argument and no reply is read.
            Invoke_("TestDataConnection", connection);
        }
        public void SaveDataConnection(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataConnectionStructure connection)
        {
            Invoke_("SaveDataConnection", connection);
        }
        /// <summary>
        /// Returns the DataConnectionStructure for dcIID, the same type that SaveDataConnection
        /// sends.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataConnectionStructure GetDataConnectionStruct(String dcIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataConnectionStructure>("GetDataConnectionStruct", dcIID);
        }
        /// <summary>
        /// wspIID, wspName, wspDesc and CategoryIID are sent in that order; nothing is returned.
        /// </summary>
        public void SaveWorkspaceInfo(string wspIID, string wspName, string wspDesc, string CategoryIID)
        {
            Invoke_("SaveWorkspaceInfo", wspIID, wspName, wspDesc, CategoryIID);
        }
        public void DeleteWorkspace(String IID)
        {
            Invoke_("DeleteWorkspace", IID);
        }

        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Plugin[] GetPlugin()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Plugin[]>("GetPlugin");
        }

        /// <summary>
        /// ObjectType is a long, forwarded with ObjectID unchanged.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTablePermission[] GetDataTablePermissions(string ObjectID, long ObjectType)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTablePermission[]>("GetDataTablePermissions", ObjectID, ObjectType);
        }
        /// <summary>
        /// Same arguments as GetDataTablePermissions, but the reply is typed as
        /// DataTableGroupPermission[].
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableGroupPermission[] GetDataTableGroupPermissions(string ObjectID, long ObjectType)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableGroupPermission[]>("GetDataTableGroupPermissions", ObjectID, ObjectType);
        }
        public void SaveDataTablePermissions(string ObjectID, long ObjectType, bool DTGroup, string[] havePermissions)
        {
            // Here the havePermissions array is one of four arguments, so it needs no wrapping to
            // stay a single value.
            Invoke_("SaveDataTablePermissions", ObjectID, ObjectType, DTGroup, havePermissions);
        }
        /// <summary>
        /// Deletes by string key, while SaveGlobalFilter sends a full GlobalFilter.
        /// </summary>
        public void DeleteGlobalFilter(String key)
        {
            Invoke_("DeleteGlobalFilter", key);
        }
        public void SaveGlobalFilter(DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.GlobalFilter entitry)
        {
            Invoke_("SaveGlobalFilter", entitry);
        }
        /// <summary>
        /// Group counterpart of GetHaveTableFilterDataTableList, with the same return type and a
        /// different literal.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableInfo[] GetHaveTableFilterDataTableListForUserGroup(string userGroupIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableInfo[]>("GetHaveTableFilterDataTableListForUserGroup", userGroupIID);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableInfo[] GetHaveTableFilterDataTableList(String userIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableInfo[]>("GetHaveTableFilterDataTableList", userIID);
        }
        /// <summary>
        /// Group IID first, table IID second; the user variant keeps this order.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.TableFilterAuthorize[] GetTableFilterAuthorizeForGroup(string userGroupIID, string tableIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.TableFilterAuthorize[]>("GetTableFilterAuthorizeForGroup", userGroupIID, tableIID);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.TableFilterAuthorize[] GetTableFilterAuthorizeForUser(string useriid, string tableIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.TableFilterAuthorize[]>("GetTableFilterAuthorizeForUser", useriid, tableIID);
        }
        /// <summary>
        /// The group IID, then the GlobalFilterAuthorize array, then the TableFilterAuthorize
        /// array; nothing is returned.
        /// </summary>
        public void SaveGlobalFilterAuthorizeForGroup(string userGroupIID, DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.GlobalFilterAuthorize[] globalFilter, DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.TableFilterAuthorize[] tableFilter)
        {
            Invoke_("SaveGlobalFilterAuthorizeForGroup", userGroupIID, globalFilter, tableFilter);
        }
        /// <summary>
        /// Same layout as the group variant, keyed by a user IID.
        /// </summary>
        public void SaveGlobalFilterAuthorizeForUser(string userIID, DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.GlobalFilterAuthorize[] globalFilter, DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.TableFilterAuthorize[] tableFilter)
        {
            Invoke_("SaveGlobalFilterAuthorizeForUser", userIID, globalFilter, tableFilter);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableInfo[] GetDataTableListForUserGroup(string userGroupIID)
        {
             return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableInfo[]>("GetDataTableListForUserGroup", userGroupIID);
        }
        /// <summary>
        /// The group and user reads share the GlobalFilterAuthorize[] return type but use different
        /// literals.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.GlobalFilterAuthorize[] GetGlobalFilterAuthorizeForGroup(string userGroupIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.GlobalFilterAuthorize[]>("GetGlobalFilterAuthorizeForGroup", userGroupIID);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.GlobalFilterAuthorize[] GetGlobalFilterAuthorizeForUser(string userIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.GlobalFilterAuthorize[]>("GetGlobalFilterAuthorizeForUser", userIID);
        }

        /// <summary>
        /// Returns a Category array; GetFunctionalGroup returns one Category for a categoryIID.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Category[] GetFunctionalGroups()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Category[]>("GetFunctionalGroups");
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Category GetFunctionalGroup(string categoryIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Category>("GetFunctionalGroup", categoryIID);
        }
        /// <summary>
        /// categoryIID, name and description go out in that order, with no reply.
        /// </summary>
        public void SaveFunctionalGroup(string categoryIID, string functionalGroupName, string description)
        {
            Invoke_("SaveFunctionalGroup", categoryIID, functionalGroupName, description);
        }
        public void DeleteFunctionalGroup(string categoryIID)
        {
            Invoke_("DeleteFunctionalGroup", categoryIID);
        }
        public object GetCommunityList(string isShare, string selectShare, string objeGroup, string groupIID)
        {
            // The object[] reply is returned through the object return type; callers cast to reach
            // the elements.
            return Invoke_<object[]>("GetCommunityList", isShare, selectShare, objeGroup, groupIID);
        }
        /// <summary>
        /// isShare is a string, not a bool; all three strings are forwarded unchanged.
        /// </summary>
        public void StopOrAddSharing(string isShare, string objectName, string stopShareingIID)
        {
            Invoke_("StopOrAddSharing", isShare, objectName, stopShareingIID);
        }
        public  DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.DataTableClass[] GetTableClassList()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.DataTableClass[]>("GetTableClassList");
        }
        /// <summary>
        /// Returns DataTableStructure[]; GetDataTableList takes two filters and returns
        /// MDataTableDefines[].
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableStructure[] GetTableList()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataTableStructure[]>("GetTableList");
        }
        public string[] GetDataTableNameIIDs(string dTClassIID)
        {
            return Invoke_<string[]>("GetDataTableNameIIDs", dTClassIID);
        }
        /// <summary>
        /// Three strings with the class IID first; GetDataTableGroup and DeleteDataTableGroup take
        /// that IID alone.
        /// </summary>
        public void SaveDataTableGroup(string dataTableClassIID, string dataTableGroupName,string description)
        {
            Invoke_("SaveDataTableGroup", dataTableClassIID, dataTableGroupName, description);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.DataTableClass GetDataTableGroup(string dTClassIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.DataTableClass>("GetDataTableGroup", dTClassIID);
        }
        public void DeleteDataTableGroup(string dataTableClassIID)
        {
            Invoke_("DeleteDataTableGroup", dataTableClassIID);
        }
        /// <summary>
        /// dataTableNameIIDs is one string, not an array, sent after the class IID.
        /// </summary>
        public void SaveRelations(string dataTableClassIID, string dataTableNameIIDs)
        {
            Invoke_("SaveRelations", dataTableClassIID, dataTableNameIIDs);
        }
        /// <summary>
        /// No-argument read; SaveSubscribeMessageByEmail sends the same type back.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.SubscribeMessageByEmail GetSubscribeMessageByEmail()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.SubscribeMessageByEmail>("GetSubscribeMessageByEmail");
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.SubscribeMessageStructure[] GetMessageTypeList()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.SubscribeMessageStructure[]>("GetMessageTypeList");
        }
        /// <summary>
        /// This method and GetUserTextMessagesForSubscribe both return string[] under separate
        /// literals.
        /// </summary>
        public string[] GetUserEmailsForSubscribe()
        {
            return Invoke_<string[]>("GetUserEmailsForSubscribe");
        }
        public string[] GetUserTextMessagesForSubscribe()
        {
            return Invoke_<string[]>("GetUserTextMessagesForSubscribe");
        }
        public void SaveSubscribeMessageByEmail(DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.SubscribeMessageByEmail entity)
        {
            Invoke_("SaveSubscribeMessageByEmail", entity);
        }
        /// <summary>
        /// The reply is read as a string and returned as object, the declared return type.
        /// </summary>
        public object GetCopyNameInfo(string selectShare, string objeGroup)
        {
            return Invoke_<string>("GetCopyNameInfo", selectShare, objeGroup);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.SampleDataTableResult GetSampleDataTableResult(string[] datatableIIDs)
        {
            // The IID array is wrapped in a one-element object[] for the same reason as in
            // GetManagementGridLayouts: it must arrive as one argument, not spread into its
            // elements.
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.SampleDataTableResult>("GetSampleDataTableResult", new object[] { datatableIIDs });
        }
        public bool ValidatePivotValueByChartParams(DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.ChartParamValue[] chartParms)
        {
            // The ChartParamValue array converts to object[] by covariance, so it is wrapped to
            // travel as a single argument; the bool reply is returned.
            return Invoke_<bool>("ValidatePivotValueByChartParams", new object[] { chartParms });
        }
        public void SaveUserOrGroupOperationPermissions(String UserOrGroup, String objIID, String[] havePermissionOperations)
        {
            // This array is one of three arguments, so it goes out unwrapped after UserOrGroup and
            // objIID.
            Invoke_("SaveUserOrGroupOperationPermissions", UserOrGroup, objIID, havePermissionOperations);
        }
        /// <summary>
        /// Unlike GetPlugin and GetPluginFilter, this sends a pluginName.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Plugin[] GetPluginList(string pluginName)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Plugin[]>("GetPluginList", pluginName);
        }
        public void DeletePlugin(String IID)
        {
            Invoke_("DeletePlugin", IID);
        }
        /// <summary>
        /// Returns the PluginDependency array for PluginIID.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.PluginDependency[] GetDependencysByPluginId(string PluginIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.PluginDependency[]>("GetDependencysByPluginId", PluginIID);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FDataConnection[] GetDataConnectionList()
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.FDataConnection[]>("GetDataConnectionList");
        }
        /// <summary>
        /// This method and GetPluginStructure move the same PluginStructure type in opposite
        /// directions.
        /// </summary>
        public void SavePluginStructure(DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.PluginStructure entity)
        {
            Invoke_("SavePluginStructure", entity);
        }

        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.PluginStructure GetPluginStructure(String plugIID)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.PluginStructure>("GetPluginStructure", plugIID);
        }

        /// <summary>
        /// One string goes out and one comes back, with no local change.
        /// </summary>
        public string GetConnectorConnString(string connStr)
        {
            return Invoke_<string>("GetConnectorConnString", connStr);
        }

        public DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataSourceStructures[] GetDataSources(string[] DataSourceIDList)
        {
            // The literal matches the method name, GetDataSources. The ID array is wrapped in
            // object[] so it arrives as one argument rather than one per ID.
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject.DataSourceStructures[]>("GetDataSources", new object[] { DataSourceIDList });
        }
        #region FRS
        /// <summary>
        /// The user, group and group-report FRS reads all return PermissionGroup[] under three
        /// separate literals.
        /// </summary>
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PermissionGroup[] GetFrsUserPermissions(string userId)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PermissionGroup[]>("GetFrsUserPermissions", userId);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PermissionGroup[] GetFrsUserGroupPermissions(string groupId)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PermissionGroup[]>("GetFrsUserGroupPermissions", groupId);
        }
        public DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PermissionGroup[] GetFrsUserGroupReportPermissions(string groupId)
        {
            return Invoke_<DORBERIA.ZALVITRA.Contracts.DataObjects.FRS.PermissionGroup[]>("GetFrsUserGroupReportPermissions", groupId);
        }
        /// <summary>
        /// Eight values are sent: userId, then reports, depts, locs, deptsDrill, locsDrill,
        /// deptsHidden and locsHidden. The reply is a string.
        /// </summary>
        public string SaveFrsUserPermissions(string userId, string[] reports, string[] depts, string[] locs
            , string[] deptsDrill, string[] locsDrill, string[] deptsHidden, string[] locsHidden)
        {
            return Invoke_<string>("SaveFrsUserPermissions", userId, reports, depts, locs, deptsDrill, locsDrill, deptsHidden, locsHidden);
        }
        /// <summary>
        /// Eleven values are sent: groupId and ten arrays. budgets, deptsBudget and locsBudget
        /// appear only in this call.
        /// </summary>
        public string SaveFrsUserGroupPermissions(string groupId, string[] reports, string[] depts, string[] locs
            , string[] deptsDrill, string[] locsDrill, string[] deptsHidden, string[] locsHidden, string[] budgets
            , string[] deptsBudget, string[] locsBudget)
        {
            return Invoke_<string>("SaveFrsUserGroupPermissions", groupId, reports, depts, locs, deptsDrill, locsDrill, deptsHidden, locsHidden, budgets, deptsBudget, locsBudget);
        }
        /// <summary>
        /// Same eight-value layout as SaveFrsUserPermissions, with groupId first, under its own
        /// literal.
        /// </summary>
        public string SaveFrsUserGroupReportPermissions(string groupId, string[] reports
            , string[] depts, string[] locs, string[] deptsDrill, string[] locsDrill, string[] deptsHidden, string[] locsHidden)
        {
            return Invoke_<string>("SaveFrsUserGroupReportPermissions", groupId, reports, depts, locs, deptsDrill, locsDrill, deptsHidden, locsHidden);
        }
        /// <summary>
        /// groupId and report are the only arguments; the reply is read as a List of string arrays.
        /// </summary>
        public System.Collections.Generic.List<String[]> ChangeFrsUserGroupReportPermissions(string groupId, string report)
        {
            return Invoke_<List<String[]>>("ChangeFrsUserGroupReportPermissions", groupId, report);
        }
        #endregion
    }
}
