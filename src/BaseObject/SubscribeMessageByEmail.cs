/*
 * Carries a list of message strings, an email address, a free-text message and a user identifier
 * for JSON and XML transfer; none of these properties has a data-table column mapping. The list is
 * written as a NeedSendMessages element with one String child per entry, and on read it is rebuilt
 * in the same order.
 */
using System;
using System.Collections.Generic;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class SubscribeMessageByEmail : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public List<string> NeedSendMessages { get; set; }

        [JsonProperty]
        public String UserEmail { get; set; }

        [JsonProperty]
        public String UserTextMessage { get; set; }       

        [JsonProperty]
        public string UserIID { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "NeedSendMessages"))
                {
                    var tmpNeedSendMessages = new List<string>();

                    // Child element names are not checked, so every child of NeedSendMessages adds
                    // its text; an empty child adds an empty string rather than being dropped.
                    foreach (var subElement in element.Elements())
                    {
                        tmpNeedSendMessages.Add(subElement.Value);
                    }
                    NeedSendMessages = tmpNeedSendMessages;
                }
                else if (IsEqual(typeName, "UserEmail"))
                {
                    this.UserEmail = element.Value;
                }
                else if (IsEqual(typeName, "UserTextMessage"))
                {
                    this.UserTextMessage = element.Value;
                }              
                else if (IsEqual(typeName, "UserIID"))
                {
                    UserIID = element.Value;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            // A null list writes no NeedSendMessages element and reads back as whatever the
            // property held before, null for a new instance; an empty list writes an empty element
            // and reads back as an empty list.
            if (this.NeedSendMessages != null)
            {
                var xmlLines = new XElement("NeedSendMessages");
                node.Add(xmlLines);
                foreach (var item in this.NeedSendMessages)
                {
                    WriteString(xmlLines, "String", item);
                }
            }

            WriteString(node, "UserEmail", this.UserEmail);
            WriteString(node, "UserTextMessage", this.UserTextMessage);           
            WriteString(node, "UserIID", UserIID);
        }
    }
}
