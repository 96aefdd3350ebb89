using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserFirstLogin
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserFirstLogin : DataTransferObject2
    {
        /// <summary>
        /// Written out as VER on serialization but not checked when reading.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <summary>
        /// 用户ID
        /// </summary>
        /// <MappingColumn>UserIID</MappingColumn>
        /// <OriginalColumnName>UserIID</OriginalColumnName>
        [FIDatatableColumnMapping("UserIID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string UserIID { get; set; }

        /// <summary>
        /// LoginTime
        /// </summary>
        /// <MappingColumn>LoginTime</MappingColumn>
        /// <OriginalColumnName>LoginTime</OriginalColumnName>
        [FIDatatableColumnMapping("LoginTime")]
        [Newtonsoft.Json.JsonProperty()]  
        public DateTime LoginTime { get; set; }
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

                if (IsEqual(name, "UserIID")) UserIID = childNode.Value;
                // Date parsing goes through the base helper, so the text format must match what
                // WriteDateTime produces.
                if (IsEqual(name, "LoginTime")) LoginTime = ReadDateTime(childNode);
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

            WriteString(node, "UserIID", UserIID);
            // A never-set LoginTime is DateTime.MinValue and is still written, since DateTime
            // cannot be null.
            WriteDateTime(node, "LoginTime", LoginTime);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
