namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
	using System.Linq;
	using System.Xml.Linq;

	using Foresight.Data;
	using Foresight.ServiceModel;

    /// <summary>
    /// Code generated Property Object for UserTextMessage
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserTextMessage : DataTransferObject2
    {
        /// <summary>
        /// Written out as VER on serialization but not checked when reading.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <summary>
        /// TextMessage
        /// </summary>
        /// <MappingColumn>TextMessage</MappingColumn>
        /// <OriginalColumnName>TextMessage</OriginalColumnName>
        [FIDatatableColumnMapping("TextMessage")]
        [Newtonsoft.Json.JsonProperty()]  
        public string TextMessage { get; set; }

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

                if (IsEqual(name, "TextMessage")) TextMessage = childNode.Value;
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

            WriteString(node, "TextMessage", TextMessage);
            WriteString(node, "IID", IID);
            // Written under the property name, matching the reader, not the column name.
            WriteString(node, "UserIID", UserIID);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
