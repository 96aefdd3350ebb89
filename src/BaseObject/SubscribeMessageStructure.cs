/*
 * Holds an IID, a message type name, a category id and name, a description, a ShowActive string
 * and four integer codes, and converts them to and from XML. None of its properties has a column
 * mapping attribute, so JSON and these XML methods are the only shown ways it is filled. IsActive,
 * IsPublic, LevelNumber and IsMyCreate are parsed with Convert.ToInt32, and the rest stay as text.
 */
using System;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class SubscribeMessageStructure : DataTransferObject2
    {
        private const byte VER = 0;

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public string MessageTypeName { get; set; }


        [JsonProperty]
        public string CategoryID { get; set; }
        [JsonProperty]
        public string CategoryName { get; set; }
        [JsonProperty]
        public string Description { get; set; }
        /// <summary>
        /// IsActive and ShowActive are independent properties; nothing here derives one from the
        /// other, so setting one leaves the other as it was.
        /// </summary>
        [JsonProperty]
        public int IsActive { get; set; }
        [JsonProperty]
        public string ShowActive { get; set; }
        [JsonProperty]
        public int IsPublic { get; set; }
        [JsonProperty]
        public int LevelNumber { get; set; }
        [JsonProperty]
        public int IsMyCreate { get; set; }


        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements are matched by name; unknown ones, including VER, are skipped, and a field
            // absent from the input keeps its current value, 0 or null on a new instance.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "IID"))
                {
                    IID = element.Value;
                }
                else if (IsEqual(typeName, "MessageTypeName"))
                {
                    MessageTypeName = element.Value;
                }
                else if (IsEqual(typeName, "CategoryID"))
                {
                    CategoryID = element.Value;
                }
                else if (IsEqual(typeName, "CategoryName"))
                {
                    CategoryName = element.Value;
                }
                else if (IsEqual(typeName, "Description"))
                {
                    Description = element.Value;
                }
                else if (IsEqual(typeName, "IsActive"))
                {
                    // These integer codes are read as numbers, not booleans: "1" gives 1 and "2"
                    // gives 2, while "true" or an empty element throws FormatException.
                    IsActive = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "ShowActive"))
                {
                    ShowActive = element.Value;
                }
                else if (IsEqual(typeName, "IsPublic"))
                {
                    IsPublic = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "LevelNumber"))
                {
                    LevelNumber = Convert.ToInt32(element.Value);
                }
                else if (IsEqual(typeName, "IsMyCreate"))
                {
                    IsMyCreate = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            WriteString(node, "VER", VER.ToString());

            WriteString(node, "IID", IID);
            WriteString(node, "MessageTypeName", MessageTypeName);
            WriteString(node, "CategoryID", CategoryID);
            WriteString(node, "CategoryName", CategoryName);
            WriteString(node, "Description", Description);
            // The integer fields go through WriteInteger and the text fields through WriteString,
            // mirroring which read branches use Convert.ToInt32.
            WriteInteger(node, "IsActive", IsActive);
            WriteString(node, "ShowActive", ShowActive);
            WriteInteger(node, "IsPublic", IsPublic);
            WriteInteger(node, "LevelNumber", LevelNumber);
            WriteInteger(node, "IsMyCreate", IsMyCreate);
        }
    }    
}
