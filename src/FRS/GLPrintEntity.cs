/*
 * Models print modules in three levels. A PrintModuleInfo file record holds a list of PrintModule
 * entries, and each of those holds a list of ReportPrintRelation entries that name a report, a
 * file and a module. Scalar properties carry FIDatatableColumnMapping column names. The nested
 * Modules and Relations lists carry no mapping and have no initializer, so they stay null until
 * assigned, and enumerating them earlier throws NullReferenceException. FileName appears at all
 * three levels and ModuleName at the lower two.
 */
using System;
using System.Collections.Generic;
using Foresight.ServiceModel;
using Foresight.Data;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    /// <summary>
    /// 描述打印模块信息（后台->前端）
    /// </summary>
    public class PrintModuleInfo
    {
        [FIDatatableColumnMapping("FileName")]
        public string FileName
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("Extension")]
        public string Extension
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("Version")]
        public string Version
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("Description")]
        public string Description
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("UpdateTime")]
        public DateTime UpdateTime
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("FileContent")]
        public byte[] FileContent
        {
            get;
            set;
        }
        /// <summary>
        /// 打印模块实体列表
        /// </summary>
        public List<PrintModule> Modules
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 打印模块实体
    /// </summary>
    public class PrintModule
    {
        [FIDatatableColumnMapping("FileName")]
        public string FileName
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("ModuleName")]
        public string ModuleName
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("Description")]
        public string Description
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("RunDLL")]
        public string RunDLL
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("RunDLLClassFullName")]
        public string RunDLLClassFullName
        {
            get;
            set;
        }
        /// <summary>
        /// 报表和打印模块直接的关系列表
        /// </summary>
        public List<ReportPrintRelation> Relations
        {
            get;
            set;
        }
    }

    public class ReportPrintRelation
    {
        /// <summary>
        /// RptInnerID is a string here, while EReportDisplayParam and
        /// ReportXcelleratorConfigManager hold report IDs as Guid.
        /// </summary>
        [FIDatatableColumnMapping("RptInnerID")]
        public string RptInnerID
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("RptName")]
        public string RptName
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("FileName")]
        public string FileName
        {
            get;
            set;
        }
        [FIDatatableColumnMapping("ModuleName")]
        public string ModuleName
        {
            get;
            set;
        }
    }
}
