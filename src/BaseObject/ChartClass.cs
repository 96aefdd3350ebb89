/*
 * Records the names that identify a chart implementation: an assembly name, a short and a full
 * class name, and separate assembly and class pairs for the client DM and UI sides. It also
 * carries a description, catalog, display name, photo URL and IID. Every value is a plain string
 * with JSON and column-mapping attributes. The XML round trip follows the same pattern as the
 * other data objects: base content, then VER and each property out, and a name-matched copy of
 * each child's text in.
 */
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Foresight.ServiceModel;
using Newtonsoft.Json;
using System.Xml.Linq;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
    public class ChartClass : DataTransferObject2
    {
        /// <summary>
        /// Serialized as the VER element with value 0; deserialization never reads it.
        /// </summary>
        private const byte VER = 0;

        #region Data Mapping

        [Foresight.Data.FIDatatableColumnMapping("AssemblyName")]
        [JsonProperty]
        public string AssemblyName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ChartClassDescription")]
        [JsonProperty]
        public string ChartClassDescription { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("ChartClassName")]
        [JsonProperty]
        public string ChartClassName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("FullClassName")]
        [JsonProperty]
        public string FullClassName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("IID")]
        [JsonProperty]
        public string IID { get; set; }

        /// <summary>
        /// These four properties put JsonProperty and the column mapping in one attribute list,
        /// which C# treats the same as the stacked form used elsewhere.
        /// </summary>
        [JsonProperty, Foresight.Data.FIDatatableColumnMapping("ClientDMAssemblyName")]
        public string ClientDMAssemblyName { get; set; }

        [JsonProperty, Foresight.Data.FIDatatableColumnMapping("ClientDMClassName")]
        public string ClientDMClassName { get; set; }

        [JsonProperty, Foresight.Data.FIDatatableColumnMapping("ClientUIAssemblyName")]
        public string ClientUIAssemblyName { get; set; }

        [JsonProperty, Foresight.Data.FIDatatableColumnMapping("ClientUIClassName")]
        public string ClientUIClassName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("Catalog")]
        [JsonProperty]
        public string Catalog { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("DisplayName")]
        [JsonProperty]
        public string DisplayName { get; set; }

        [Foresight.Data.FIDatatableColumnMapping("PhotoURL")]
        [JsonProperty]
        public string PhotoURL { get; set; }

        #endregion

        protected override void OnXmlDeserialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlDeserialize(node);

            // Twelve element names are matched in an if/else chain. Each name maps to exactly one
            // property, so branch order does not change the result. Adding a property means adding
            // a branch here and a WriteString below with the same element name, or the value will
            // not round-trip.
            foreach (var element in node.Elements())
            {
                string elementName = element.Name.ToString();
                if (IsEqual(elementName, "AssemblyName"))
                {
                    // Values are stored as text only. Nothing here checks that the names resolve
                    // to loadable types or that PhotoURL is well-formed.
                    this.AssemblyName = element.Value;
                }
                else if (IsEqual(elementName, "ChartClassDescription"))
                {
                    this.ChartClassDescription = element.Value;
                }
                else if (IsEqual(elementName, "ChartClassName"))
                {
                    this.ChartClassName = element.Value;
                }
                else if (IsEqual(elementName, "FullClassName"))
                {
                    this.FullClassName = element.Value;
                }
                else if (IsEqual(elementName, "IID"))
                {
                    this.IID = element.Value;
                }
                else if (IsEqual(elementName, "ClientDMAssemblyName"))
                {
                    this.ClientDMAssemblyName = element.Value;
                }
                else if (IsEqual(elementName, "ClientDMClassName"))
                {
                    this.ClientDMClassName = element.Value;
                }
                else if (IsEqual(elementName, "ClientUIAssemblyName"))
                {
                    this.ClientUIAssemblyName = element.Value;
                }
                else if (IsEqual(elementName, "ClientUIClassName"))
                {
                    this.ClientUIClassName = element.Value;
                }
                else if (IsEqual(elementName, "Catalog"))
                {
                    this.Catalog = element.Value;
                }
                else if (IsEqual(elementName, "DisplayName"))
                {
                    this.DisplayName = element.Value;
                }
                else if (IsEqual(elementName, "PhotoURL"))
                {
                    this.PhotoURL = element.Value;
                }
            }
        }
        protected override void OnXmlSerialize(System.Xml.Linq.XElement node)
        {
            base.OnXmlSerialize(node);

            // The output is VER, then the twelve properties in declaration order. Deserialization
            // matches by name, so reordering these lines does not affect reading back.
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "AssemblyName", this.AssemblyName);
            WriteString(node, "ChartClassDescription", this.ChartClassDescription);
            WriteString(node, "ChartClassName", this.ChartClassName);
            WriteString(node, "FullClassName", this.FullClassName);
            WriteString(node, "IID", this.IID);
            WriteString(node, "ClientDMAssemblyName", this.ClientDMAssemblyName);
            WriteString(node, "ClientDMClassName", this.ClientDMClassName);
            WriteString(node, "ClientUIAssemblyName", this.ClientUIAssemblyName);
            WriteString(node, "ClientUIClassName", this.ClientUIClassName);
            WriteString(node, "Catalog", this.Catalog);
            WriteString(node, "DisplayName", this.DisplayName);
            WriteString(node, "PhotoURL", this.PhotoURL);
        }
    }
}
