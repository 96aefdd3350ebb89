/*
 * Holds six record types: five extend DataTransferObject2 and GridWidth extends BaseGridWidth.
 * Their properties map to table columns through FIDatatableColumnMapping and to JSON through
 * JsonProperty. Each class adds to the base XML round trip. OnXmlSerialize lets the base write
 * first, then adds a VER element and one child element per property. OnXmlDeserialize lets the
 * base read first, then walks the child elements and assigns the property whose name matches.
 * Elements with no matching branch, VER included, are skipped, and a missing element leaves its
 * property at whatever value it already had.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using System;
    using System.Xml.Linq;
    using Foresight.ServiceModel;
    using Foresight.Data;

    using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
    using DORBERIA.ZALVITRA.Contracts;
    using DORBERIA.ZALVITRA.Contracts.DataObjects;
    using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
    using Newtonsoft.Json;

    #region Biz Item Related

    [JsonObject]
	public class GlobalFilter : DataTransferObject2
    {
        /// <summary>
        /// VER is written ahead of this class's fields, but OnXmlDeserialize has no branch for it,
        /// so the value is never read back here.
        /// </summary>
        private const byte VER = 0;
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
		public string Description { get; set; }
        [FIDatatableColumnMapping("FilterDataType")]
        [JsonProperty]
        public DBDataType FilterDataType { get; set; }
        [FIDatatableColumnMapping("FilterName")]
        [JsonProperty]
		public string FilterName { get; set; }
        [FIDatatableColumnMapping("FilterType")]
        [JsonProperty]
        public FilterType FilterType { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("PluginID")]
        [JsonProperty]
		public string PluginID { get; set; }
        [FIDatatableColumnMapping("PIID")]
        [JsonProperty]
		public string PIID { get; set; }
        [FIDatatableColumnMapping("FKField")]
        [JsonProperty]
		public string FKField { get; set; }
        [FIDatatableColumnMapping("Creater")]
        [JsonProperty]
		public string Creater { get; set; }
        [FIDatatableColumnMapping("PublishType")]
        [JsonProperty]
		public Int32 PublishType { get; set; }
        [FIDatatableColumnMapping("SecretType")]
        [JsonProperty]
		public Int32 SecretType { get; set; }
        /// <summary>
        /// Unlike the properties above it has no column mapping; in XML it travels as the text 1 or
        /// 0 rather than as a bool.
        /// </summary>
        [JsonProperty]
		public bool IsPackaged { get; set; }

        /// <summary>
        /// This and FilterDataTypeString carry no column mapping and are kept as free text in XML,
        /// independent of the numeric FilterType and FilterDataType values.
        /// </summary>
        public string FilterTypeString { get; set; }

        public string FilterDataTypeString { get; set; }
        #region XmlSerialize

        /// <summary>
        /// Reads child elements in document order; if a name appears twice, the later value
        /// overwrites the earlier one. Numeric fields go through Convert.ToInt32, so empty or
        /// non-numeric text throws FormatException and text beyond Int32 range throws
        /// OverflowException. Elements assigned before the failing one stay set, leaving the object
        /// partly filled.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "Description"))
                    this.Description = item.Value;
                else if (IsEqual(name, "FilterDataType"))
                {
                    // The enum cast does no range check: text 7 yields (DBDataType)7 even if no
                    // member has that value, and that value is written back unchanged on the next
                    // serialize.
                    int iFilterDataType = Convert.ToInt32(item.Value);
                    this.FilterDataType = (DBDataType)iFilterDataType;
                }
                else if (IsEqual(name, "FilterName"))
                    this.FilterName = item.Value;
                else if (IsEqual(name, "FilterType"))
                {
                    // Same unchecked int-to-enum conversion as FilterDataType.
                    int iFilterType = Convert.ToInt32(item.Value);
                    this.FilterType = (FilterType)iFilterType;
                }
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "PluginID"))
                    this.PluginID = item.Value;
                else if (IsEqual(name, "PIID"))
                    this.PIID = item.Value;
                else if (IsEqual(name, "FKField"))
                    this.FKField = item.Value;
                else if (IsEqual(name, "Creater"))
                    this.Creater = item.Value;
                else if (IsEqual(name, "PublishType"))
                    this.PublishType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "SecretType"))
                    this.SecretType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "IsPackaged"))
                    this.IsPackaged = item.Value == "1" ? true : false;
                else if (IsEqual(name, "FilterTypeString"))
                    this.FilterTypeString = item.Value;
                else if (IsEqual(name, "FilterDataTypeString"))
                    this.FilterDataTypeString = item.Value;

            }
        }

        /// <summary>
        /// Writes the base part first, then VER, then each property in a fixed order. Enums are
        /// written as their integer values, so reading them back depends on the enum members
        /// keeping the same numbers.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Description", Description);
            WriteInteger(node, "FilterDataType", (int)FilterDataType);
            WriteString(node, "FilterName", FilterName);
            WriteInteger(node, "FilterType", (int)FilterType);
            WriteString(node, "IID", IID);
            WriteString(node, "PluginID", PluginID);
            WriteString(node, "PIID", PIID);
            WriteString(node, "FKField", FKField);
            WriteString(node, "Creater", Creater);
            WriteInteger(node, "PublishType", PublishType);
            WriteInteger(node, "SecretType", SecretType);
            // Written as 1 or 0 to match the read side, which treats only the exact text 1 as
            // true; any other text, including true, becomes false.
            WriteString(node, "IsPackaged", this.IsPackaged ? "1" : "0");
            WriteString(node, "FilterTypeString", FilterTypeString);
            WriteString(node, "FilterDataTypeString", FilterDataTypeString);
        }

        #endregion
    }

    [JsonObject]
	public class GlobalVariable : DataTransferObject2
    {
        private const byte VER = 0;
        [FIDatatableColumnMapping("Name")]
        [JsonProperty]
		public string Name { get; set; }
        [FIDatatableColumnMapping("SqlStatement")]
        [JsonProperty]
		public string SqlStatement { get; set; }
        /// <summary>
        /// The table column is named DCIID while the XML element, both written and read below, is
        /// DcIID; renaming one does not rename the other.
        /// </summary>
        [FIDatatableColumnMapping("DCIID")]
        [JsonProperty]
		public string DcIID { get; set; }
        [FIDatatableColumnMapping("DefaultValue")]
        [JsonProperty]
		public string DefaultValue { get; set; }
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
		public int OrderIndex { get; set; }
        /// <summary>
        /// Has no column mapping attribute, unlike the other properties of this class.
        /// </summary>
        [JsonProperty]
		public string ConnectionName { get; set; }
        #region XmlSerialize

        /// <summary>
        /// Every field but OrderIndex is copied as raw text. OrderIndex is parsed with
        /// Convert.ToInt32, so an empty OrderIndex element throws FormatException instead of
        /// leaving the default 0.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "Name"))
                    this.Name = item.Value;
                else if (IsEqual(name, "SqlStatement"))
                    this.SqlStatement = item.Value;
                else if (IsEqual(name, "DcIID"))
                    this.DcIID = item.Value;
                else if (IsEqual(name, "DefaultValue"))
                    this.DefaultValue = item.Value;
                else if (IsEqual(name, "OrderIndex"))
                    this.OrderIndex = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ConnectionName"))
                    this.ConnectionName = item.Value;
            }
        }

        /// <summary>
        /// The order of writes only shapes the XML layout; the reader matches by name, so elements
        /// may appear in any order.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Name", Name);
            WriteString(node, "SqlStatement", SqlStatement);
            WriteString(node, "DcIID", DcIID);
            WriteString(node, "DefaultValue", DefaultValue);
            WriteInteger(node, "OrderIndex", OrderIndex);
            WriteString(node, "ConnectionName", ConnectionName);
        }

        #endregion
    }

    /// <summary>
    /// Adds four string identifiers to BaseGridWidth; the base class's own fields are handled by
    /// the base calls at the start of each XML method.
    /// </summary>
    [JsonObject]
    public class GridWidth : BaseGridWidth
    {
        private const byte VER = 0;
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
		public string IID { get; set; }
        [FIDatatableColumnMapping("ObjectType")]
        [JsonProperty]
		public string ObjectType { get; set; }
        [FIDatatableColumnMapping("ObjectID")]
        [JsonProperty]
		public string ObjectID { get; set; }
        [FIDatatableColumnMapping("UserIID")]
        [JsonProperty]
		public string UserIID { get; set; }
        #region XmlSerialize

        /// <summary>
        /// All four fields are copied as raw text, so this method adds no parsing step that can
        /// throw.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "ObjectType"))
                    this.ObjectType = item.Value;
                else if (IsEqual(name, "ObjectID"))
                    this.ObjectID = item.Value;
                else if (IsEqual(name, "UserIID"))
                    this.UserIID = item.Value;
            }
        }

        /// <summary>
        /// Calls the base first so BaseGridWidth's elements come before this class's VER and fields
        /// in the output node.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "ObjectType", ObjectType);
            WriteString(node, "ObjectID", ObjectID);
            WriteString(node, "UserIID", UserIID);
        }

        #endregion
    }

    [JsonObject]
	public class LicenseInfo : DataTransferObject2
    {
        private const byte VER = 0;
        [FIDatatableColumnMapping("Contructor")]
        [JsonProperty]
		public string Contructor { get; set; }
        /// <summary>
        /// CreateTime and EndDate go through ReadDateTime and WriteDateTime instead of raw text, so
        /// their XML format is whatever those base helpers agree on.
        /// </summary>
        [FIDatatableColumnMapping("CreateTime")]
        [JsonProperty]
        public DateTime CreateTime { get; set; }
        [FIDatatableColumnMapping("Customer")]
        [JsonProperty]
		public string Customer { get; set; }
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
		public string Description { get; set; }
        [FIDatatableColumnMapping("EndDate")]
        [JsonProperty]
        public DateTime EndDate { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        /// <summary>
        /// An Int32 rather than a bool, written and read as a number.
        /// </summary>
        [FIDatatableColumnMapping("IsTrial")]
        [JsonProperty]
		public Int32 IsTrial { get; set; }
        [FIDatatableColumnMapping("LicenseName")]
        [JsonProperty]
		public string LicenseName { get; set; }
        [FIDatatableColumnMapping("LicenseNote")]
        [JsonProperty]
		public string LicenseNote { get; set; }
        /// <summary>
        /// Stored in XML as the integer value of the enum.
        /// </summary>
        [FIDatatableColumnMapping("LicenseType")]
        [JsonProperty]
        public EMPackageDirection LicenseType { get; set; }
        [FIDatatableColumnMapping("Version")]
        [JsonProperty]
		public string Version { get; set; }
        [FIDatatableColumnMapping("LicenseID")]
        [JsonProperty]
		public string LicenseID { get; set; }
        #region XmlDeserialize

        /// <summary>
        /// Dates are parsed by ReadDateTime, while IsTrial and LicenseType are parsed by
        /// Convert.ToInt32, where empty or non-numeric text throws. Elements handled before a
        /// failing one keep their new values.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "Contructor"))
                    this.Contructor = item.Value;
                else if (IsEqual(name, "CreateTime"))
                    this.CreateTime = ReadDateTime(item);
                else if (IsEqual(name, "Customer"))
                    this.Customer = item.Value;
                else if (IsEqual(name, "Description"))
                    this.Description = item.Value;
                else if (IsEqual(name, "EndDate"))
                    this.EndDate = ReadDateTime(item);
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "IsTrial"))
                    this.IsTrial = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "LicenseName"))
                    this.LicenseName = item.Value;
                else if (IsEqual(name, "LicenseNote"))
                    this.LicenseNote = item.Value;
                else if (IsEqual(name, "LicenseType"))
                {
                    // An out-of-range number becomes an undefined EMPackageDirection value; it is
                    // not rejected.
                    int iLicenseType = Convert.ToInt32(item.Value);
                    this.LicenseType = (EMPackageDirection)iLicenseType;
                }
                else if (IsEqual(name, "Version"))
                    this.Version = item.Value;
                else if (IsEqual(name, "LicenseID"))
                    this.LicenseID = item.Value;
            }
        }
        #endregion

        #region XmlSerialize

        /// <summary>
        /// Mirrors the read side element for element, so adding a property needs both a write call
        /// here and a matching branch in OnXmlDeserialize.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "Contructor", Contructor);
            WriteDateTime(node, "CreateTime", CreateTime);
            WriteString(node, "Customer", Customer);
            WriteString(node, "Description", Description);
            WriteDateTime(node, "EndDate", EndDate);
            WriteString(node, "IID", IID);
            WriteInteger(node, "IsTrial", IsTrial);
            WriteString(node, "LicenseName", LicenseName);
            WriteString(node, "LicenseNote", LicenseNote);
            WriteInteger(node, "LicenseType", (int)LicenseType);
            WriteString(node, "Version", Version);
            WriteString(node, "LicenseID", LicenseID);
        }
        #endregion
    }

    /// <summary>
    /// Holds three string identifiers and carries them through XML with no conversion, so neither
    /// method adds a parse step that can throw.
    /// </summary>
    [JsonObject]
	public class LicensePackage : DataTransferObject2
    {
        private const byte VER = 0;
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
		public string IID { get; set; }
        [FIDatatableColumnMapping("LicenseIID")]
        [JsonProperty]
		public string LicenseIID { get; set; }
        [FIDatatableColumnMapping("PackageIID")]
        [JsonProperty]
		public string PackageIID { get; set; }

        #region XmlDeserialize

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "LicenseIID"))
                    this.LicenseIID = item.Value;
                else if (IsEqual(name, "PackageIID"))
                    this.PackageIID = item.Value;
            }
        }

        #endregion

        #region XmlSerialize

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "LicenseIID", LicenseIID);
            WriteString(node, "PackageIID", PackageIID);
        }
        #endregion
    }

    [JsonObject]
	public class LookupData : DataTransferObject2
    {
        private const byte VER = 0;
        [FIDatatableColumnMapping("LDSID")]
        [JsonProperty]
		public string LDSID { get; set; }
        [FIDatatableColumnMapping("ID")]
        [JsonProperty]
		public string ID { get; set; }
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
		public string Description { get; set; }
        [FIDatatableColumnMapping("PID")]
        [JsonProperty]
		public string PID { get; set; }
        /// <summary>
        /// The only numeric field here, and so the only one whose XML read can throw, on empty or
        /// non-numeric text.
        /// </summary>
        [FIDatatableColumnMapping("SortOrder")]
        [JsonProperty]
		public int SortOrder { get; set; }

        #region XmlSerialize

        /// <summary>
        /// Elements with no matching branch, including VER, fall through every test and are
        /// ignored.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "LDSID"))
                    this.LDSID = item.Value;
                else if (IsEqual(name, "ID"))
                    this.ID = item.Value;
                else if (IsEqual(name, "Description"))
                    this.Description = item.Value;
                else if (IsEqual(name, "PID"))
                    this.PID = item.Value;
                else if (IsEqual(name, "SortOrder"))
                    this.SortOrder = Convert.ToInt32(item.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "LDSID", LDSID);
            WriteString(node, "ID", ID);
            WriteString(node, "Description", Description);
            WriteString(node, "PID", PID);
            WriteInteger(node, "SortOrder", SortOrder);
        }

        #endregion
    }

    #endregion Biz Item Related
}
