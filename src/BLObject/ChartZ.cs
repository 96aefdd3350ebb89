/*
 * Describes the Z part of a chart: its sort list, key caption, per-language descriptions and show
 * flags packed into the inherited Flags value. OnXmlSerialize writes the sorts and the languages
 * as nested XML text inside wrapper elements. OnXmlDeserialize finds those wrappers by name and
 * parses each entry back. IsTree depends on the inherited OptionMode rather than on any field
 * declared here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject;
using DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration;
using Foresight.Data;
using Newtonsoft.Json;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BLObject
{
    /// <summary>
    /// 数据模式筛选级次列
    /// </summary>
    [JsonObject]
    public class ChartZ : ChartXYZ
    {
        // 版本
        private const byte VER = 0;

        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty]
        public List<ChartSort> Sorts { get; set; }

        /// <summary>
        /// 展示方式
        /// </summary>
        public EShowFlags ShowFlags
        {
            get
            {
                // Bits 4 to 7 of Flags with SF_Name stored inverted, as on the X and Y axes;
                // all-zero bits read back as exactly SF_Name.
                return (EShowFlags)((this.Flags & 240) ^ (int)EShowFlags.SF_Name);
            }
            set
            {
                // Keeps Flags bits outside mask 240 and drops bits of value outside it.
                this.Flags = (this.Flags & ~240) | (((int)value ^ (int)EShowFlags.SF_Name) & 240);
            }
        }

        /// <summary>
        /// Key栏标题
        /// </summary>
        [JsonProperty]
        [FIDatatableColumnMapping("KeyCaption")]
        public string KeyCaption { get; set; }

        /// <summary>
        /// 是否获取编码
        /// </summary>
        public bool ShowID
        {
            // Read-only view of the SF_Identifier bit of ShowFlags; set it through ShowFlags.
            get { return (this.ShowFlags & EShowFlags.SF_Identifier) == EShowFlags.SF_Identifier; }
        }

        /// <summary>
        /// 是否树数据
        /// </summary>
        public bool IsTree
        {
            // True only for OM_Hiberarchy; every other OptionMode counts as non-tree data.
            get { return this.OptionMode == EOptionMode.OM_Hiberarchy; }
        }

        /// <summary>
        /// 用于保存国际化的描述
        /// </summary>
        [JsonProperty]
        public List<ChartXYLanguage> ZLanguages { get; set; }

        #region Xml序列化
        /// <summary>
        /// Only Sorts, KeyCaption and ZLanguages are read here, matched by element name; other
        /// children, VER included, are skipped.
        /// </summary>
        protected override void OnXmlDeserialize(XElement node)
        {
            base.OnXmlDeserialize(node);
            string elementName;
            foreach (XElement item in node.Elements())
            {
                elementName = item.Name.ToString();

                if (IsEqual(elementName, "Sorts"))
                {
                    // Each child's text is a full ChartSort in XML, parsed and filled in turn, so
                    // list order follows document order. The new list replaces Sorts, and an empty
                    // Sorts element gives an empty list.
                    List<ChartSort> sorts = new List<ChartSort>();
                    foreach (XElement subItem in item.Elements())
                    {
                        string str = subItem.Value;
                        ChartSort sort = new ChartSort();
                        sort.FillFromXml(XElement.Parse(str));
                        sorts.Add(sort);
                    }
                    this.Sorts = sorts;
                    continue;
                }
         
                if (IsEqual(elementName, "KeyCaption"))
                {
                    this.KeyCaption = item.Value;
                    continue;
                }
                if (IsEqual(elementName, "ZLanguages"))
                {
                    List<ChartXYLanguage> languages = new List<ChartXYLanguage>();
                    foreach (XElement subItem in item.Elements())
                    {
                        string str = subItem.Value;
                        ChartXYLanguage language = new ChartXYLanguage();
                        language.FillFromXml(XElement.Parse(str));
                        languages.Add(language);
                    }
                    this.ZLanguages = languages;
                    continue;
                }
            }

        }

        protected override void OnXmlSerialize(XElement node)
        {
            base.OnXmlSerialize(node);
            WriteString(node, "VER", VER.ToString());

            // A null Sorts writes no element, so after reading back Sorts keeps its prior value.
            if (this.Sorts != null)
            {
                XElement nRows = new XElement("Sorts");
                node.Add(nRows);

                foreach (ChartSort item in this.Sorts)
                {
                    WriteString(nRows, "ChartSort", item.ToXml().ToString());
                }
            }
 
            this.WriteString(node, "KeyCaption", this.KeyCaption);
            // Same pattern as Sorts: each language is stored as XML text under a ZLanguages
            // wrapper, and a null list writes nothing.
            if (this.ZLanguages != null)
            {
                XElement nRows = new XElement("ZLanguages");
                node.Add(nRows);

                foreach (ChartXYLanguage item in this.ZLanguages)
                {
                    WriteString(nRows, "ChartXYLanguage", item.ToXml().ToString());
                }
            }
        }

        #endregion

    }
}
