/*
 * A pivot or filter selection: caption, pivot ID, operator, a list of string values, multi-select
 * flags, default value, format and a data table ID. It round-trips through XML by element name.
 * Booleans are stored as "1" or "0". The value list sits under a PValue wrapper with one String
 * child per entry. The nullable CanMutiSelect is written only when it has a value.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Linq;
using Foresight.ServiceModel;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using DORBERIA.ZALVITRA.Contracts.DataObjects.CustomAttribute;
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    [JsonObject()]
    public class PivotValue : DataTransferObject2
    {
        #region 必须的版本号操作
        private const byte VER = 0;
        #endregion 必须的版本号操作
        public PivotValue()
        {
            // DTIID starts as the empty Guid's text, so an object read from XML without a DTIID
            // element keeps that text rather than null.
            DTIID = Guid.Empty.ToString();
        }
        #region 额外的XML序列化操作

        /// <summary>
        /// 选择器的参数
        /// </summary>
        [JsonProperty]
        public string PivotCaption
        {
            get;
            set;
        }

        /// <summary>
        /// 过滤器的值
        /// </summary>
        [JsonProperty]
        public string PivotIID
        {
            get;
            set;
        }

        /// <summary>
        /// 操作符
        /// </summary>
        [JsonProperty]
        public string Operator
        {
            get;
            set;
        }

        /// <summary>
        /// 值
        /// </summary>
        [JsonProperty]
        public List<string> PValue
        {
            get;
            set;
        }

        /// <summary>
        /// 是否多选
        /// </summary>
        [JsonProperty]
        public bool MutiSelect
        {
            get;
            set;
        }
        /// <summary>
        /// 是否允许多选
        /// </summary>
        [JsonProperty]
        public bool? CanMutiSelect
        {
            get;
            set;
        }

        /// <summary>
        /// 默认值
        /// </summary>
        [JsonProperty]
        public string DefaultValue
        {
            get;
            set;
        }
        /// <summary>
        /// 缺省格式化操作
        /// </summary>
        [JsonProperty]
        public string Format
        {
            get;
            set;
        }

        /// <summary>
        /// 数据表的ID
        /// </summary>
        [JsonProperty]
        public string DTIID
        {
            get;
            set;
        }

        /// <summary>
        /// Elements with no matching name are skipped, so absent properties keep their constructor
        /// or default values.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);

            foreach (var xmlStruct in node.Elements())
            {
                string nodeName = xmlStruct.Name.ToString();

                if (nodeName.IsEqual("PivotCaption"))
                {
                    this.PivotCaption = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("PivotIID"))
                {
                    this.PivotIID = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("Operator"))
                {
                    this.Operator = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("PValue"))
                {
                    List<string> _PValue = new List<string>();
                    // Every child's text is taken whatever its element name; an empty wrapper
                    // gives an empty list, while a missing wrapper leaves PValue null.
                    foreach (var xmlchildStruct in xmlStruct.Elements())
                    {
                        _PValue.Add(xmlchildStruct.Value);
                    }
                    this.PValue = _PValue;
                }
                else if (nodeName.IsEqual("MutiSelect"))
                {
                    // Only the exact text "1" means true; "0", "true" or an empty value all give
                    // false.
                    this.MutiSelect = xmlStruct.Value == "1";
                }
                else if (nodeName.IsEqual("CanMutiSelect"))
                {
                    // When the element is present the result is true or false, never null; a
                    // missing element leaves CanMutiSelect null.
                    this.CanMutiSelect = xmlStruct.Value == "1";
                }
                else if (nodeName.IsEqual("DefaultValue"))
                {
                    this.DefaultValue = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("Format"))
                {
                    this.Format = xmlStruct.Value;
                }
                else if (nodeName.IsEqual("DTIID"))
                {
                    // A present but empty DTIID element overwrites the constructor default with an
                    // empty string.
                    this.DTIID =  xmlStruct.Value ;
                }
            }
        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            node.WriteString("VER", VER.ToString());
            //属性部分
            node.WriteString("PivotCaption", this.PivotCaption);
            node.WriteString("PivotIID", this.PivotIID);
            node.WriteString("Operator", this.Operator);

            // A null list writes no wrapper; an empty list writes an empty wrapper, so the reader
            // sees null and empty as different.
            if (this.PValue != null)
            {
                XElement _PValue = new XElement("PValue");
                node.Add(_PValue);
                foreach (var _item in PValue)
                {
                    _PValue.WriteString("String", _item);
                }
            }

            node.WriteString("MutiSelect", this.MutiSelect ? "1" : "0");
            // A null CanMutiSelect writes nothing, which the reader turns back into null. For
            // example, false writes "0" and reads back as false.
            if (CanMutiSelect.HasValue)
            {
                node.WriteString("CanMutiSelect", Convert.ToBoolean(CanMutiSelect) ? "1" : "0");
            }
            node.WriteString("DefaultValue", this.DefaultValue);
            node.WriteString("Format", this.Format);

            node.WriteString("DTIID", this.DTIID);
        }

        #endregion 额外的XML序列化操作
    }
}
