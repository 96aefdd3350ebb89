/*
 * Extends MessageType with five lists: drill-downs, filters, message parameters, primary keys and
 * parameter values. Each list is stored in XML the same way. A wrapper element named after the
 * property holds one child per item, and that child's text is the item's own ToXml output. Reading
 * finds each wrapper by name and parses every child's text back into a new item with FillFromXml.
 * A null list writes no wrapper and stays null. An empty list writes an empty wrapper and comes
 * back as an empty list, so null and empty survive a round trip as different values.
 */
using System;
using Newtonsoft.Json;
using System.Xml.Linq;
using Foresight.ServiceModel;
using System.Collections.Generic;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// Chart数据结构
    /// </summary>
    [JsonObject]
    public class MessageStructure : MessageType
    {
        #region 必须的版本号操作
        /// <summary>
        /// Written as VER after the base output; the reader below does not consume it.
        /// </summary>
        private const byte VER = 0;
        #endregion 必须的版本号操作

        #region 额外的XML序列化操作

        /// <summary>
        /// 钻取
        /// </summary>
        [JsonProperty]
        public List<ChartDrillDown> DrillDowns
        {
            get;
            set;
        }

        /// <summary>
        /// 过滤器
        /// </summary>
        [JsonProperty]
        public List<ChartFilter> Filters
        {
            get;
            set;
        }

        /// <summary>
        /// 消息参数
        /// </summary>
        [JsonProperty]
        public List<MessageParams> MessageParams
        {
            get;
            set;
        }
        /// <summary>
        /// 主键
        /// </summary>
        [JsonProperty]
        public List<DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject.Messagekey> PrimaryKeys
        {
            get;
            set;
        }

        /// <summary>
        /// 参数值
        /// </summary>
        [JsonProperty]
        public List<ChartParamValue> ParamValues
        {
            get;
            set;
        }

        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            // Wrappers may come in any order, and unmatched elements such as VER are ignored; a
            // repeated wrapper replaces the list read from an earlier one.
            foreach (var xmlStruct in node.Elements())
            {
                string nodeName = xmlStruct.Name.ToString();

                if (nodeName.IsEqual("DrillDowns"))
                {
                    List<ChartDrillDown> _DrillDowns = new List<ChartDrillDown>();
                    // Child names are not checked here; for example, MessageParams items are
                    // written with the name MessageParams and still read back.
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        ChartDrillDown _DrillDown = new ChartDrillDown();
                        // XElement.Parse throws if the child's text is not one complete element,
                        // which aborts the rest of this method.
                        _DrillDown.FillFromXml(XElement.Parse(_strSource));
                        _DrillDowns.Add(_DrillDown);
                    }
                    this.DrillDowns = _DrillDowns;
                }
                else if (nodeName.IsEqual("Filters"))
                {
                    List<ChartFilter> _Filters = new List<ChartFilter>();
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        ChartFilter _Filter = new ChartFilter();
                        _Filter.FillFromXml(XElement.Parse(_strSource));
                        _Filters.Add(_Filter);
                    }
                    this.Filters = _Filters;
                }
                else if (nodeName.IsEqual("MessageParams"))
                {
                    List<MessageParams> _MessageParams = new List<MessageParams>();
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        MessageParams _MessageParam = new MessageParams();
                        _MessageParam.FillFromXml(XElement.Parse(_strSource));
                        _MessageParams.Add(_MessageParam);
                    }
                    this.MessageParams = _MessageParams;
                }
                else if (nodeName.IsEqual("PrimaryKeys"))
                {
                    // Messagekey resolves through the BaseObject namespace import, the same type
                    // the PrimaryKeys property names in full.
                    List<Messagekey> _PrimaryKeys = new List<Messagekey>();
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        Messagekey _Messagekey = new Messagekey();
                        _Messagekey.FillFromXml(XElement.Parse(_strSource));
                        _PrimaryKeys.Add(_Messagekey);
                    }
                    this.PrimaryKeys = _PrimaryKeys;
                }
                else if (nodeName.IsEqual("ParamValues"))
                {
                    List<ChartParamValue> _ParamValues = new List<ChartParamValue>();
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        String _strSource = xmlchildStruct.Value;
                        ChartParamValue _ParamValue = new ChartParamValue();
                        _ParamValue.FillFromXml(XElement.Parse(_strSource));
                        _ParamValues.Add(_ParamValue);
                    }
                    this.ParamValues = _ParamValues;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);

            node.WriteString("VER", VER.ToString());
            // Each list is written only when non-null; a wrapper is added to node before its items
            // are written into it.
            if (this.DrillDowns != null)
            {
                XElement _Drills = new XElement("DrillDowns");
                node.Add(_Drills);
                foreach (var _drill in DrillDowns)
                {
                    _Drills.WriteString("ChartDrillDown",_drill.ToXml().ToString());
                }
            }
            if (this.Filters != null)
            {
                XElement _Filters = new XElement("Filters");
                node.Add(_Filters);

                foreach (var _Filter in Filters)
                {
                    _Filters.WriteString("ChartFilter", _Filter.ToXml().ToString());
                }
            }

            if (MessageParams != null)
            {
                XElement _MessageParam = new XElement("MessageParams");
                node.Add(_MessageParam);
                foreach (var _messageParam in MessageParams)
                {
                    // The item element reuses the wrapper's name MessageParams, unlike the other
                    // lists, whose items are named after their type.
                    _MessageParam.WriteString("MessageParams", _messageParam.ToXml().ToString());
                
                }
            }
            if (this.PrimaryKeys != null)
            {
                XElement _PrimaryKeys = new XElement("PrimaryKeys");
                node.Add(_PrimaryKeys);
 
                foreach (var _PrimaryKey in PrimaryKeys)
                {
                    _PrimaryKeys.WriteString("Messagekey", _PrimaryKey.ToXml().ToString());
                }
            }

            if (this.ParamValues != null)
            {
                XElement _ParamValues = new XElement("ParamValues");
                node.Add(_ParamValues);
                // Items here are ChartParamValue instances even though the loop variable is named
                // _Filter.
                foreach (var _Filter in ParamValues)
                {
                    _ParamValues.WriteString("ChartParamValue", _Filter.ToXml().ToString());
                }
            }
        }


        #endregion 额外的XML序列化操作
    }
}
