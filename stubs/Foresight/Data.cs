// Stand-in for the Foresight framework that the sources were written against: the data-table
// types the data objects name.
using System;
using Foresight.ServiceModel;

namespace Foresight.Data
{
    /// <summary>
    /// Names the data-table column a property maps to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FIDatatableColumnMappingAttribute : Attribute
    {
        public FIDatatableColumnMappingAttribute(string column)
        {
            Column = column;
        }

        public string Column { get; private set; }
    }

    /// <summary>
    /// A data table carried inside a data object; the sources only create and (de)serialize it.
    /// </summary>
    public class FIDataTable : DataTransferObject2
    {
    }
}
