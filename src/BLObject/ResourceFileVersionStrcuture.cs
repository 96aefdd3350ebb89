/*
 * A resource file version node that extends ResourceFileVersion with a list of child nodes of the
 * same type, forming a tree that round-trips through XML. Each child is serialized with its own
 * ToXml, which recurses into its children. The result is stored as the text of an element under a
 * Children wrapper. Reading parses each child's text and calls FillFromXml on a new node, so the
 * same process recurses down every level of the tree.
 */
using System;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using System.Xml.Linq;
using Foresight.ServiceModel;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    public class ResourceFileVersionStrcuture: ResourceFileVersion
    {
        #region 必须的版本号操作
        private const byte VER = 0;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作

        /// <summary>
        /// 子节点
        /// </summary>
        public List<ResourceFileVersionStrcuture> Children
        {
            get;
            set;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            foreach (var xmlStruct in node.Elements())
            {
                string nodeName = xmlStruct.Name.ToString();
                if (nodeName.IsEqual("Children"))
                {
                    // Child names are not checked; every element under Children is parsed as one
                    // node.
                    List<ResourceFileVersionStrcuture> _DataSources = new List<ResourceFileVersionStrcuture>();
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        ResourceFileVersionStrcuture _iDataSource = new ResourceFileVersionStrcuture();
                        // This runs the same deserialization on the child, so a deep tree is
                        // rebuilt one nested text level at a time.
                        _iDataSource.FillFromXml(XElement.Parse(_strSource));
                        _DataSources.Add(_iDataSource);
                    }
                    this.Children = _DataSources;
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            node.WriteString("VER", VER.ToString());
            // A null Children writes no wrapper and reads back as null; an empty list writes an
            // empty wrapper and reads back as an empty list.
            if (this.Children != null)
            {
                XElement _DataSources = new XElement("Children");
                node.Add(_DataSources);
                foreach (var _iDataSource in Children)
                {
                    _DataSources.WriteString("ResourceFileVersionStrcuture", _iDataSource.ToXml().ToString());
                }
            }
        }
        #endregion 额外的XML序列化操作
        
    
    }
}
