/*
 * Holds one chart's record as a data transfer object that can be written to XML and read back, and
 * that also carries JSON attributes and data-table column mappings. OnXmlSerialize appends the
 * base class content, then a VER marker, then one child element per property. OnXmlDeserialize
 * walks the child elements and assigns each one whose name it recognises, so element order does
 * not matter on read. The nested ChartUserSelfInfo travels as its own XML text inside a single
 * element and is rebuilt by parsing that text.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject;
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Linq;

    [JsonObject]
    public class ChartItem : DataTransferObject2
    {
        /// <summary>
        /// Written as "0" right after the base content; the deserializer below has no branch for
        /// "VER", so reading skips it.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        /// The column name "CategoryID" differs from the property and XML element name
        /// "CategoryIID", so a rename has to consider both spellings.
        /// </summary>
        [FIDatatableColumnMapping("CategoryID"), JsonProperty]
        public string CategoryIID { get; set; }

        [FIDatatableColumnMapping("ChartClassIID"), JsonProperty]
        public string ChartClassIID { get; set; }

        /// <summary>
        /// ChartClassName, the four Client* properties, LevelName and ChartUserSelfValue have no
        /// column mapping, so only JSON and the XML methods below carry them.
        /// </summary>
        [JsonProperty]
        public string ChartClassName { get; set; }

        [FIDatatableColumnMapping("ChartDescription"), JsonProperty]
        public string ChartDescription { get; set; }

        [FIDatatableColumnMapping("ChartName"), JsonProperty]
        public string ChartName { get; set; }

        [FIDatatableColumnMapping("ChartNotes"), JsonProperty]
        public string ChartNotes { get; set; }

        [JsonProperty, FIDatatableColumnMapping("Creater")]
        public string Creater { get; set; }

        [FIDatatableColumnMapping("CreateTime"), JsonProperty]
        public DateTime CreateTime { get; set; }

        [FIDatatableColumnMapping("IID"), JsonProperty]
        public string IID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IsShare")]
        public int IsShare { get; set; }

        /// <summary>
        /// Level is mapped to the column "IsPublic" but is written and read in XML under the name
        /// "Level"; the two names are not interchangeable.
        /// </summary>
        [FIDatatableColumnMapping("IsPublic"), JsonProperty]
        public int Level { get; set; }

        [FIDatatableColumnMapping("ModifyTime"), JsonProperty]
        public DateTime ModifyTime { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ModifyUser")]
        public string ModifyUser { get; set; }

        [FIDatatableColumnMapping("PublishType"), JsonProperty]
        public int PublishType { get; set; }

        [JsonProperty, FIDatatableColumnMapping("SecretType")]
        public int SecretType { get; set; }

        [JsonProperty]
        public string ClientUIAssemblyName { get; set; }

        [JsonProperty]
        public string ClientUIClassName { get; set; }

        [JsonProperty]
        public string ClientDMAssemblyName { get; set; }

        [JsonProperty]
        public string ClientDMClassName { get; set; }

        [JsonProperty]
        public string LevelName { get; set; }

        [JsonProperty]
        public ChartUserSelfInfo ChartUserSelfValue { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Each child is matched by name and unknown elements are skipped. If a name repeats,
            // the last occurrence wins because each match overwrites the property. A missing
            // element leaves the property as it was, which is null or 0 on a new object.
            foreach (XElement element in node.Elements())
            {
                // Name.ToString() includes any namespace as "{ns}name", so an element in a
                // namespace would not match the plain names below.
                string localName = element.Name.ToString();
                if (IsEqual(localName, "CategoryIID"))
                {
                    this.CategoryIID = element.Value;
                }
                else if (IsEqual(localName, "ChartClassIID"))
                {
                    this.ChartClassIID = element.Value;
                }
                else if (IsEqual(localName, "ChartClassName"))
                {
                    this.ChartClassName = element.Value;
                }
                else if (IsEqual(localName, "ChartDescription"))
                {
                    this.ChartDescription = element.Value;
                }
                else if (IsEqual(localName, "ChartName"))
                {
                    this.ChartName = element.Value;
                }
                else if (IsEqual(localName, "ChartNotes"))
                {
                    this.ChartNotes = element.Value;
                }
                else if (IsEqual(localName, "Creater"))
                {
                    this.Creater = element.Value;
                }
                else if (IsEqual(localName, "CreateTime"))
                {
                    this.CreateTime = ReadDateTime(element);
                }
                else if (IsEqual(localName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(localName, "IsShare"))
                {
                    // Convert.ToInt32 throws FormatException for empty or non-numeric text, so an
                    // empty IsShare element aborts the whole read. The same holds for Level,
                    // PublishType and SecretType.
                    this.IsShare = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(localName, "Level"))
                {
                    this.Level = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(localName, "ModifyTime"))
                {
                    this.ModifyTime = ReadDateTime(element);
                }
                else if (IsEqual(localName, "ModifyUser"))
                {
                    this.ModifyUser = element.Value;
                }
                else if (IsEqual(localName, "PublishType"))
                {
                    this.PublishType = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(localName, "SecretType"))
                {
                    this.SecretType = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(localName, "ClientUIAssemblyName"))
                {
                    this.ClientUIAssemblyName = element.Value;
                }
                else if (IsEqual(localName, "ClientUIClassName"))
                {
                    this.ClientUIClassName = element.Value;
                }
                else if (IsEqual(localName, "ClientDMAssemblyName"))
                {
                    this.ClientDMAssemblyName = element.Value;
                }
                else if (IsEqual(localName, "ClientDMClassName"))
                {
                    this.ClientDMClassName = element.Value;
                }
                else if (IsEqual(localName, "LevelName"))
                {
                    this.LevelName = element.Value;
                }
                else if (IsEqual(localName, "ChartUserSelfValue"))
                {
                    // The element's text is itself an XML document, and XElement.Parse throws if
                    // it is empty or malformed. The new object is assigned only after parsing and
                    // filling succeed, so a failure leaves the previous value in place.
                    ChartUserSelfInfo info = new ChartUserSelfInfo();
                    info.FillFromXml(XElement.Parse(element.Value));
                    this.ChartUserSelfValue = info;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // Base content comes first, then VER, then the fields in a fixed order; reading
            // matches by name and does not depend on this order.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "CategoryIID", this.CategoryIID);
            WriteString(node, "ChartClassIID", this.ChartClassIID);
            WriteString(node, "ChartClassName", this.ChartClassName);
            WriteString(node, "ChartDescription", this.ChartDescription);
            WriteString(node, "ChartName", this.ChartName);
            WriteString(node, "ChartNotes", this.ChartNotes);
            WriteString(node, "Creater", this.Creater);
            WriteDateTime(node, "CreateTime", this.CreateTime);
            WriteString(node, "IID", this.IID);
            WriteInteger(node, "IsShare", this.IsShare);
            WriteInteger(node, "Level", this.Level);
            WriteDateTime(node, "ModifyTime", this.ModifyTime);
            WriteString(node, "ModifyUser", this.ModifyUser);
            WriteInteger(node, "PublishType", this.PublishType);
            WriteInteger(node, "SecretType", this.SecretType);
            WriteString(node, "ClientUIAssemblyName", this.ClientUIAssemblyName);
            WriteString(node, "ClientUIClassName", this.ClientUIClassName);
            WriteString(node, "ClientDMAssemblyName", this.ClientDMAssemblyName);
            WriteString(node, "ClientDMClassName", this.ClientDMClassName);
            WriteString(node, "LevelName", this.LevelName);
            // A null value writes no element at all. On read the property is then simply not
            // assigned, so it stays at whatever the target object already held.
            if (this.ChartUserSelfValue != null)
            {
                // The nested object is flattened to an XML string and stored as text, which
                // mirrors the XElement.Parse call in OnXmlDeserialize.
                WriteString(node, "ChartUserSelfValue", this.ChartUserSelfValue.ToXml().ToString());
            }
        }
    }
}
