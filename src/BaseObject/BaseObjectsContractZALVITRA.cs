/*
 * Defines four data-transfer objects, each carrying a record's fields in three forms:
 * attribute-mapped properties for table columns, properties for Newtonsoft.Json, and an XML form
 * built by overriding the base class's OnXmlSerialize and OnXmlDeserialize hooks. Each serialize
 * override lets the base class write its part first, then writes a VER element and one child
 * element per field through the inherited Write helpers. Each deserialize override lets the base
 * read first, then walks the node's child elements and assigns a field whenever an element name
 * matches. The read side does not depend on element order, and it passes over any element with no
 * matching branch, including VER. FDataConnection and FDataTable also expose computed flags
 * derived from their identifier fields.
 */
using System;
using DORBERIA.ZALVITRA.Contracts;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.Data;
using Foresight.ServiceModel;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Favorite entry with name, class, type identifier, icon and link fields plus a sort position;
    /// Root is its one serialized field without a table column mapping, so it travels only in JSON
    /// and XML.
    /// </summary>
    [JsonObject]
    public class FavoriteContent : DataTransferObject2
    {
        /// <summary>
        /// Written into the XML form as the VER element; the read side has no branch for it, so a
        /// stored VER value never reaches this constant.
        /// </summary>
        const byte VER = 0;

        [FIDatatableColumnMapping("FavoriteClass")]
        [JsonProperty]
        public string FavoriteClass { get; set; }

        [FIDatatableColumnMapping("FavoritesName")]
        [JsonProperty]
        public string FavoritesName { get; set; }

        [FIDatatableColumnMapping("FavoritesTypeIID")]
        [JsonProperty]
        public string FavoritesTypeIID { get; set; }
        [FIDatatableColumnMapping("IcoURL")]
        [JsonProperty]
        public string IcoURL { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// Plain int, so it stays 0 when neither a column nor an XML element supplies it.
        /// </summary>
        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        [FIDatatableColumnMapping("ParamString")]
        [JsonProperty]
        public string ParamString { get; set; }

        [FIDatatableColumnMapping("URL")]
        [JsonProperty]
        public string URL { get; set; }

        [JsonProperty]
        public string Root { get; set; }




        /// <summary>
        /// Reads fields back from the child elements of node after the base class has handled its
        /// own part. Each child is matched by name through the inherited IsEqual. A child with no
        /// matching name changes nothing, a missing child keeps the property's current value, and a
        /// repeated child overwrites the earlier one because the loop assigns in document order.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement item in node.Elements())
            {
                String name = item.Name.ToString();
                // Text elements are copied as they are. OrderIndex goes through Convert.ToInt32,
                // which throws FormatException on empty or non-numeric text, for example an empty
                // OrderIndex element, and throws OverflowException for values beyond the Int32
                // range.
                if (IsEqual(name, "FavoriteClass"))
                    FavoriteClass = item.Value;
                else if (IsEqual(name, "FavoritesName"))
                    FavoritesName = item.Value;
                else if (IsEqual(name, "FavoritesTypeIID"))
                    FavoritesTypeIID = item.Value;
                else if (IsEqual(name, "IcoURL"))
                    IcoURL = item.Value;
                else if (IsEqual(name, "IID"))
                    IID = item.Value;
                else if (IsEqual(name, "OrderIndex"))
                    OrderIndex = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ParamString"))
                    ParamString = item.Value;
                else if (IsEqual(name, "URL"))
                    URL = item.Value;
                else if (IsEqual(name, "Root"))
                    Root = item.Value;
            }
        }

        /// <summary>
        /// Writes the base part first, then VER and one element per field in a fixed order; that
        /// order matters only to outside readers of the XML, since OnXmlDeserialize matches by
        /// name.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "FavoriteClass", FavoriteClass);
            WriteString(node, "FavoritesName", FavoritesName);
            WriteString(node, "FavoritesTypeIID", FavoritesTypeIID);
            WriteString(node, "IcoURL", IcoURL);
            WriteString(node, "IID", IID);
            WriteInteger(node, "OrderIndex", OrderIndex);
            WriteString(node, "ParamString", ParamString);
            WriteString(node, "URL", URL);
            WriteString(node, "Root", Root);
        }
    }

    /// <summary>
    /// Smaller favorite record carrying a ChartIID, a type name, its own IID and a sort position,
    /// with the same base-then-VER-then-fields XML layout as FavoriteContent.
    /// </summary>
    [JsonObject]
    public class FavoriteItem : DataTransferObject2
    {
        const byte VER = 0;


        [FIDatatableColumnMapping("ChartIID")]
        [JsonProperty]
        public string ChartIID { get; set; }

        [FIDatatableColumnMapping("FavoritesTypeName")]
        [JsonProperty]
        public string FavoritesTypeName { get; set; }
        
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        /// <summary>
        /// Uses the same name-matching read as FavoriteContent; OrderIndex is the only field parsed
        /// rather than copied, so it is the only one here that can throw on bad text.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement item in node.Elements())
            {
                String name = item.Name.ToString();
                if (IsEqual(name, "ChartIID"))
                    ChartIID = item.Value;
                else if (IsEqual(name, "FavoritesTypeName"))
                    FavoritesTypeName = item.Value;
                else if (IsEqual(name, "IID"))
                    IID = item.Value;
                else if (IsEqual(name, "OrderIndex"))
                    OrderIndex = Convert.ToInt32(item.Value);
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "FavoritesTypeName", FavoritesTypeName);
            WriteString(node, "IID", IID);
            WriteInteger(node, "OrderIndex", OrderIndex);
        }
    }

    /// <summary>
    /// Connection record with name, connection string and type plus audit fields; PackageID,
    /// PulishType and SecretType take part in JSON and XML but carry no column mapping.
    /// </summary>
    [JsonObject]
    public class FDataConnection : DataTransferObject2
    {

        const byte VER = 0;

        /// <summary>
        /// 数据连接名
        /// </summary>
        [FIDatatableColumnMapping("ConnectionName")]
        [JsonProperty]
        public string ConnectionName { get; set; }
        /// <summary>
        /// 数据连接字符串
        /// </summary>
        [FIDatatableColumnMapping("ConnectionString")]
        [JsonProperty]
        public string ConnectionString { get; set; }
        /// <summary>
        /// 数据连接类型
        /// </summary>
        [FIDatatableColumnMapping("ConnectionType")]
        [JsonProperty]
        public DataConnectionType ConnectionType { get; set; }
        [FIDatatableColumnMapping("Creater")]
        [JsonProperty]
        public string Creater { get; set; }
        /// <summary>
        /// CreateTime is a non-nullable DateTime, so an absent value stays DateTime.MinValue. The
        /// CreateTimeDisplay string below is set nowhere in this class and has no XML element. It
        /// also lacks [JsonProperty], yet under the default opt-out mode of [JsonObject]
        /// Newtonsoft.Json still serializes it.
        /// </summary>
        [FIDatatableColumnMapping("CreateTime")]
        [JsonProperty]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建时间（字符串型）
        /// </summary>
        public string CreateTimeDisplay { get; set; }


        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        [FIDatatableColumnMapping("ModifyTime")]
        [JsonProperty]
        public DateTime ModifyTime { get; set; }
        [FIDatatableColumnMapping("ModifyUser")]
        [JsonProperty]
        public string ModifyUser { get; set; }


        /// <summary>
        /// Without a column mapping, PackageID, PulishType and SecretType are filled only from JSON
        /// or from XML elements of the same names.
        /// </summary>
        [JsonProperty]
        public String PackageID { get; set; }

        [JsonProperty]
        public int PulishType { get; set; }

        [JsonProperty]
        public Int32 SecretType { get; set; }


        [FIDatatableColumnMapping("EmbedExtendedIID")]
        [JsonProperty]
        public string EmbedExtendedIID { get; set; }



        /// <summary>
        /// Mapped to a column and parsed from XML with Convert.ToInt32; no range is enforced here.
        /// </summary>
        [FIDatatableColumnMapping("InternalLevel")]
        [JsonProperty]
        public Int32 InternalLevel { get; set; }

        /// <summary>
        /// Computed on every read from IID and never stored. It is true only when IID equals one of
        /// five fixed identifier strings or starts with a fixed prefix. The null test comes first,
        /// so a null IID returns false instead of throwing from StartsWith. The == checks are exact
        /// string comparisons, so an identifier of equal value written with braces is not
        /// recognized.
        /// </summary>
        public bool IsSpecialDC
        {
            get
            {
                if (this.IID != null && (this.IID == "00000000-0000-0000-0000-000000000003"
                    || this.IID == "00000000-0000-0000-0000-000000000004" || this.IID == "00000000-0000-0000-0000-000000000005"
                    || this.IID == "00000000-0000-0000-0000-000000000006" || this.IID == "00000000-0000-0000-0000-000000001000" || this.IID.StartsWith("10000000-0000-0000-0000-")))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Besides copying text, this read parses ConnectionType, PulishType, SecretType and
        /// InternalLevel with Convert.ToInt32 and the two timestamps with the inherited
        /// ReadDateTime. A parse failure stops the loop partway, and the fields assigned before it
        /// keep their new values.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement item in node.Elements())
            {
                String name = item.Name.ToString();
                if (IsEqual(name, "ConnectionName"))
                    ConnectionName = item.Value;
                else if (IsEqual(name, "ConnectionString"))
                    ConnectionString = item.Value;
                else if (IsEqual(name, "ConnectionType"))
                {
                    // The integer is cast straight to DataConnectionType with no range check, so a
                    // number with no named member still becomes an enum value and is written back
                    // unchanged by the (int) cast in OnXmlSerialize.
                    int type = Convert.ToInt32(item.Value);
                    ConnectionType = (DataConnectionType)type;
                }
                else if (IsEqual(name, "Creater"))
                    Creater = item.Value;
                else if (IsEqual(name, "CreateTime"))
                    CreateTime = ReadDateTime(item);
                else if (IsEqual(name, "Description"))
                    Description = item.Value;
                else if (IsEqual(name, "IID"))
                    IID = item.Value;
                else if (IsEqual(name, "ModifyTime"))
                    ModifyTime = ReadDateTime(item);
                else if (IsEqual(name, "ModifyUser"))
                    ModifyUser = item.Value;
                else if (IsEqual(name, "PackageID"))
                    PackageID = item.Value;
                else if (IsEqual(name, "PulishType"))
                    PulishType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "SecretType"))
                    SecretType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "EmbedExtendedIID"))
                    EmbedExtendedIID = item.Value;
                else if (IsEqual(name, "InternalLevel"))
                    InternalLevel = Convert.ToInt32(item.Value);
            }
        }

        /// <summary>
        /// Mirrors OnXmlDeserialize field for field; ConnectionType is written as its underlying
        /// integer so that the read side's Convert.ToInt32 and cast can restore it.
        /// CreateTimeDisplay and IsSpecialDC are not written.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ConnectionName", ConnectionName);
            WriteString(node, "ConnectionString", ConnectionString);
            WriteInteger(node, "ConnectionType", (int)ConnectionType);
            WriteString(node, "Creater", Creater);
            WriteDateTime(node, "CreateTime", CreateTime);
            WriteString(node, "Description", Description);
            WriteString(node, "IID", IID);
            WriteDateTime(node, "ModifyTime", ModifyTime);
            WriteString(node, "ModifyUser", ModifyUser);
            WriteString(node, "PackageID", PackageID);
            WriteInteger(node, "PulishType", PulishType);
            WriteInteger(node, "SecretType", SecretType);
            WriteString(node, "EmbedExtendedIID", EmbedExtendedIID);
            WriteInteger(node, "InternalLevel", InternalLevel);
        }
    }

    /// <summary>
    /// Data table definition covering the connection reference, SQL text, refresh schedule, Excel
    /// source names, lock state and activation state. IID is the only property marked as the table
    /// primary key. PackageID, PublishType, SecretType and the three lock fields have no column
    /// mapping and travel only through JSON and XML.
    /// </summary>
    [JsonObject]
    public class FDataTable : DataTransferObject2
    {

        const byte VER = 0;

        [FIDatatableColumnMapping("AutoRefreshTime")]
        [JsonProperty]
        public DateTime AutoRefreshTime { get; set; }
        [FIDatatableColumnMapping("DTInfo")]
        [JsonProperty]
        public String DTInfo { get; set; }
        /// <summary>
        /// 数据表类别
        /// </summary>
        [FIDatatableColumnMapping("ConfigType")]
        [JsonProperty]
        public int ConfigType { get; set; }
        /// <summary>
        /// The table column is named ConnectionID, while the XML element and the property are named
        /// ConnectionIID, so the two mappings of this one property use different names.
        /// </summary>
        [FIDatatableColumnMapping("ConnectionID")]
        [JsonProperty]
        public String ConnectionIID { get; set; }
        [FIDatatableColumnMapping("Creater")]
        [JsonProperty]
        public String Creater { get; set; }
        [FIDatatableColumnMapping("CreateTime")]
        [JsonProperty]
        public DateTime CreateTime { get; set; }
        [FIDatatableColumnMapping("DataTableName")]
        [JsonProperty]
        public String DataTableName { get; set; }
        [FIDatatableColumnMapping("DataTableSQL")]
        [JsonProperty]
        public String DataTableSQL { get; set; }
        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public String Description { get; set; }
        [FIDatatableColumnMapping("FetchOnDemand")]
        [JsonProperty]
        public String FetchOnDemand { get; set; }
        [FIDatatableColumnMapping("IID")]
        [FIDatatablePrimaryKey]
        [JsonProperty]
        public String IID { get; set; }
        [FIDatatableColumnMapping("ModifyTime")]
        [JsonProperty]
        public DateTime ModifyTime { get; set; }
        [FIDatatableColumnMapping("ModifyUser")]
        [JsonProperty]
        public String ModifyUser { get; set; }
        /// <summary>
        /// Decimal, so a fractional span such as 1.5 is kept instead of being truncated as the int
        /// fields would be.
        /// </summary>
        [FIDatatableColumnMapping("RefreshTimeSpan")]
        [JsonProperty]
        public decimal RefreshTimeSpan { get; set; }
        [FIDatatableColumnMapping("TableNotes")]
        [JsonProperty]
        public String TableNotes { get; set; }
        [FIDatatableColumnMapping("TableTypeID")]
        [JsonProperty]
        public String TableTypeID { get; set; }
        /// <summary>
        /// 数据表类型；根据@FI.ZALVITRA.Contracts.DataObjects.Enumeration.EMDataTableType定义
        /// </summary>
        [FIDatatableColumnMapping("Type")]
        [JsonProperty]
        public EMDataTableType Type { get; set; }
        /// <summary>
        /// 数据表分类
        /// </summary>
        [FIDatatableColumnMapping("DTTypeIID")]
        [JsonProperty]
        public String DTTypeIID { get; set; }

        [FIDatatableColumnMapping("ExcelSheetName")]
        [JsonProperty]
        public String ExcelSheetName { get; set; }


        [FIDatatableColumnMapping("ExcelFileName")]
        [JsonProperty]
        public String ExcelFileName { get; set; }


        [JsonProperty]
        public String PackageID { get; set; }


        /// <summary>
        /// True when PackageID is neither null nor empty and differs from the string form of
        /// Guid.Empty. The comparison is an exact string match, so the same empty GUID written with
        /// braces or in another Guid format still counts as a package. It has no setter and no XML
        /// element, and it is recomputed on each read.
        /// </summary>
        public bool IsPackage
        {
            get
            {
                if (!string.IsNullOrEmpty(this.PackageID) && this.PackageID != Guid.Empty.ToString())
                {
                    return true;
                }
                return false;
            }
        }

        [JsonProperty]
        public int PublishType { get; set; }


        [JsonProperty]
        public int SecretType { get; set; }


        /// <summary>
        /// Plain int with no range check; an unset timeout stays 0 and is written to XML as 0.
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("QueryTimeout")]
        public int QueryTimeout { get; set; }

        /// <summary>
        /// LockDTIID, LockUserIID and IsLocked are stored side by side with no rule in this class
        /// tying them together, so IsLocked can be true while both identifiers are null.
        /// </summary>
        [JsonProperty]
        public string LockDTIID { get; set; }

        [JsonProperty]
        public string LockUserIID { get; set; }

        [JsonProperty]
        public bool IsLocked { get; set; }



        [JsonProperty]
        [FIDatatableColumnMapping("IsAdvancedSql")]
        public bool IsAdvancedSql { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("IsActive")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Non-nullable like the other DateTime fields, so a table that was never deactivated still
        /// carries DateTime.MinValue unless something sets this value.
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("UnActiveTime")]
        public DateTime UnActiveTime { get; set; }


        [JsonProperty]
        [FIDatatableColumnMapping("TwoPhasesExecute")]
        public bool TwoPhasesExecute { get; set; }


        /// <summary>
        /// Reads FDataTable fields by name. Booleans become true only for the exact text "1", so
        /// "true", "True" or " 1" all read as false, which fits OnXmlSerialize writing "1" or "0".
        /// Type is cast from its integer without a range check, as ConnectionType is in
        /// FDataConnection. A failing Convert call leaves every field read before it already
        /// assigned.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement item in node.Elements())
            {
                String name = item.Name.ToString();
                if (IsEqual(name, "AutoRefreshTime"))
                    this.AutoRefreshTime = ReadDateTime(item);
                else if (IsEqual(name, "DTInfo"))
                    this.DTInfo = item.Value;
                else if (IsEqual(name, "ConfigType"))
                    this.ConfigType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "ConnectionIID"))
                    this.ConnectionIID = item.Value;
                else if (IsEqual(name, "Creater"))
                    this.Creater = item.Value;
                else if (IsEqual(name, "CreateTime"))
                    this.CreateTime = ReadDateTime(item);
                else if (IsEqual(name, "DataTableName"))
                    this.DataTableName = item.Value;
                else if (IsEqual(name, "DataTableSQL"))
                    this.DataTableSQL = item.Value;
                else if (IsEqual(name, "Description"))
                    this.Description = item.Value;
                else if (IsEqual(name, "FetchOnDemand"))
                    this.FetchOnDemand = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
                else if (IsEqual(name, "ModifyTime"))
                    this.ModifyTime = ReadDateTime(item);
                else if (IsEqual(name, "ModifyUser"))
                    this.ModifyUser = item.Value;
                else if (IsEqual(name, "RefreshTimeSpan"))
                    this.RefreshTimeSpan = Convert.ToDecimal(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                else if (IsEqual(name, "TableNotes"))
                    this.TableNotes = item.Value;
                else if (IsEqual(name, "TableTypeID"))
                    this.TableTypeID = item.Value;
                else if (IsEqual(name, "Type"))
                    this.Type = (EMDataTableType)(Convert.ToInt32(item.Value));
                else if (IsEqual(name, "DTTypeIID"))
                    this.DTTypeIID = item.Value;
                else if (IsEqual(name, "PackageID"))
                    this.PackageID = item.Value;
                else if (IsEqual(name, "PublishType"))
                    this.PublishType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "SecretType"))
                    this.SecretType = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "QueryTimeout"))
                    this.QueryTimeout = Convert.ToInt32(item.Value);
                else if (IsEqual(name, "LockDTIID"))
                    this.LockDTIID = item.Value;
                else if (IsEqual(name, "LockUserIID"))
                    this.LockUserIID = item.Value;
                else if (IsEqual(name, "IsLocked"))
                    this.IsLocked = (item.Value == "1");
                else if (IsEqual(name, "IsAdvancedSql"))
                    this.IsAdvancedSql = (item.Value == "1");
                else if (IsEqual(name, "TwoPhasesExecute"))
                    this.TwoPhasesExecute = (item.Value == "1");
                else if (IsEqual(name, "ExcelSheetName"))
                    this.ExcelSheetName = item.Value;
                else if (IsEqual(name, "ExcelFileName"))
                    this.ExcelFileName = item.Value;
                else if (IsEqual(name, "IsActive"))
                    this.IsActive = (item.Value == "1");
                else if (IsEqual(name, "UnActiveTime"))
                    this.UnActiveTime = ReadDateTime(item);


            }
        }

        /// <summary>
        /// Writes the base part, VER, then every field. Booleans are written as "1" or "0" through
        /// WriteString, the exact form the read side's == "1" test expects. Type goes out as its
        /// integer value. IsPackage is computed and is not written.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteDateTime(node, "AutoRefreshTime", this.AutoRefreshTime);
            WriteString(node, "DTInfo", this.DTInfo);
            WriteInteger(node, "ConfigType", this.ConfigType);
            WriteString(node, "ConnectionIID", this.ConnectionIID);
            WriteString(node, "Creater", this.Creater);
            WriteDateTime(node, "CreateTime", this.CreateTime);
            WriteString(node, "DataTableName", this.DataTableName);
            WriteString(node, "DataTableSQL", this.DataTableSQL);
            WriteString(node, "Description", this.Description);
            WriteString(node, "FetchOnDemand", this.FetchOnDemand);
            WriteString(node, "IID", this.IID);
            WriteDateTime(node, "ModifyTime", this.ModifyTime);
            WriteString(node, "ModifyUser", this.ModifyUser);
            // RefreshTimeSpan is written with WriteFloat and read back with Convert.ToDecimal
            // under the invariant culture, so the value round-trips under any current culture.
            WriteFloat(node, "RefreshTimeSpan", this.RefreshTimeSpan);
            WriteString(node, "TableNotes", this.TableNotes);
            WriteString(node, "TableTypeID", this.TableTypeID);
            WriteInteger(node, "Type", ((int)this.Type));
            WriteString(node, "DTTypeIID", this.DTTypeIID);
            WriteString(node, "PackageID", this.PackageID);
            WriteInteger(node, "PublishType", this.PublishType);
            WriteInteger(node, "SecretType", this.SecretType);
            WriteInteger(node, "QueryTimeout", this.QueryTimeout);
            WriteString(node, "LockDTIID", this.LockDTIID);
            WriteString(node, "LockUserIID", this.LockUserIID);
            WriteString(node, "IsLocked", this.IsLocked ? "1" : "0");
            WriteString(node, "IsAdvancedSql", this.IsAdvancedSql ? "1" : "0");
            WriteString(node, "TwoPhasesExecute", this.TwoPhasesExecute ? "1" : "0");
            WriteString(node, "ExcelSheetName", this.ExcelSheetName);
            WriteString(node, "ExcelFileName", this.ExcelFileName);
            WriteString(node, "IsActive", this.IsActive ? "1" : "0");
            WriteDateTime(node, "UnActiveTime", this.UnActiveTime);
        }
    }
}
