/*
 * Carries one grant of an operation to a user, group or other object, mapped to table columns by
 * attribute and round-tripped through XML. Serialize writes the three IDs as strings and the two
 * enums as their integer values. Deserialize matches child elements by name and casts those
 * integers back.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 操作单元使用权
    /// </summary>
    [JsonObject]
    public class OperationRight : DataTransferObject2
    {
        /// <summary>
        /// Version tag emitted as the VER element; nothing in this class reads it back.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// 操作ID
        /// </summary>
        [FIDatatableColumnMapping("FunctionID")]
        [JsonProperty]
        public string FunctionID { get; set; }

        /// <summary>
        /// 使用ID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// 使用对象ID（UserIID、GroupID 等）
        /// </summary>
        [FIDatatableColumnMapping("ObjectID")]
        [JsonProperty]
        public string ObjectID { get; set; }

        /// <summary>
        /// 使用对象类型
        /// </summary>
        [FIDatatableColumnMapping("ObjectType")]
        [JsonProperty]
        public DBObjectType ObjectType { get; set; }

        /// <summary>
        /// 使用值
        /// </summary>
        [FIDatatableColumnMapping("RightValue")]
        [JsonProperty]
        public AuthenticationState RightValue { get; set; }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "FunctionID"))
                    this.FunctionID = reader.Value;
                else if (IsEqual(attrName, "IID"))
                    this.IID = reader.Value;
                else if (IsEqual(attrName, "ObjectID"))
                    this.ObjectID = reader.Value;
                else if (IsEqual(attrName, "ObjectType"))
                {
                    // Convert.ToInt32 throws a FormatException on empty or non-numeric text, and
                    // the cast accepts any integer, so a value outside DBObjectType's members is
                    // stored without error.
                    Int32 v = Convert.ToInt32(reader.Value); ObjectType = (DBObjectType)v;
                }
                else if (IsEqual(attrName, "RightValue"))
                {
                    // Same rule as ObjectType: for example, the text "2" becomes
                    // (AuthenticationState)2 whether or not that member exists.
                    Int32 v = Convert.ToInt32(reader.Value); RightValue = (AuthenticationState)v;
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "FunctionID", this.FunctionID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "ObjectID", this.ObjectID);
            // Enum properties are written as integers so that they pair with the Convert.ToInt32
            // parsing in OnXmlDeserialize.
            WriteInteger(node, "ObjectType", (int)this.ObjectType);
            WriteInteger(node, "RightValue", (int)this.RightValue);
        }
    }
}
