/*
 * Describes an embedded extended data connection: names, a description, the run library and class,
 * the configuration library and class, a version, an original name and a type. The object
 * round-trips through XML via the base class hooks, writing each value as a child element and
 * reading them back by element name.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Foresight.Data;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class EmbedExtendedDataConnection : DataTransferObject2
    {
        /// <summary>
        /// Emitted as the VER element on save; the loader has no branch for it.
        /// </summary>
        private const byte VER = 0;
       
        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }
        
        [JsonProperty]
        [FIDatatableColumnMapping("Name")]
        public string Name { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Description")]
        public string Description { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("RunDLL")]
        public string RunDLL { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("RunDLLClassFullName")]
        public string RunDLLClassFullName { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("DCConfigDLL")]
        public string DCConfigDLL { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("DCConfigClassFullName")]
        public string DCConfigClassFullName { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Version")]
        public string Version { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("OriginalName")]
        public string OriginalName { get; set; }

        /// <summary>
        /// Held as an enum but stored in XML as its integer value.
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("Type")]
        public EmbedExtendedDataConnectionType Type { get; set; }
      
        /// <summary>
        /// Derived on every read from IID alone; it has no setter and is not part of the XML
        /// written below.
        /// </summary>
        public bool IsVirtual
        {

            // Returns false when IID is null. The comparison is exact and ordinal,
            // so upper-case or braced forms of these two values do not count as virtual.
            get { return IID != null && (IID.ToString() == "00000000-0000-0000-0000-000000000001" || IID.ToString() == "00000000-0000-0000-0000-000000000002"); }
        }

        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Child elements are matched by name; unknown names and VER are ignored, and
            // properties whose elements are absent keep their current values.
            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }

                else if (IsEqual(templateTag, "Name"))
                {
                    this.Name = prop.Value;
                }

                else if (IsEqual(templateTag, "Description"))
                {
                    this.Description = prop.Value;
                }

                else if (IsEqual(templateTag, "RunDLL"))
                {
                    this.RunDLL = prop.Value;
                }

                else if (IsEqual(templateTag, "RunDLLClassFullName"))
                {
                    this.RunDLLClassFullName = prop.Value;
                }

                else if (IsEqual(templateTag, "DCConfigDLL"))
                {
                    this.DCConfigDLL = prop.Value;
                }

                else if (IsEqual(templateTag, "DCConfigClassFullName"))
                {
                    this.DCConfigClassFullName = prop.Value;
                }

                else if (IsEqual(templateTag, "Version"))
                {
                    this.Version = prop.Value;
                }

                else if (IsEqual(templateTag, "OriginalName"))
                {
                    this.OriginalName = prop.Value;
                }

                else if (IsEqual(templateTag, "Type"))
                {
                    // Convert.ToInt32 throws on empty or non-numeric text; any integer is cast to
                    // the enum even if it names no defined member.
                    int value = Convert.ToInt32(prop.Value);
                    this.Type = (EmbedExtendedDataConnectionType)value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            // Element order here is VER, then the properties in declaration order; the loader
            // loops over elements and does not depend on that order.
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "Name", Name);
            WriteString(node, "Description", Description);
            WriteString(node, "RunDLL", RunDLL);
            WriteString(node, "RunDLLClassFullName", RunDLLClassFullName);
            WriteString(node, "DCConfigDLL", DCConfigDLL);
            WriteString(node, "DCConfigClassFullName", DCConfigClassFullName);
            WriteString(node, "Version", Version);
            WriteString(node, "OriginalName", OriginalName);
            // Writes the enum's underlying integer so the loader's Convert.ToInt32 and cast
            // restore it.
            WriteInteger(node,  "Type", (int)Type);
        }
        #endregion
    }
}
