/*
 * Defines Levels, a two-field row keyed by ID, and ManagementTree with its recursive
 * ManagementTreeNode, all serializable to XML and JSON. The tree types nest children by writing
 * each child's full XML as a string inside a ManagementTreeNode element under a Nodes element.
 * Reading parses that string back into a new node, so deeper levels are encoded as strings within
 * strings.
 */
using System;
using Foresight.ServiceModel;
using Foresight.Data;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    [JsonObject]
	public class Levels : DataTransferObject2
    {
        [FIDatatableColumnMapping("GradeName")]
        [JsonProperty]
		public string GradeName { get; set; }
        /// <summary>
        /// Marked as the primary key column; read from XML with Convert.ToInt32, so empty or
        /// non-numeric text throws FormatException.
        /// </summary>
        [FIDatatablePrimaryKey]
        [FIDatatableColumnMapping("ID")]
        [JsonProperty]
		public int ID { get; set; }
        #region XmlSerialize
        private const byte VER = 0;
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var item in node.Elements())
            {
                var name = item.Name + "";
                if (IsEqual(name, "GradeName"))
                    this.GradeName = item.Value;
                else if (IsEqual(name, "ID"))
                    this.ID = Convert.ToInt32(item.Value);
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            WriteString(node, "GradeName", GradeName);
            WriteInteger(node, "ID", ID);
        }

        #endregion
    }

    [JsonObject]
	public class ManagementTree : DataTransferObject2
    {
        private const byte VER = 0;

        /// <summary>
        /// Null and empty differ: null writes no Nodes element and leaves Nodes unset on read,
        /// while an empty list writes an empty Nodes element that reads back as an empty list.
        /// </summary>
        [JsonProperty]
        public List<ManagementTreeNode> Nodes { get; set; }

        #region XmlSerialize

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var item in node.Elements())
            {
                var name = item.Name + "";

                // Every child of Nodes is parsed whatever its element name; XElement.Parse throws
                // XmlException if a child's text is not well-formed XML.
                if (IsEqual(name, "Nodes"))
                {
                    List<ManagementTreeNode> nodes = new List<ManagementTreeNode>();
                    foreach (var item1 in item.Elements())
                    {
                        string value = item1.Value;
                        ManagementTreeNode treeNode = new ManagementTreeNode();
                        treeNode.FillFromXml(XElement.Parse(value));
                        nodes.Add(treeNode);
                    }
                    Nodes = nodes;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            if (Nodes != null)
            {
                XElement nodesStr = new XElement("Nodes");
                node.Add(nodesStr);
                foreach (var item in Nodes)
                {
                    // The child's ToXml result is turned into a string and written as an element
                    // value, which matches the reader taking item1.Value and parsing it.
                    WriteString(nodesStr, "ManagementTreeNode", item.ToXml().ToString());
                }
            }
        }

        #endregion
    }

    [JsonObject]
	public class ManagementTreeNode : DataTransferObject2
    {
        /// <summary>
        /// Set to 2 here but never read back, so it does not affect deserialization.
        /// </summary>
        private const byte VER = 2;

        [JsonProperty]
        public string IID { get; set; }

        [JsonProperty]
        public List<ManagementTreeNode> Nodes { get; set; }

        [JsonProperty]
        public string ResourceId { get; set; }

        [JsonProperty]
        public string Text { get; set; }

        [JsonProperty]
        public string RLink { get; set; }

        [JsonProperty]
        public string Key { get; set; }

        #region XmlSerialize

        /// <summary>
        /// Recursive: each child is rebuilt by FillFromXml on a new node, which parses that child's
        /// own Nodes the same way. A repeated Nodes element replaces the list instead of appending
        /// to it.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var item in node.Elements())
            {
                var name = item.Name + "";

                if (IsEqual(name, "Nodes"))
                {
                    List<ManagementTreeNode> nodes = new List<ManagementTreeNode>();
                    foreach (var item1 in item.Elements())
                    {
                        string value = item1.Value;
                        ManagementTreeNode treeNode = new ManagementTreeNode();
                        treeNode.FillFromXml(XElement.Parse(value));
                        nodes.Add(treeNode);
                    }
                    Nodes = nodes;
                }
                else if (IsEqual(name, "ResourceId"))
                    this.ResourceId = item.Value;
                else if (IsEqual(name, "Text"))
                    this.Text = item.Value;   
                else if (IsEqual(name, "RLink"))
                    this.RLink = item.Value;  
                else if (IsEqual(name, "Key"))
                    this.Key = item.Value;
                else if (IsEqual(name, "IID"))
                    this.IID = item.Value;
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());
            // Children are written before this node's own fields; the reader matches by name, so
            // this order does not matter when reading.
            if (Nodes != null)
            {
                XElement nodesStr = new XElement("Nodes");
                node.Add(nodesStr);
                foreach (var item in Nodes)
                {
                    WriteString(nodesStr, "ManagementTreeNode", item.ToXml().ToString());
                }
            }
            WriteString(node, "ResourceId", ResourceId);
            WriteString(node, "Text", Text);
            WriteString(node, "RLink", RLink);
            WriteString(node, "Key", Key);                 
            WriteString(node, "IID", IID);
        }

        #endregion
    }
}
