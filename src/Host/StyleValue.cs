/*
 * A single style setting that pairs an SKey with an SValue, plus a ValueType string, a display
 * order and a description. It links upward twice: to a StyleCatalog through CatalogIID and to a
 * StyleObject through ObjectIID, which is the level StyleCatalog.StyleValueList holds. All
 * properties are direct get/set wrappers over private fields.
 */
using System;


namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    /// <summary>
    /// 涉及查询出的样式对象
    /// </summary>
    public class StyleValue
    {
        #region 全局变量

        /// <summary>
        /// CatalogIID and ObjectIID are independent fields, so a value could name a catalog that
        /// differs from its object's catalog; nothing in this class checks that they agree.
        /// </summary>
        private Guid _IID;
        private Guid _CatalogIID;
        private Guid _ObjectIID;
        /// <summary>
        /// SKey and SValue are nullable strings with no defaults, so an unset pair reads as two
        /// nulls.
        /// </summary>
        private string _SKey;
        private string _SValue;
        private string _ValueType;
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

        /// <summary>
        /// 对应 StyleObject 的IID
        /// </summary>
        public Guid ObjectIID
        {
            get
            {
                return this._ObjectIID;
            }
            set
            {
                this._ObjectIID = value;
            }
        }

        /// <summary>
        /// 样式属性名
        /// </summary>
        public string SKey
        {
            get
            {
                return this._SKey;
            }
            set
            {
                this._SKey = value;
            }
        }

        /// <summary>
        /// 作用关键字
        /// </summary>
        public string SValue
        {
            get
            {
                return this._SValue;
            }
            set
            {
                this._SValue = value;
            }
        }

        /// <summary>
        /// ValueType is stored as free text, and SValue is not converted or checked against it
        /// here.
        /// </summary>
        public string ValueType
        {
            get
            {
                return this._ValueType;
            }
            set
            {
                this._ValueType = value;
            }
        }

        /// <summary>
        /// 显示排序
        /// </summary>
        public int OrderIndex
        {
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
        /// 样式属性定义描述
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
