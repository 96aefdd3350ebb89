/*
 * Holds a message record for a user, with its identifier, a message pool identifier, a user
 * identifier and a ShowState value of the EMMessageState enum, mapped to table columns and JSON by
 * attribute. XML conversion runs through the two overrides, which write VER plus one element per
 * property and read the elements back by name, storing the enum as its integer value.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserMessage
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserMessage : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element; OnXmlDeserialize does not read it back.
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
        /// MessagePoolIID
        /// </summary>
        /// <MappingColumn>MessagePoolID</MappingColumn>
        /// <OriginalColumnName>MessagePoolID</OriginalColumnName>
        [FIDatatableColumnMapping("MessagePoolID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string MessagePoolIID { get; set; }

        /// <summary>
        /// ShowState
        /// </summary>
        /// <MappingColumn>ShowState</MappingColumn>
        /// <OriginalColumnName>ShowState</OriginalColumnName>
        [FIDatatableColumnMapping("ShowState")]
        [Newtonsoft.Json.JsonProperty()]  
        public EMMessageState ShowState { get; set; }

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

            // Unrecognised child elements are ignored, and a missing one leaves its property
            // unchanged.
            foreach (XElement childNode in node.Elements())
            {
                string name = childNode.Name.ToString();

                if (IsEqual(name, "IID")) IID = childNode.Value;
                if (IsEqual(name, "MessagePoolIID")) MessagePoolIID = childNode.Value;
                // The integer is cast to EMMessageState without a range check, so a number that
                // names no member is kept as is; text that is not an integer throws instead.
                if (IsEqual(name, "ShowState")) ShowState = (EMMessageState)System.Convert.ToInt32(childNode.Value);
                // The element is named UserIID even though the column attribute maps this property
                // to UserID.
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

            WriteString(node, "IID", IID);
            WriteString(node, "MessagePoolIID", MessagePoolIID);
            // The enum is written as its underlying integer, which matches the cast used when
            // reading.
            WriteInteger(node, "ShowState", (int)ShowState);
            WriteString(node, "UserIID", UserIID);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
