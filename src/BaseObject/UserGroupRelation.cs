using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserGroupRelation
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserGroupRelation : DataTransferObject2
    {
        /// <summary>
        /// Written out as VER on serialization but not checked when reading.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <summary>
        /// 用户组ID
        /// </summary>
        /// <MappingColumn>GroupID</MappingColumn>
        /// <OriginalColumnName>GroupID</OriginalColumnName>
        [FIDatatableColumnMapping("GroupID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string GroupIID { get; set; }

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

                // XML uses the property names GroupIID and UserIID, while the database columns are
                // GroupID and UserID.
                if (IsEqual(name, "GroupIID")) GroupIID = childNode.Value;
                if (IsEqual(name, "IID")) IID = childNode.Value;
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

            // Element names here must match the reader above, not the mapped column names.
            WriteString(node, "GroupIID", GroupIID);
            WriteString(node, "IID", IID);
            WriteString(node, "UserIID", UserIID);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
