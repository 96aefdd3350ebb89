/*
 * A container that holds an ID and an array of DataSourceStructure nodes and round-trips them
 * through XML. Each node is serialized with its own ToXml. That XML is stored as the text of a
 * DataSourceStructure element under a DataSources wrapper, so reading back means parsing that text
 * again. A null array writes no wrapper and stays null after a round trip. An empty array writes
 * an empty wrapper and reads back as an empty array.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using Foresight.ServiceModel;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class DataSourceStructures : DataTransferObject2
    {
        #region 必须的版本号操作
        private const byte VER = 0;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作

        /// <summary>
        /// 数据结构ID
        /// </summary>
        [JsonProperty]
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 数据源对象
        /// </summary>
        [JsonProperty]
        public DataSourceStructure[] DataSources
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

                if (nodeName.IsEqual("ID"))
                {
                    this.ID = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("DataSources"))
                {
                    List<DataSourceStructure> _DataSources = new List<DataSourceStructure>();
                    // Child element names are not checked; every child under DataSources is
                    // treated as one serialized node.
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        DataSourceStructure _iDataSource = new DataSourceStructure();
                        // The child's text must be a complete XML element or XElement.Parse
                        // throws; an empty child is enough to fail the whole read.
                        _iDataSource.FillFromXml(XElement.Parse(_strSource));
                        _DataSources.Add(_iDataSource);
                    }
                    // The list is turned into an array so it matches the property type; the
                    // wrapper being present always yields a non-null array.
                    this.DataSources = _DataSources.ToArray();
                }
            }
        }
        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            node.WriteString("VER", VER.ToString());
            node.WriteString("ID", this.ID);
            if (this.DataSources != null)
            {
                XElement _DataSources = new XElement("DataSources");
                node.Add(_DataSources);
                foreach (var _iDataSource in DataSources)
                {
                    // The node's XML is written as element text, not as a nested element, which is
                    // why the reader parses Value instead of walking elements.
                    _DataSources.WriteString("DataSourceStructure", _iDataSource.ToXml().ToString());
                }
            }
        }
        #endregion 额外的XML序列化操作
    }
}
