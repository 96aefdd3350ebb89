/*
 * Describes one stored file by key, category, version, name, extension, description, update time
 * and raw bytes, for JSON, a mapped data table and XML. OnXmlSerialize writes the base content, a
 * VER marker, the six strings, the time through WriteDateTime and, only when present, the bytes
 * through WriteBytes. OnXmlDeserialize reads the base first, then walks the children. It uses
 * ReadDateTime and ReadBytes for the two non-string properties and the element text for the rest.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject]
    public class ModulesInfoFiles : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("Key"), JsonProperty]
        public string Key { get; set; }

        [JsonProperty, FIDatatableColumnMapping("Category")]
        public string Category { get; set; }

        [JsonProperty, FIDatatableColumnMapping("Version")]
        public string Version { get; set; }

        [FIDatatableColumnMapping("FileName"), JsonProperty]
        public string FileName { get; set; }

        [JsonProperty, FIDatatableColumnMapping("Extension")]
        public string Extension { get; set; }

        [FIDatatableColumnMapping("Description"), JsonProperty]
        public string Description { get; set; }

        /// <summary>
        /// Read with ReadDateTime and written with WriteDateTime; a missing element keeps the prior
        /// value.
        /// </summary>
        [FIDatatableColumnMapping("UpdateTime"), JsonProperty]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// This is the only property that can be left out of the XML. As a result, a null value and
        /// a missing element both come back as null when read into a new instance.
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("FileContent")]
        public byte[] FileContent { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Unmatched names, VER included, are skipped, and a later duplicate overwrites an
            // earlier one.
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "Key"))
                {
                    this.Key = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Category"))
                {
                    this.Category = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Version"))
                {
                    this.Version = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "FileName"))
                {
                    this.FileName = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Extension"))
                {
                    this.Extension = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Description"))
                {
                    this.Description = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "UpdateTime"))
                {
                    this.UpdateTime = DataTransferObject2.ReadDateTime(element);
                }
                else if (DataTransferObject2.IsEqual(str, "FileContent"))
                {
                    // If no FileContent element is present, this branch never runs, so FileContent
                    // stays as it was, which is null on a new instance.
                    this.FileContent = DataTransferObject2.ReadBytes(element);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteString(node, "Key", this.Key);
            DataTransferObject2.WriteString(node, "Category", this.Category);
            DataTransferObject2.WriteString(node, "Version", this.Version);
            DataTransferObject2.WriteString(node, "FileName", this.FileName);
            DataTransferObject2.WriteString(node, "Extension", this.Extension);
            DataTransferObject2.WriteString(node, "Description", this.Description);
            DataTransferObject2.WriteDateTime(node, "UpdateTime", this.UpdateTime);
            // A null FileContent writes no element at all, whereas the string properties are
            // passed to WriteString even when they are null.
            if (this.FileContent != null)
            {
                DataTransferObject2.WriteBytes(node, "FileContent", this.FileContent);
            }
        }
    }
}
