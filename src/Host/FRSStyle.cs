/*
 * A plain holder for a queried style: an IID, a name, three CSS strings for the main page, dialog
 * border and title bar, a title bar background image reference, a description and a language map.
 * Each property is a direct get/set over a private backing field with no checks or conversion, so
 * strings stay null until set and IID stays Guid.Empty.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    /// <summary>
    /// 涉及查询出的样式对象
    /// </summary>
    public class FRSStyle
    {
        #region 全局变量
        /// <summary>
        /// The backing fields have no initializers. FRSStyleModel's getters turn null into an empty
        /// string, but these properties return null for any string never assigned.
        /// </summary>
        private Guid _IID;
        private string _StyleName;
        private string _MainPageCss;
        private string _DialogBorderCss;
        private string _TitleBarCss;
        private string _TitleBarBackgroundImage;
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
        /// 整体界面样式设置
        /// </summary>
        public string MainPageCss
        {
            get
            {
                return this._MainPageCss;
            }
            set
            {
                this._MainPageCss = value;
            }
        }

        /// <summary>
        /// 对话框边框样式
        /// </summary>
        public string DialogBorderCss
        {
            get
            {
                return this._DialogBorderCss;
            }
            set
            {
                this._DialogBorderCss = value;
            }
        }


        /// <summary>
        /// 标题栏样式
        /// </summary>
        public string TitleBarCss
        {
            get
            {
                return this._TitleBarCss;
            }
            set
            {
                this._TitleBarCss = value;
            }
        }


        /// <summary>
        /// 标题栏背景图 是一个图片名称+URL【图片移动到WebHost中，添加URL之前只是图片名称】
        /// </summary>
        public string TitleBarBackgroundImage
        {
            get
            {
                // The getter returns the stored text unchanged, and nothing here joins a URL to
                // the image name, so callers see whichever form was stored.
                return this._TitleBarBackgroundImage;
            }
            set
            {
                this._TitleBarBackgroundImage = value;
            }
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
                // LanguageMap is an opaque string to this class; its format is not parsed or
                // validated here.
                return this._LanguageMap;
            }
            set
            {
                this._LanguageMap = value;
            }
        }
        #endregion
    }
}
