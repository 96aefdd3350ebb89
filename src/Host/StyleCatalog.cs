/*
 * A catalog-level style record with identity, name, level, description and language map, plus
 * lists of StyleObject and StyleValue records that point back to it through their CatalogIID. The
 * scalar properties wrap private fields directly. The two lists are auto-properties with no
 * initializer, so they stay null until a caller assigns them.
 */
using System;
using System.Collections.Generic;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    /// <summary>
    /// 涉及查询出的STYLE对象
    /// </summary>
    public class StyleCatalog
    {
        #region 全局变量

        /// <summary>
        /// IID stays Guid.Empty and the strings stay null until assigned. StyleObject and
        /// StyleValue refer back to this IID through CatalogIID, but nothing in these classes
        /// checks that link.
        /// </summary>
        private Guid _IID;
        private string _StyleName;
        private int _Level;
        private string _Description;
        private string _LanguageMap;

        #endregion

        #region properties

        /// <summary>
        /// 用于刷新缓存
        /// </summary>
        public Guid IID
        {
            get
            {
                return this._IID;
            }
            set
            {
                this._IID = value;
            }
        }


        /// <summary>
        /// 样式名称
        /// </summary>
        public string StyleName
        {
            get
            {
                return this._StyleName;
            }
            set
            {
                this._StyleName = value;
            }
        }

        /// <summary>
        /// 样式目录级别 0:公共级 1:系统级 2.用户级 
        /// </summary>
        public int Level
        {
            // Level accepts any int; nothing here limits it to the levels listed in its summary.
            get { return this._Level; }
            set { this._Level = value; }
        }

        /// <summary>
        /// 样式描述
        /// </summary>
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

        /// <summary>
        /// 语言映射
        /// </summary>
        public string LanguageMap
        {
            get
            {
                return this._LanguageMap;
            }
            set
            {
                this._LanguageMap = value;
            }
        }
        #endregion

        #region 子节点

        /// <summary>
        /// 样式对象 子节点
        /// </summary>
        public List<StyleObject> StyleObjectList { get; set; }

        /// <summary>
        /// 样式值 孙节点
        /// </summary>
        public List<StyleValue> StyleValueList { get; set; }
        #endregion
    }
}
