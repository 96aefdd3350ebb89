/*
 * Describes an embedded extended data table: an identifier, a DcTypeIID, descriptive names, run
 * and configuration library and class names, a version, an original name and a type. It
 * round-trips through XML via the base class hooks, writing each value as a named child element on
 * save and assigning matching elements back to properties on load. Its Type reuses the connection
 * type enum.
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
    public class EmbedExtendedDataTable : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        /// <summary>
        /// Plain string copied to and from the DcTypeIID element; nothing here checks its format.
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("DcTypeIID")]
        public string DcTypeIID { get; set; }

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
        [FIDatatableColumnMapping("DTConfigDLL")]
        public string DTConfigDLL { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("DTConfigClassFullName")]
        public string DTConfigClassFullName { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("Version")]
        public string Version { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("OriginalName")]
        public string OriginalName { get; set; }

        /// <summary>
        /// Uses EmbedExtendedDataConnectionType, the same enum as the connection class, and is
        /// stored in XML as its integer value.
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("Type")]
        public EmbedExtendedDataConnectionType Type { get; set; }

        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Unknown names and the VER element fall through every branch; missing elements leave
            // their properties unchanged, and repeats keep the last value.
            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }

                else if (IsEqual(templateTag, "DcTypeIID"))
                {
                    this.DcTypeIID = prop.Value;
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

                else if (IsEqual(templateTag, "DTConfigDLL"))
                {
                    this.DTConfigDLL = prop.Value;
                }

                else if (IsEqual(templateTag, "DTConfigClassFullName"))
                {
                    this.DTConfigClassFullName = prop.Value;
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
                    // Throws on empty or non-numeric text; an integer that names no enum member is
                    // still stored.
                    int value = Convert.ToInt32(prop.Value);
                    this.Type = (EmbedExtendedDataConnectionType)value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // VER is written first but is not consulted by the loader above.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", IID);
            WriteString(node, "DcTypeIID", DcTypeIID);
            WriteString(node, "Name", Name);
            WriteString(node, "Description", Description);
            WriteString(node, "RunDLL", RunDLL);
            WriteString(node, "RunDLLClassFullName", RunDLLClassFullName);
            WriteString(node, "DTConfigDLL", DTConfigDLL);
            WriteString(node, "DTConfigClassFullName", DTConfigClassFullName);
            WriteString(node, "Version", Version);
            WriteString(node, "OriginalName", OriginalName);
            // The integer cast pairs with the Convert.ToInt32 and enum cast used on load.
            WriteInteger(node, "Type", (int)Type);
        }
        #endregion
    }
}
