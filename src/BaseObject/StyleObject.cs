/*
 * Holds a record with a CatalogIID reference, a description, its own IID, an object name, an FIID
 * reference and a sort position. It moves that record between JSON, data-table columns and XML.
 * Serialization appends VER and then the six fields; deserialization reads them back by element
 * name.
 */
using System;
using Foresight.Data;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class StyleObject : DataTransferObject2
    {
        private const byte VER = 0;

        [FIDatatableColumnMapping("CatalogIID")]
        [JsonProperty]
        public string CatalogIID { get; set; }

        [FIDatatableColumnMapping("Description")]
        [JsonProperty]
        public string Description { get; set; }

        [FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        [FIDatatableColumnMapping("ObjectName")]
        [JsonProperty]
        public string ObjectName { get; set; }

        [FIDatatableColumnMapping("FIID")]
        [JsonProperty]
        public string FIID { get; set; }

        [FIDatatableColumnMapping("OrderIndex")]
        [JsonProperty]
        public int OrderIndex { get; set; }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Matching is by element name only, so the input may list the fields in any order;
            // elements this class does not know, including VER, are passed over.
            foreach (var element in node.Elements())
            {
                var typeName = element.Name.ToString();

                if (IsEqual(typeName, "CatalogIID"))
                {
                    CatalogIID = element.Value;
                }
                else if (IsEqual(typeName, "Description"))
                {
                    Description = element.Value;
                }
                else if (IsEqual(typeName, "IID"))
                {
                    IID = element.Value;
                }
                else if (IsEqual(typeName, "ObjectName"))
                {
                    ObjectName = element.Value;
                }
                else if (IsEqual(typeName, "FIID"))
                {
                    FIID = element.Value;
                }
                else if (IsEqual(typeName, "OrderIndex"))
                {
                    // OrderIndex is the one numeric field: text like "3" gives 3, while an empty
                    // element throws FormatException from Convert.ToInt32 before later elements
                    // are read.
                    OrderIndex = Convert.ToInt32(element.Value);
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            // Fields are emitted after the base class output and after VER, in the order listed
            // below.
            WriteString(node, "VER", VER.ToString());

            WriteString(node, "CatalogIID", CatalogIID);
            WriteString(node, "Description", Description);
            WriteString(node, "IID", IID);
            WriteString(node, "ObjectName", ObjectName);
            WriteString(node, "FIID", FIID);
            WriteInteger(node, "OrderIndex", OrderIndex);
        }
    }
}
