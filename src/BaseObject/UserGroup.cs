namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;

	using Foresight.Data;
	using Foresight.ServiceModel;

    /// <summary>
    /// Code generated Property Object for UserGroup
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserGroup : DataTransferObject2
    {
        /// <summary>
        /// Written out as VER on serialization but not checked when reading.
        /// </summary>
        private const byte VER = 0;
        /// <summary>
        /// Backing field for GroupMode; the setter only ever stores AD or normal.
        /// </summary>
        private EnumADGroupMode _groupMode;

        #region Properties
        /// <summary>
        /// Description
        /// </summary>
        /// <MappingColumn>Description</MappingColumn>
        /// <OriginalColumnName>Description</OriginalColumnName>
        [FIDatatableColumnMapping("Description")]
        [Newtonsoft.Json.JsonProperty()]  
        public string Description { get; set; }

        /// <summary>
        /// GroupName
        /// </summary>
        /// <MappingColumn>GroupName</MappingColumn>
        /// <OriginalColumnName>GroupName</OriginalColumnName>
        [FIDatatableColumnMapping("GroupName")]
        [Newtonsoft.Json.JsonProperty()]  
        public string GroupName { get; set; }

        /// <summary>
        /// IID
        /// </summary>
        /// <MappingColumn>IID</MappingColumn>
        /// <OriginalColumnName>IID</OriginalColumnName>
        [FIDatatableColumnMapping("IID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string IID { get; set; }

        /// <summary>
        /// GroupMode
        /// </summary>
        /// <MappingColumn>GroupMode</MappingColumn>
        /// <OriginalColumnName>GroupMode</OriginalColumnName>
        [FIDatatableColumnMapping("GroupMode")]
        [Newtonsoft.Json.JsonProperty()]  
        public EnumADGroupMode GroupMode
        {
            get
            {
                return _groupMode;
            }
            set
            {
                // Any value other than AD, including undefined numbers, is stored as normal, so
                // GroupMode only ever returns one of the two.
                _groupMode = (value == EnumADGroupMode.AD) ? EnumADGroupMode.AD : EnumADGroupMode.normal;
            }
        }

        [global::Newtonsoft.Json.JsonProperty()]  
        public List<string> GroupUsers { get; set; }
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

                if (IsEqual(name, "Description")) Description = childNode.Value;
                if (IsEqual(name, "GroupName")) GroupName = childNode.Value;
                if (IsEqual(name, "IID")) IID = childNode.Value;
                if (IsEqual(name, "GroupMode"))
                {
                    // An unknown integer from XML is cast without a check, but passes through the
                    // setter, which turns it into normal; non-numeric text throws.
                    EnumADGroupMode mMode = (EnumADGroupMode)System.Convert.ToInt32(childNode.Value);
                    GroupMode = mMode; 
                }
                if (IsEqual(name, "GroupUsers"))
                {
                    // Children are taken by position regardless of their element names; an empty
                    // GroupUsers element gives an empty list, not null.
                    List<string> __GroupUsers = new List<string>();
                    foreach (XElement subNode in childNode.Elements())
                    {
                        __GroupUsers.Add(subNode.Value);
                    }
                    GroupUsers = __GroupUsers;
                }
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

            WriteString(node, "Description", Description);
            WriteString(node, "GroupName", GroupName);
            WriteString(node, "IID", IID);
            WriteInteger(node, "GroupMode", (int)GroupMode);
            // GroupUsers has no initial value, so a fresh object writes no GroupUsers element and
            // reads back as null.
            if (GroupUsers != null)
            {
                XElement GroupUsersNode = new XElement("GroupUsers");
                node.Add(GroupUsersNode);
                foreach (string childNode in GroupUsers)
                {
                    WriteString(GroupUsersNode, "String", childNode);
                }
            }
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
