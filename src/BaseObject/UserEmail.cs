using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserEmail
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserEmail : DataTransferObject2
    {
        /// <summary>
        /// Written out as VER on serialization but not checked when reading.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <summary>
        /// Email
        /// </summary>
        /// <MappingColumn>Email</MappingColumn>
        /// <OriginalColumnName>Email</OriginalColumnName>
        [FIDatatableColumnMapping("Email")]
        [Newtonsoft.Json.JsonProperty()]  
        public string Email { get; set; }

        /// <summary>
        /// IID
        /// </summary>
        /// <MappingColumn>IID</MappingColumn>
        /// <OriginalColumnName>IID</OriginalColumnName>
        [FIDatatableColumnMapping("IID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string IID { get; set; }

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

                if (IsEqual(name, "Email")) Email = childNode.Value;
                if (IsEqual(name, "IID")) IID = childNode.Value;
                // The element name is UserIID although the mapped database column is UserID.
                if (IsEqual(name, "UserIID")) UserIID = childNode.Value;
            }
        }

        /// <summary>
        /// Raises the XmlSerialize event. This method creates Xml that represents
        /// this object.
        /// </summary>
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "Email", Email);
            WriteString(node, "IID", IID);
            // Written under the property name, matching the reader, not the column name.
            WriteString(node, "UserIID", UserIID);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
