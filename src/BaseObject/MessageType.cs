/*
 * Holds the full definition of one message type as twenty-two properties: nine strings, nine
 * integers, three DateTimes and one bool. They are exchanged as JSON, as mapped data-table columns
 * and as XML. OnXmlSerialize writes the base content, a VER marker, then every property in a fixed
 * order, choosing WriteString, WriteInteger or WriteDateTime by type and turning IsCover into "1"
 * or "0". OnXmlDeserialize lets the base read first, then walks the child elements, compares each
 * name against the list and converts the text back: integers with Convert.ToInt32, times with
 * ReadDateTime, and IsCover by comparing with "1".
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    using Foresight.Data;
    using Foresight.ServiceModel;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    [JsonObject]
    public class MessageType : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty, FIDatatableColumnMapping("CategoryID")]
        public string CategoryID { get; set; }

        [FIDatatableColumnMapping("Creater"), JsonProperty]
        public string Creater { get; set; }

        [FIDatatableColumnMapping("CreateTime"), JsonProperty]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// The data-table column is named "DataTableID" while the XML element is "DataTableIID". A
        /// rename must therefore be made on each side separately: in the attribute for the column,
        /// and in the literals of both XML methods for the element.
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("DataTableID")]
        public string DataTableIID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Same split as DataTableIID: the column is "DrillDownID" and the XML element is
        /// "DrillDownIID".
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("DrillDownID")]
        public string DrillDownIID { get; set; }

        [JsonProperty, FIDatatableColumnMapping("EnabledTimeLen")]
        public int EnabledTimeLen { get; set; }

        [FIDatatableColumnMapping("IID"), JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// IsActive, IsPublic, IsShare, SendCreateTime and SingleSend are ints, not bools, so
        /// nothing in this class limits them to 0 and 1.
        /// </summary>
        [FIDatatableColumnMapping("IsActive"), JsonProperty]
        public int IsActive { get; set; }

        /// <summary>
        /// The only bool here; in XML it travels as the text "1" or "0" instead of going through
        /// WriteInteger.
        /// </summary>
        [FIDatatableColumnMapping("IsCover"), JsonProperty]
        public bool IsCover { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IsPublic")]
        public int IsPublic { get; set; }

        [JsonProperty, FIDatatableColumnMapping("IsShare")]
        public int IsShare { get; set; }

        /// <summary>
        /// Like CreateTime and ModifyTime, this is read with ReadDateTime and written with
        /// WriteDateTime. A missing element leaves the prior value, which is default(DateTime) on a
        /// new instance.
        /// </summary>
        [JsonProperty, FIDatatableColumnMapping("LastRefreshTime")]
        public DateTime LastRefreshTime { get; set; }

        [JsonProperty, FIDatatableColumnMapping("MessageContent")]
        public string MessageContent { get; set; }

        [JsonProperty, FIDatatableColumnMapping("MessageTypeName")]
        public string MessageTypeName { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ModifyTime")]
        public DateTime ModifyTime { get; set; }

        [JsonProperty, FIDatatableColumnMapping("ModifyUser")]
        public string ModifyUser { get; set; }

        /// <summary>
        /// PublishType, SecretType and RefreshTimeSpan hold plain ints; this class attaches no
        /// meaning or range to them.
        /// </summary>
        [FIDatatableColumnMapping("PublishType"), JsonProperty]
        public int PublishType { get; set; }

        [JsonProperty, FIDatatableColumnMapping("RefreshTimeSpan")]
        public int RefreshTimeSpan { get; set; }

        [FIDatatableColumnMapping("SecretType"), JsonProperty]
        public int SecretType { get; set; }

        [JsonProperty, FIDatatableColumnMapping("SendCreateTime")]
        public int SendCreateTime { get; set; }

        [JsonProperty, FIDatatableColumnMapping("SingleSend")]
        public int SingleSend { get; set; }

        /// <summary>
        /// The base reads before the loop. The loop then sets only the properties whose element is
        /// present and leaves the rest as they were.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Each child is compared against the names in sequence. VER and any unknown name match
            // none and are skipped, and if a name appears twice the later element wins.
            foreach (XElement element in node.Elements())
            {
                string str;
                if (DataTransferObject2.IsEqual(str = element.Name.ToString(), "CategoryID"))
                {
                    this.CategoryID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Creater"))
                {
                    this.Creater = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "CreateTime"))
                {
                    this.CreateTime = DataTransferObject2.ReadDateTime(element);
                }
                else if (DataTransferObject2.IsEqual(str, "DataTableIID"))
                {
                    this.DataTableIID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "Description"))
                {
                    this.Description = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "DrillDownIID"))
                {
                    this.DrillDownIID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "EnabledTimeLen"))
                {
                    // An empty or non-numeric EnabledTimeLen throws FormatException, which ends
                    // the read with earlier children already applied; the same holds for each
                    // Convert.ToInt32 branch below.
                    this.EnabledTimeLen = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "IsActive"))
                {
                    this.IsActive = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "IsCover"))
                {
                    // Only the exact text "1" yields true. "0", "true", " 1" and an empty element
                    // all yield false, and this comparison cannot throw.
                    this.IsCover = element.Value == "1";
                }
                else if (DataTransferObject2.IsEqual(str, "IsPublic"))
                {
                    this.IsPublic = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "IsShare"))
                {
                    this.IsShare = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "LastRefreshTime"))
                {
                    this.LastRefreshTime = DataTransferObject2.ReadDateTime(element);
                }
                else if (DataTransferObject2.IsEqual(str, "MessageContent"))
                {
                    this.MessageContent = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "MessageTypeName"))
                {
                    this.MessageTypeName = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "ModifyTime"))
                {
                    this.ModifyTime = DataTransferObject2.ReadDateTime(element);
                }
                else if (DataTransferObject2.IsEqual(str, "ModifyUser"))
                {
                    this.ModifyUser = element.Value;
                }
                else if (DataTransferObject2.IsEqual(str, "PublishType"))
                {
                    this.PublishType = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "RefreshTimeSpan"))
                {
                    this.RefreshTimeSpan = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "SecretType"))
                {
                    this.SecretType = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "SendCreateTime"))
                {
                    this.SendCreateTime = Convert.ToInt32(element.Value);
                }
                else if (DataTransferObject2.IsEqual(str, "SingleSend"))
                {
                    this.SingleSend = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            // The VER text is the literal "0", equal to the VER constant; the read side does not
            // look at it.
            DataTransferObject2.WriteString(node, "VER", ((byte) 0).ToString());
            DataTransferObject2.WriteString(node, "CategoryID", this.CategoryID);
            DataTransferObject2.WriteString(node, "Creater", this.Creater);
            DataTransferObject2.WriteDateTime(node, "CreateTime", this.CreateTime);
            // The element name is the property name "DataTableIID", which matches the read branch,
            // not the column name "DataTableID".
            DataTransferObject2.WriteString(node, "DataTableIID", this.DataTableIID);
            DataTransferObject2.WriteString(node, "Description", this.Description);
            DataTransferObject2.WriteString(node, "DrillDownIID", this.DrillDownIID);
            DataTransferObject2.WriteInteger(node, "EnabledTimeLen", this.EnabledTimeLen);
            DataTransferObject2.WriteString(node, "IID", this.IID);
            DataTransferObject2.WriteInteger(node, "IsActive", this.IsActive);
            // Example: IsCover set to true writes "1", which the read branch turns back into true;
            // false writes "0" and reads back as false.
            DataTransferObject2.WriteString(node, "IsCover", this.IsCover ? "1" : "0");
            DataTransferObject2.WriteInteger(node, "IsPublic", this.IsPublic);
            DataTransferObject2.WriteInteger(node, "IsShare", this.IsShare);
            DataTransferObject2.WriteDateTime(node, "LastRefreshTime", this.LastRefreshTime);
            DataTransferObject2.WriteString(node, "MessageContent", this.MessageContent);
            DataTransferObject2.WriteString(node, "MessageTypeName", this.MessageTypeName);
            DataTransferObject2.WriteDateTime(node, "ModifyTime", this.ModifyTime);
            DataTransferObject2.WriteString(node, "ModifyUser", this.ModifyUser);
            DataTransferObject2.WriteInteger(node, "PublishType", this.PublishType);
            DataTransferObject2.WriteInteger(node, "RefreshTimeSpan", this.RefreshTimeSpan);
            DataTransferObject2.WriteInteger(node, "SecretType", this.SecretType);
            DataTransferObject2.WriteInteger(node, "SendCreateTime", this.SendCreateTime);
            DataTransferObject2.WriteInteger(node, "SingleSend", this.SingleSend);
        }
    }
}
