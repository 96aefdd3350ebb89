/*
 * Extends Plugin with a data import object, a data table object, an array of captions and an array
 * of lookup items, all stored in XML as nested serialized text. DataImport and DataTable are each
 * written as one element whose text is the object's ToXml output. The two arrays each get a
 * wrapper element with one child per item. Reading finds these elements by name and rebuilds each
 * object by parsing the stored text and calling FillFromXml. Null members write nothing and stay
 * null after reading.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Xml.Linq;
using Foresight.ServiceModel;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject]
    public class PluginStructure : Plugin
    {
        #region 必须的版本号操作
        /// <summary>
        /// Written as VER after the base output; the reader here ignores it.
        /// </summary>
        private const byte VER = 0;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作
        /// <summary>
        /// 查找项
        /// </summary>
        [JsonProperty]
        public LookupData[] LookDatas
        {
            get;
            set;
        }

        /// <summary>
        /// 数据导入
        /// </summary>
        [JsonProperty]
        public PluginDataImport DataImport
        {
            get;
            set;
        }

        /// <summary>
        /// 数据表
        /// </summary>
        [JsonProperty]
        public PluginDataTable DataTable
        {
            get;
            set;
        }
        /// <summary>
        /// 插件的标题
        /// </summary>
        [JsonProperty]
        public PlugInCaption[] PlugInCaptions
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

                if (nodeName.IsEqual("DataImport"))
                {
                    PluginDataImport _DataImport = new PluginDataImport();
                    // The element's text must hold one complete XML element; empty text makes
                    // XElement.Parse throw, and the remaining elements are not read.
                    _DataImport.FillFromXml(XElement.Parse(xmlStruct.Value));
                    this.DataImport = _DataImport;
                }
                else if (nodeName.IsEqual("DataTable"))
                {
                    PluginDataTable _DataTable = new PluginDataTable();
                    _DataTable.FillFromXml(XElement.Parse(xmlStruct.Value));
                    this.DataTable = _DataTable;
                }
                else if (nodeName.IsEqual("PlugInCaptions"))
                {
                    List<PlugInCaption> _PlugInCaptions = new List<PlugInCaption>();
                    // Child names are not checked, so any child of the PlugInCaptions wrapper is
                    // parsed as a PlugInCaption.
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        PlugInCaption _iDataSource = new PlugInCaption();
                        _iDataSource.FillFromXml(XElement.Parse(_strSource));
                        _PlugInCaptions.Add(_iDataSource);
                    }
                    this.PlugInCaptions = _PlugInCaptions.ToArray();
                }
                else if (nodeName.IsEqual("LookDatas"))
                {
                    List<LookupData> _LookDatas = new List<LookupData>();
                    // LookupData items are written under the child name PlugInCaption; this loop
                    // ignores child names, so they still read back as LookupData.
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        LookupData _iDataSource = new LookupData();
                        _iDataSource.FillFromXml(XElement.Parse(_strSource));
                        _LookDatas.Add(_iDataSource);
                    }
                    this.LookDatas = _LookDatas.ToArray();
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);


            //版本
            node.WriteString("VER", VER.ToString());

            // DataImport and DataTable are skipped when null, so the reader leaves those
            // properties null too.
            if (this.DataImport != null)
            {
                node.WriteString("DataImport", this.DataImport.ToXml().ToString());
            }

            if (this.DataTable != null)
            {
                node.WriteString("DataTable", this.DataTable.ToXml().ToString());
            }

            if (this.PlugInCaptions != null)
            {
                XElement _PlugInCaptions = new XElement("PlugInCaptions");
                node.Add(_PlugInCaptions);
                foreach (var _iDataSource in PlugInCaptions)
                {
                    _PlugInCaptions.WriteString("PlugInCaption", _iDataSource.ToXml().ToString());
                }
            }

            // An empty LookDatas array writes an empty wrapper and reads back as an empty array
            // rather than null.
            if (this.LookDatas != null)
            {
                XElement _LookDatas = new XElement("LookDatas");
                node.Add(_LookDatas);
                foreach (var _iDataSource in LookDatas)
                {
                    _LookDatas.WriteString("PlugInCaption", _iDataSource.ToXml().ToString());
                }
            }

        }
        #endregion 额外的XML序列化操作

    }
}
