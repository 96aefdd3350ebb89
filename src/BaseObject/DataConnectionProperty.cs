/*
 * Holds the settings for one database connection: server name, address, port, database name, user
 * name and password, plus agent ids, an agent token and an agent connection type. The values
 * travel as JSON through the Newtonsoft attributes and as XML through the two overrides.
 * OnXmlSerialize writes each property as a named child element, and OnXmlDeserialize walks the
 * node's children and assigns the property whose name matches, so the names in the two methods
 * must stay identical for a round trip to restore every value.
 */
using System;
using Foresight.ServiceModel;
using Foresight.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class DataConnectionProperty :DataTransferObject2
    {
        /// <summary>
        /// Format version written as the VER element on every serialize; the read loop has no
        /// branch for VER, so this class ignores it when reading.
        /// </summary>
        private const byte VER = 0;

        [JsonProperty]
        public string ServerName { get; set; }

        [JsonProperty]
        public bool LoginNT { get; set; }

        [JsonProperty]
        public string UserName { get; set; }

        [JsonProperty]
        public string PassWord { get; set; }

        [JsonProperty]
        public string DBName { get; set; }

        [JsonProperty]
        public string ServerIP { get; set; }

        [JsonProperty]
        public string Port { get; set; }

        [JsonProperty]
        public string AgentIID { get; set; }

        [JsonProperty]
        public string AgentDBIID { get; set; }

        [JsonProperty]
        public string AgentToken { get; set; }

        [JsonProperty]
        public AgentDataConnectionTypes AgentDBType { get; set; }


        /// <summary>
        /// Fields whose element is absent keep their current value and unknown element names are
        /// passed over. If a name appears twice the later element wins, since each match simply
        /// overwrites the property.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            // The base class reads its part of the node before the loop assigns this class's own
            // properties.
            base.OnXmlDeserialize(node);

            foreach (XElement element in node.Elements())
            {
                var elementName = element.Name.ToString();
                if (IsEqual(elementName, "ServerName"))
                {
                    ServerName = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "LoginNT"))
                {
                    // Only the exact text "1" gives true; "0", "true" or an empty element all give
                    // false, which matches the "1"/"0" form written by OnXmlSerialize.
                    LoginNT = element.Value == "1";
                    continue;
                }
                else if (IsEqual(elementName, "UserName"))
                {
                    UserName = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "PassWord"))
                {
                    PassWord = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "DBName"))
                {
                    DBName = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "ServerIP"))
                {
                    ServerIP = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "Port"))
                {
                    Port = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "AgentIID"))
                {
                    AgentIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "AgentDBIID"))
                {
                    AgentDBIID = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "AgentToken"))
                {
                    AgentToken = element.Value;
                    continue;
                }
                else if (IsEqual(elementName, "AgentDBType"))
                {
                    // Convert.ToInt32 throws FormatException for empty or non-numeric text, and
                    // the cast does not check the value, so a number with no matching
                    // AgentDataConnectionTypes member is stored as is.
                    AgentDBType = (AgentDataConnectionTypes) Convert.ToInt32(element.Value);
                    continue;
                }
            }

        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Written after whatever the base call adds; the order of these elements does not
            // matter to the reader, which matches by name.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ServerName", this.ServerName);
            WriteString(node, "LoginNT", this.LoginNT? "1" : "0");
            WriteString(node, "UserName", this.UserName);
            WriteString(node, "PassWord", this.PassWord);
            WriteString(node, "DBName", this.DBName);
            WriteString(node, "ServerIP", this.ServerIP);
            WriteString(node, "Port", this.Port);
            WriteString(node, "AgentIID", this.AgentIID);
            WriteString(node, "AgentDBIID", this.AgentDBIID);
            WriteString(node, "AgentToken", this.AgentToken);
            // The enum is stored as its underlying integer, e.g. a member with value 2 becomes 2,
            // which the reader turns back with Convert.ToInt32 and a cast.
            WriteInteger(node, "AgentDBType", (int)this.AgentDBType);

        }

    }
}
