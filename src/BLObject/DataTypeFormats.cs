using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <remarks>2013-4-26 3.1.13.1 Add</remarks>
    public class DataTypeFormats
    {
        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public FieldFormatObj[] dtBoolean
        {
            // Each array lists the format choices for one data type. It is null until it is
            // assigned, since nothing here creates it.
            get;
            set;
        }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public FieldFormatObj[] dtString
        {
            get;
            set;
        }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public FieldFormatObj[] dtInteger
        {
            get;
            set;
        }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public FieldFormatObj[] dtFloat
        {
            get;
            set;
        }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public FieldFormatObj[] dtDate
        {
            get;
            set;
        }
    }

    /// <remarks>
    /// 2013-4-26 3.1.13.1 Add
    /// </remarks>
    public class FieldFormatObj
    {
        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public string FormatX { get; set; }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public string Example { get; set; }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public string Display { get; set; }

        /// <remarks>
        /// 2013-4-26 3.1.13.1 Add
        /// </remarks>
        public string UsEnExample { get; set; }
    }
}
