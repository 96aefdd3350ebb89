/*
 * Lists one object belonging to a package, pairing the package's IID with the object's IID and a
 * numeric object type. It maps to table columns by attribute and round-trips through XML child
 * elements after the base class's own data.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;
using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// 数据包清单
    /// </summary>
    [JsonObject]
    public class PackageList : DataTransferObject2
    {
        /// <summary>
        /// Version written as VER; OnXmlDeserialize here does not read it.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// ID
        /// </summary>
        [FIDatatableColumnMapping("IID")]
        [FIDatatablePrimaryKey]
        [JsonProperty]
        public string IID
        {
            get;
            set;
        }

        /// <summary>
        /// 对象ID
        /// </summary>
        [FIDatatableColumnMapping("ObjectIID")]
        [JsonProperty]
        public string ObjectIID
        {
            get;
            set;
        }

        /// <summary>
        /// 对象类型
        /// </summary>
        [FIDatatableColumnMapping("ObjectType")]
        [JsonProperty]
        public int ObjectType
        {
            // ObjectType is a plain int rather than an enum, so any integer is stored, and this
            // class gives its values no meaning.
            get;
            set;
        }

        /// <summary>
        /// 数据包ID
        /// </summary>
        [FIDatatableColumnMapping("PackageIID")]
        [JsonProperty]
        public string PackageIID
        {
            get;
            set;
        }
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (XElement reader in node.Elements())
            {
                string attrName = reader.Name.ToString();
                if (IsEqual(attrName, "IID"))
                    this.IID = reader.Value;
                else if (IsEqual(attrName, "ObjectIID"))
                    this.ObjectIID = reader.Value;
                else if (IsEqual(attrName, "ObjectType"))
                    this.ObjectType = Convert.ToInt32(reader.Value);
                else if (IsEqual(attrName, "PackageIID"))
                    this.PackageIID = reader.Value;
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "IID", this.IID);
            WriteString(node, "ObjectIID", this.ObjectIID);
            // Written through WriteInteger so that the read side can parse it back with
            // Convert.ToInt32.
            WriteInteger(node, "ObjectType", this.ObjectType);
            WriteString(node, "PackageIID", this.PackageIID);
        }
    }
}
