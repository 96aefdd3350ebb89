/*
 * Holds the settings of one extended data connection and round-trips them through XML with the
 * base class hooks. Its LoginInfo is a nested ExtendedDataConnectionLogin whose own XML is stored
 * as the text of a single LoginInfo element and parsed back into a fresh object on load.
 */
using System;
using System.Xml.Linq;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ExtendedDataConnection : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        [FIDatatableColumnMapping("DataConntionIID")]
        public string DataConnectionIID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("IID")]
        public string IID { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("IsCAAuthentication")]
        public bool IsCAAuthentication { get; set; }

        [JsonProperty]
        [FIDatatableColumnMapping("LoginType")]
        public int LoginType { get; set; }

        [JsonProperty]
        public ExtendedDataConnectionLogin LoginInfo { get; set; }

        #region DataTransferObject2 實作
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement prop in node.Elements())
            {
                var templateTag = prop.Name.ToString();

                if (IsEqual(templateTag, "DataConnectionIID"))
                {
                    this.DataConnectionIID = prop.Value;
                }
                else if (IsEqual(templateTag, "IID"))
                {
                    this.IID = prop.Value;
                }
                else if (IsEqual(templateTag, "IsCAAuthentication"))
                {
                    // Only "1" yields true, matching the "1"/"0" written on save.
                    this.IsCAAuthentication = prop.Value == "1";
                }
                else if (IsEqual(templateTag, "LoginType"))
                {
                    this.LoginType = Convert.ToInt32(prop.Value);
                }
                else if (IsEqual(templateTag, "LoginInfo"))
                {
                    // The element's text is itself an XML document; XElement.Parse throws if it is
                    // empty or malformed, and the new object replaces any earlier LoginInfo.
                    var value = new ExtendedDataConnectionLogin();
                    value.FillFromXml(XElement.Parse(prop.Value));
                    this.LoginInfo = value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "DataConnectionIID", this.DataConnectionIID);
            WriteString(node, "IID", this.IID);
            WriteString(node, "IsCAAuthentication", this.IsCAAuthentication ? "1" : "0");
            WriteInteger(node, "LoginType", this.LoginType);

            // Without LoginInfo no element is written, so the property stays null after reload.
            if (this.LoginInfo != null)
                WriteString(node, "LoginInfo", this.LoginInfo.ToXml().ToString());
        }
        #endregion
    }
}
