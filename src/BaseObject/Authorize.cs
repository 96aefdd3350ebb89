/*
 * Holds one permission entry that ties an object, given by ObjectID and ObjectType, to a filter.
 * It travels as JSON and as XML through the DataTransferObject2 hooks. Column mappings and XML
 * element names both match the property names, so the writer and the reader line up one to one.
 * The boolean travels as "1"/"0" and the enum as its integer value.
 */
using System;
using DORBERIA.ZALVITRA.Contracts.DataObjects;
using Foresight.ServiceModel;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Newtonsoft.Json;
using Foresight.Data;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 权限
    /// </summary>
    [JsonObject]
    public class Authorize : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("FilterCondition")]
        [JsonProperty]
        public string FilterCondition { get; set; }
        [FIDatatableColumnMapping("FilterID")]
        [JsonProperty]
        public string FilterID { get; set; }
        [FIDatatableColumnMapping("FilterValue")]
        [JsonProperty]
        public string FilterValue { get; set; }
        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }
        /// <summary>
        /// Stored in XML as the text "1" or "0" rather than as a boolean literal.
        /// </summary>
        [FIDatatableColumnMapping("IsGlobal")]
        [JsonProperty]
        public bool IsGlobal { get; set; }
        [FIDatatableColumnMapping("ObjectID")]
        [JsonProperty]
        public string ObjectID { get; set; }
        [FIDatatableColumnMapping("ObjectType")]
        [JsonProperty]
        public DBObjectType ObjectType { get; set; }


        #region Xml serialzie, deserialize
        /// <summary>
        /// Xml反序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement element in node.Elements())
            {
                String name = element.Name.ToString();
                // IsGlobal is true only for the exact text "1"; "0", "true" or an empty element
                // all read as false. The ObjectType cast keeps any integer, even one with no named
                // DBObjectType member, while non-numeric text throws FormatException from
                // Convert.ToInt32.
                if (IsEqual(name, "FilterCondition"))
                    this.FilterCondition = element.Value;
                else if (IsEqual(name, "FilterID"))
                    this.FilterID = element.Value;
                else if (IsEqual(name, "FilterValue"))
                    this.FilterValue = element.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = element.Value;
                else if (IsEqual(name, "IsGlobal"))
                    this.IsGlobal = element.Value == "1";
                else if (IsEqual(name, "ObjectID"))
                    this.ObjectID = element.Value;
                else if (IsEqual(name, "ObjectType"))
                    this.ObjectType = (DBObjectType)Convert.ToInt32(element.Value);
            }
        }
        /// <summary>
        /// Xml序列化
        /// </summary>
        /// <param name="node">节点</param>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            this.WriteString(node, "VER", VER.ToString());
            this.WriteString(node, "FilterCondition", this.FilterCondition);
            this.WriteString(node, "FilterID", this.FilterID);
            this.WriteString(node, "FilterValue", this.FilterValue);
            this.WriteString(node, "IID", this.IID);
            // Writes "1"/"0" to match the reader's exact "1" test; writing "True" would read back
            // as false.
            this.WriteString(node, "IsGlobal", this.IsGlobal ? "1" : "0");
            this.WriteString(node, "ObjectID", this.ObjectID);
            // The enum is written as its underlying number, the form the reader's cast expects.
            this.WriteInteger(node, "ObjectType", (int)this.ObjectType);
        }

        #endregion Xml serialzie, deserialize
    }
}
