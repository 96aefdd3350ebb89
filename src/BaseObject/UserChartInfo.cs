/*
 * Carries a record of identifier strings, an integer InfoType and a byte array ObjectInfo as a
 * data transfer object mapped to table columns and JSON by attribute. The two overrides convert it
 * to and from XML: serialization writes VER and one child element per property, and
 * deserialization copies matching child elements back, converting the integer and the bytes.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Foresight.Data;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    /// <summary>
    /// Code generated Property Object for UserChartInfo
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UserChartInfo : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element on output; no branch in OnXmlDeserialize reads it.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <MappingColumn>IID</MappingColumn>
        /// <OriginalColumnName>IID</OriginalColumnName>
        [FIDatatableColumnMapping("IID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string IID { get; set; }

        /// <MappingColumn>ChartIID</MappingColumn>
        /// <OriginalColumnName>ChartIID</OriginalColumnName>
        [FIDatatableColumnMapping("ChartIID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string ChartIID { get; set; }

        /// <MappingColumn>UserIID</MappingColumn>
        /// <OriginalColumnName>UserIID</OriginalColumnName>
        [FIDatatableColumnMapping("UserIID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string UserIID { get; set; }

        /// <MappingColumn>InfoType</MappingColumn>
        /// <OriginalColumnName>InfoType</OriginalColumnName>
        [FIDatatableColumnMapping("InfoType")]
        [Newtonsoft.Json.JsonProperty()]  
        public int InfoType { get; set; }

        /// <MappingColumn>ObjectInfo</MappingColumn>
        /// <OriginalColumnName>ObjectInfo</OriginalColumnName>
        [FIDatatableColumnMapping("ObjectInfo")]
        [Newtonsoft.Json.JsonProperty()]  
        public byte[] ObjectInfo { get; set; }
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

                // Each matching child overwrites its property, so a repeated element leaves the
                // last value and an absent one leaves the property as it was.
                if (IsEqual(name, "IID")) IID = childNode.Value;
                if (IsEqual(name, "ChartIID")) ChartIID = childNode.Value;
                if (IsEqual(name, "UserIID")) UserIID = childNode.Value;
                // Empty or non-numeric text makes Convert.ToInt32 throw, stopping the loop with
                // the properties read before it already assigned.
                if (IsEqual(name, "InfoType")) InfoType = System.Convert.ToInt32(childNode.Value);
                if (IsEqual(name, "ObjectInfo")) ObjectInfo = ReadBytes(childNode);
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
            WriteString(node, "ChartIID", ChartIID);
            WriteString(node, "UserIID", UserIID);
            WriteInteger(node, "InfoType", InfoType);
            // A null ObjectInfo writes no element, so after a round trip into a new instance it is
            // null again; the string properties above are written without such a check.
            if (ObjectInfo != null)
            {
                WriteBytes(node, "ObjectInfo", ObjectInfo);
            }
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
