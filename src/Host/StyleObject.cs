/*
 * A style object record that sits under a StyleCatalog through CatalogIID, with its own IID, an
 * FIID Guid, a name, a display order and a description. Every property is a plain get/set over a
 * private field, with no defaults beyond Guid.Empty, null and 0.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    /// <summary>
    /// 涉及查询出的样式对象
    /// </summary>
    public class StyleObject
    {
        #region 全局变量

        /// <summary>
        /// Nothing here checks that CatalogIID matches an existing catalog or that OrderIndex
        /// values are unique. Two objects may share an OrderIndex, and their relative order is then
        /// left to whoever sorts them.
        /// </summary>
        private Guid _IID;
        private Guid _CatalogIID;
        private Guid _FIID;
        private string _ObjectName;
        private int _OrderIndex;
        private string _Description;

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
        /// 对应 StyleCatalog 的IID
        /// </summary>
        public Guid CatalogIID
        {
            get
            {
                return this._CatalogIID;
            }
            set
            {
                this._CatalogIID = value;
            }
        }

        public Guid FIID
        {
            get
            {
                return this._FIID;
            }
            set
            {
                this._FIID = value;
            }
        }

        /// <summary>
        /// 样式对象名
        /// </summary>
        public string ObjectName
        {
            get
            {
                return this._ObjectName;
            }
            set
            {
                this._ObjectName = value;
            }
        }

        /// <summary>
        /// 显示排序
        /// </summary>
        public int OrderIndex
        {
            // OrderIndex defaults to 0 and may be negative, since it is a plain int with no range
            // check.
            get
            {
                return this._OrderIndex;
            }
            set
            {
                this._OrderIndex = value;
            }
        }

        /// <summary>
        /// 样式对象描述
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

        #endregion
    }
}
