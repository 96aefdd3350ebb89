/*
 * Reports whether a user may use one management function, with a second flag about group
 * permission plus the function's ID and description. Booleans are written as "1" or "0" strings
 * and the rest as plain text, after the base class's own data.
 */
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// UserPermissionData
    /// </summary>
    [JsonObject]
    public class UserPermissionData : DataTransferObject2
    {
        /// <summary>
        /// Version tag written as VER; OnXmlDeserialize does not read it.
        /// </summary>
        private const byte VER = 0;

        /// <summary>
        /// IsAllowed
        /// </summary>
        [JsonProperty]
        public bool IsAllowed { get; set; }

        /// <summary>
        /// IsNotPermissionInGroup
        /// </summary>
        [JsonProperty]
        public bool IsNotPermissionInGroup { get; set; }

        /// <summary>
        /// ManagementFunction
        /// </summary>
        [JsonProperty]
        public string ManagementFunction { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [JsonProperty]
        public string Description { get; set; }

        /// <summary>
        /// FunctionIID
        /// </summary>
        [JsonProperty]
        public string FunctionIID { get; set; }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            // Each child element is matched by name; absent elements leave their property
            // unchanged, which on a new object means false for the flags and null for the strings.
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "IsAllowed"))
                    this.IsAllowed = reader.Value == "1" ? true : false;
                else if (IsEqual(attrName, "IsNotPermissionInGroup"))
                    this.IsNotPermissionInGroup = reader.Value == "1" ? true : false;
                if (IsEqual(attrName, "ManagementFunction"))
                    this.ManagementFunction = reader.Value;
                else if (IsEqual(attrName, "Description"))
                    this.Description = reader.Value;
                else if (IsEqual(attrName, "FunctionIID"))
                    this.FunctionIID = reader.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // Flags are written as "1" or "0" so that they read back through the exact "1"
            // comparison in OnXmlDeserialize.
            WriteString(node, "IsAllowed", this.IsAllowed ? "1" : "0");
            WriteString(node, "IsNotPermissionInGroup", this.IsNotPermissionInGroup ? "1" : "0");
            WriteString(node, "ManagementFunction", this.ManagementFunction);
            WriteString(node, "Description", this.Description);
            WriteString(node, "FunctionIID", this.FunctionIID);
        }
    }
}
