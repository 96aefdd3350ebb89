/*
 * Three data objects, for an agent, an agent data connection and a customer, each copy a few
 * fields to and from XML through the two XML hooks of DataTransferObject2. Each serializer lets
 * the base class write first, then adds a VER element and one element per property. Each
 * deserializer lets the base class read first, then walks the child elements and assigns the ones
 * whose names match, using the same names the serializer wrote.
 */
using Foresight.Data;
using Foresight.ServiceModel;
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class AgentInformation : DataTransferObject2
    {
        /// <summary>
        /// Format version written as the VER element. No deserializer in this file has a branch for
        /// VER, so on read it is skipped like any other unmatched element.
        /// </summary>
        const byte VER = 0;

        [JsonProperty]
        public String ID { get; set; }

        [JsonProperty]
        public String Name { get; set; }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "ID", ID);
            WriteString(node, "Name", Name);
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements are matched by name, not by position. An absent element leaves its property
            // at its current value, and if a name occurs twice the later element wins.
            foreach (XElement e in node.Elements())
            {
                string elementName = e.Name.ToString();

                if (IsEqual(elementName, "ID"))
                    ID = e.Value;
                else if (IsEqual(elementName, "Name"))
                    Name = e.Value;
            }
        }
    }

    [JsonObject]
    public class AgentDataConnectionInfo : DataTransferObject2
    {
        const byte VER = 0;

        [JsonProperty]
        public AgentDataConnectionTypes ConnectionType { get; set; }

        [JsonProperty]
        public String ID { get; set; }

        [JsonProperty]
        public String Name { get; set; }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            // The enum is stored as its integer value. OnXmlDeserialize casts it back with no
            // range check, so any integer is accepted, including one that names no member.
            WriteInteger(node, "ConnectionType", (int)ConnectionType);
            WriteString(node, "ID", ID);
            WriteString(node, "Name", Name);
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Convert.ToInt32 throws FormatException on empty or non-numeric ConnectionType text,
            // which stops the loop before any later elements are read.
            foreach (XElement e in node.Elements())
            {
                string elementName = e.Name.ToString();

                if (IsEqual(elementName, "ConnectionType"))
                    ConnectionType = (AgentDataConnectionTypes)Convert.ToInt32(e.Value);
                else if (IsEqual(elementName, "ID"))
                    ID = e.Value;
                else if (IsEqual(elementName, "Name"))
                    Name = e.Value;
            }
        }
    }

    [JsonObject]
    public class CustomerInformation : DataTransferObject2
    {
        const byte VER = 0;

        [JsonProperty]
        public String CustomerID { get; set; }

        [JsonProperty]
        public String CustomerName { get; set; }

        /// <summary>
        /// UserCount is a string and is read and written as plain text, so no numeric check happens
        /// in either direction.
        /// </summary>
        [JsonProperty]
        public String UserCount { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (XElement e in node.Elements())
            {
                string elementName = e.Name.ToString();

                if (IsEqual(elementName, "CustomerID"))
                    CustomerID = e.Value;
                else if (IsEqual(elementName, "CustomerName"))
                    CustomerName = e.Value;
                else if (IsEqual(elementName, "UserCount"))
                    UserCount = e.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());
            WriteString(node, "CustomerID", CustomerID);
            WriteString(node, "CustomerName", CustomerName);
            WriteString(node, "UserCount", UserCount);
        }
    }
}
