/*
 * Describes one data source row, with each property tied to a column name by
 * FIDatatableColumnMapping. Name, Tablename and AssemblyName map to the columns SrcName, TableName
 * and Assembly.
 */
using Foresight.ServiceModel;
using Foresight.Data;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.FRS
{
    public class GLDataSource : DataTransferObject2
    {
        [FIDatatableColumnMapping("ID")]
        public int ID { get; set; }
        
        [FIDatatableColumnMapping("SrcName")]
        public string Name { get; set; }
        
        [FIDatatableColumnMapping("TableName")]
        public string Tablename { get; set; }
        
        [FIDatatableColumnMapping("Filter")]
        public string Filter { get; set; }
        
        [FIDatatableColumnMapping("Assembly")]
        public string AssemblyName { get; set; }
        
        [FIDatatableColumnMapping("TypeName")]
        public string TypeName { get; set; }
    }
}
