/*
 * Carries a keyed byte payload with an optional error message, an expiry length in minutes and a
 * creation time, and converts it to and from XML. Serialization writes the base fields first and
 * then each member as a flat child element. Reading matches children by name and leaves the
 * defaults in place for any that are missing.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class CacheExportData : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string Key { get; set; }
        [JsonProperty]
        public byte[] Data { get; set; }
        [JsonProperty]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Defaults to 30 for a new instance; an ExpiredMinutes element read from XML replaces it.
        /// </summary>
        [JsonProperty]
        public int ExpiredMinutes = 30;
        /// <summary>
        /// Set from the local clock when the object is created. An instance filled from XML
        /// therefore holds its construction time until a CreatedDate element overwrites it.
        /// </summary>
        [JsonProperty]
        public DateTime CreatedDate = DateTime.Now;

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement child in node.Elements())
            {
                string childName = child.Name.ToString();
                if (IsEqual(childName, "Key"))
                {
                    this.Key = child.Value;
                }
                else if (IsEqual(childName, "Data"))
                {
                    this.Data = ReadBytes(child);
                }
                else if (IsEqual(childName, "ErrorMessage"))
                {
                    this.ErrorMessage = child.Value;
                }
                else if (IsEqual(childName, "ExpiredMinutes"))
                {
                    // Convert.ToInt32 parses with the current culture. It throws FormatException
                    // for empty or non-numeric text and OverflowException for values beyond the
                    // Int32 range.
                    this.ExpiredMinutes = Convert.ToInt32(child.Value);
                }
                else if (IsEqual(childName, "CreatedDate"))
                {
                    this.CreatedDate = ReadDateTime(child);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            // WriteString is called for Key and ErrorMessage whatever their value, while Data is
            // skipped when null.
            WriteString(node, "Key", this.Key);

            if (this.Data != null)
            {
                WriteBytes(node, "Data", this.Data);
            }

            WriteString(node, "ErrorMessage", this.ErrorMessage);

            WriteInteger(node, "ExpiredMinutes", this.ExpiredMinutes);
            WriteDateTime(node, "CreatedDate", this.CreatedDate);
        }
    }
}
