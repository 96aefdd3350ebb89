/*
 * Holds a record of identifier strings, a string value and an integer type as a data transfer
 * object mapped to table columns and JSON by attribute. OnXmlSerialize writes a VER element and
 * then one child element per property in a fixed order. OnXmlDeserialize scans the direct children
 * and assigns each property from the element of the same name, converting only UserDefaultType to
 * an integer.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserDefaultInfo
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserDefaultInfo : DataTransferObject2
    {
        /// <summary>
        /// Emitted as the VER element; OnXmlDeserialize has no branch that reads it.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <MappingColumn>IID</MappingColumn>
        /// <OriginalColumnName>IID</OriginalColumnName>
        [FIDatatableColumnMapping("IID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string IID { get; set; }

        /// <MappingColumn>ObjectClassIID</MappingColumn>
        /// <OriginalColumnName>ObjectClassIID</OriginalColumnName>
        [FIDatatableColumnMapping("ObjectClassIID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string ObjectClassIID { get; set; }

        /// <MappingColumn>ObjectIID</MappingColumn>
        /// <OriginalColumnName>ObjectIID</OriginalColumnName>
        [FIDatatableColumnMapping("ObjectIID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string ObjectIID { get; set; }

        /// <MappingColumn>ObjectValue</MappingColumn>
        /// <OriginalColumnName>ObjectValue</OriginalColumnName>
        [FIDatatableColumnMapping("ObjectValue")]
        [Newtonsoft.Json.JsonProperty()]  
        public string ObjectValue { get; set; }

        /// <MappingColumn>UserDefaultType</MappingColumn>
        /// <OriginalColumnName>UserDefaultType</OriginalColumnName>
        [FIDatatableColumnMapping("UserDefaultType")]
        [Newtonsoft.Json.JsonProperty()]  
        public int UserDefaultType { get; set; }

        /// <MappingColumn>UserID</MappingColumn>
        /// <OriginalColumnName>UserID</OriginalColumnName>
        [FIDatatableColumnMapping("UserID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string UserIID { get; set; }
        #endregion Properties


        #region Formating XML (De)Serialization Methods

        /// <summary>
        /// Raises the XmlDeserialize event. This method retrieves
        /// data from the node's children.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Only direct child elements are examined, and elements with unrecognised names are
            // skipped without error.
            foreach (XElement childNode in node.Elements())
            {
                string name = childNode.Name.ToString();

                if (IsEqual(name, "IID")) IID = childNode.Value;
                if (IsEqual(name, "ObjectClassIID")) ObjectClassIID = childNode.Value;
                if (IsEqual(name, "ObjectIID")) ObjectIID = childNode.Value;
                if (IsEqual(name, "ObjectValue")) ObjectValue = childNode.Value;
                // Empty or non-numeric text throws from Convert.ToInt32, and the properties read
                // before it stay assigned.
                if (IsEqual(name, "UserDefaultType")) UserDefaultType = System.Convert.ToInt32(childNode.Value);
                // The XML element and the property are named UserIID while the column mapping
                // attribute names UserID, so the table column and the XML element differ in name.
                if (IsEqual(name, "UserIID")) UserIID = childNode.Value;
            }
        }

        /// <summary>
        /// Raises the XmlSerialize event. This method creates Xml that represents
        /// this object.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            // The base class writes to the node first, so the elements written below follow its
            // output.
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", IID);
            WriteString(node, "ObjectClassIID", ObjectClassIID);
            WriteString(node, "ObjectIID", ObjectIID);
            WriteString(node, "ObjectValue", ObjectValue);
            WriteInteger(node, "UserDefaultType", UserDefaultType);
            // Strings reach WriteString unchecked, null included; how a null is written is left to
            // that base helper.
            WriteString(node, "UserIID", UserIID);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
