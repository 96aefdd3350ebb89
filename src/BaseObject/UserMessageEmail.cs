/*
 * Holds a record linking a message, a user email entry, a user text entry and a user by identifier
 * strings, as a data transfer object mapped to table columns and JSON by attribute. Serialization
 * writes a VER element and then each property as a child element. Deserialization walks the direct
 * children and copies each matching element's text into the property of the same name. Every
 * property is a string, so no value conversion happens in either direction.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserMessageEmail
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserMessageEmail : DataTransferObject2
    {
        /// <summary>
        /// Emitted as the VER element; the deserializer has no branch for it.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <summary>
        /// IID
        /// </summary>
        /// <MappingColumn>IID</MappingColumn>
        /// <OriginalColumnName>IID</OriginalColumnName>
        [FIDatatableColumnMapping("IID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string IID { get; set; }

        /// <summary>
        /// MessageID
        /// </summary>
        /// <MappingColumn>MessageID</MappingColumn>
        /// <OriginalColumnName>MessageID</OriginalColumnName>
        [FIDatatableColumnMapping("MessageID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string MessageID { get; set; }

        /// <summary>
        /// UserEmailIID
        /// </summary>
        /// <MappingColumn>UserEmailID</MappingColumn>
        /// <OriginalColumnName>UserEmailID</OriginalColumnName>
        [FIDatatableColumnMapping("UserEmailID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string UserEmailIID { get; set; }

        /// <summary>
        /// UserTextIID
        /// </summary>
        /// <MappingColumn>UserTextIID</MappingColumn>
        /// <OriginalColumnName>UserTextIID</OriginalColumnName>
        [FIDatatableColumnMapping("UserTextIID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string UserTextIID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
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

            foreach (XElement childNode in node.Elements())
            {
                string name = childNode.Name.ToString();

                // Each test is a separate if, so a repeated element leaves the last value; plain
                // text assignment means these lines raise no parse error.
                if (IsEqual(name, "IID")) IID = childNode.Value;
                if (IsEqual(name, "MessageID")) MessageID = childNode.Value;
                // Here and for UserIID the XML element uses the property name, while the column
                // attributes use UserEmailID and UserID.
                if (IsEqual(name, "UserEmailIID")) UserEmailIID = childNode.Value;
                if (IsEqual(name, "UserTextIID")) UserTextIID = childNode.Value;
                if (IsEqual(name, "UserIID")) UserIID = childNode.Value;
            }
        }

        /// <summary>
        /// Raises the XmlSerialize event. This method creates Xml that represents
        /// this object.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            // The base class handles the node first, and this class's writes follow its output.
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", IID);
            WriteString(node, "MessageID", MessageID);
            WriteString(node, "UserEmailIID", UserEmailIID);
            WriteString(node, "UserTextIID", UserTextIID);
            WriteString(node, "UserIID", UserIID);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
