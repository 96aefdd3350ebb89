/*
 * Holds one URL generator record as a data transfer object whose properties map to table columns
 * and JSON by attribute, and converts it to and from XML through two overrides that each call the
 * base class first. OnXmlSerialize writes a VER element, then each scalar property as a child
 * element, and the Params list as a nested element with one String child per entry.
 * OnXmlDeserialize walks the direct children and copies each recognised element back into its
 * property.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;

	using Foresight.Data;
	using Foresight.ServiceModel;

    /// <summary>
    /// Code generated Property Object for UrlGenerator
    /// </summary>
    [Newtonsoft.Json.JsonObject]  
        public class UrlGenerator : DataTransferObject2
    {
        /// <summary>
        /// Written as the VER element on serialization; no branch in OnXmlDeserialize matches VER,
        /// so it is not read back here.
        /// </summary>
        private const byte VER = 0;

        #region Properties
        /// <summary>
        /// URL生成器ID
        /// </summary>
        /// <MappingColumn>UrlGeneratorID</MappingColumn>
        /// <OriginalColumnName>UrlGeneratorID</OriginalColumnName>
        [FIDatatableColumnMapping("UrlGeneratorID")]
        [Newtonsoft.Json.JsonProperty()]  
        public string UrlGeneratorID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        /// <MappingColumn>Name</MappingColumn>
        /// <OriginalColumnName>Name</OriginalColumnName>
        [FIDatatableColumnMapping("Name")]
        [Newtonsoft.Json.JsonProperty()]  
        public string Name { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        /// <MappingColumn>Description</MappingColumn>
        /// <OriginalColumnName>Description</OriginalColumnName>
        [FIDatatableColumnMapping("Description")]
        [Newtonsoft.Json.JsonProperty()]  
        public string Description { get; set; }

        /// <summary>
        /// RunDLL
        /// </summary>
        /// <MappingColumn>RunDLL</MappingColumn>
        /// <OriginalColumnName>RunDLL</OriginalColumnName>
        [FIDatatableColumnMapping("RunDLL")]
        [Newtonsoft.Json.JsonProperty()]  
        public string RunDLL { get; set; }

        /// <summary>
        /// 服务工厂的完全合格名称
        /// </summary>
        /// <MappingColumn>FullClassName</MappingColumn>
        /// <OriginalColumnName>FullClassName</OriginalColumnName>
        [FIDatatableColumnMapping("FullClassName")]
        [Newtonsoft.Json.JsonProperty()]  
        public string FullClassName { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        /// <MappingColumn>Version</MappingColumn>
        /// <OriginalColumnName>Version</OriginalColumnName>
        [FIDatatableColumnMapping("Version")]
        [Newtonsoft.Json.JsonProperty()]  
        public string Version { get; set; }

        /// <summary>
        /// 顺序号码
        /// </summary>
        /// <MappingColumn>OrderIndex</MappingColumn>
        /// <OriginalColumnName>OrderIndex</OriginalColumnName>
        [FIDatatableColumnMapping("OrderIndex")]
        [Newtonsoft.Json.JsonProperty()]  
        public int OrderIndex { get; set; }

        /// <summary>
        /// 参数集合
        /// </summary>
        [Newtonsoft.Json.JsonProperty()]  
        public List<string> Params
        {
            get { return _Params; }
            // The setter keeps the given reference as is, so later changes to the caller's list
            // show up in Params, and null may be stored.
            set { _Params = value; }
        }
        private List<string> _Params = new List<string>();

        /// <summary>
        /// 模块包ID
        /// </summary>
        /// <MappingColumn>AssemblyId</MappingColumn>
        /// <OriginalColumnName>AssemblyId</OriginalColumnName>
        [FIDatatableColumnMapping("AssemblyId")]
        [Newtonsoft.Json.JsonProperty()]  
        public string AssemblyId { get; set; }
        #endregion Properties


        #region Formating XML (De)Serialization Methods

        /// <summary>
        /// Raises the XmlDeserialize event. This method retrieves
        /// data from the node's children.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Elements() yields only direct children, so the String entries nested inside Params
            // are never matched against the names below.
            foreach (XElement childNode in node.Elements())
            {
                // XName.ToString puts any namespace in braces before the local name, so an element
                // in a namespace gives {ns}Name rather than Name.
                string name = childNode.Name.ToString();

                // These are separate ifs, not else-ifs: a missing element leaves its property
                // unchanged, and a repeated one ends with the value of its last occurrence.
                if (IsEqual(name, "UrlGeneratorID")) UrlGeneratorID = childNode.Value;
                if (IsEqual(name, "Name")) Name = childNode.Value;
                if (IsEqual(name, "Description")) Description = childNode.Value;
                if (IsEqual(name, "RunDLL")) RunDLL = childNode.Value;
                if (IsEqual(name, "FullClassName")) FullClassName = childNode.Value;
                if (IsEqual(name, "Version")) Version = childNode.Value;
                // Convert.ToInt32 throws FormatException on empty or non-numeric text such as
                // "1.5" and OverflowException beyond the Int32 range, ending the loop with earlier
                // properties already set.
                if (IsEqual(name, "OrderIndex")) OrderIndex = System.Convert.ToInt32(childNode.Value);
                if (IsEqual(name, "Params"))
                {

                    // Every child of Params is taken in document order whatever its own name, and
                    // the new list replaces Params wholesale; an empty Params element gives an
                    // empty list.
                    List<string> __Params = new List<string>();
                    foreach (XElement subNode in childNode.Elements())
                    {
                        __Params.Add(subNode.Value);
                    }
                    Params = __Params;
                }
                if (IsEqual(name, "AssemblyId")) AssemblyId = childNode.Value;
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

            WriteString(node, "UrlGeneratorID", UrlGeneratorID);
            WriteString(node, "Name", Name);
            WriteString(node, "Description", Description);
            WriteString(node, "RunDLL", RunDLL);
            WriteString(node, "FullClassName", FullClassName);
            WriteString(node, "Version", Version);
            WriteInteger(node, "OrderIndex", OrderIndex);
            // A null Params writes no element, while an empty list writes an empty Params element;
            // read into a new instance, both end as an empty list, since the field initializer
            // supplies one when the element is absent.
            if (Params != null)
            {
                XElement ParamsNode = new XElement("Params");
                node.Add(ParamsNode);
                foreach (string childNode in Params)
                {
                    WriteString(ParamsNode, "String", childNode);
                }
            }
            WriteString(node, "AssemblyId", AssemblyId);
        }
        #endregion Formating XML (De)Serialization Methods
    }
}
