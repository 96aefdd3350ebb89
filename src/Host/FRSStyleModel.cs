/*
 * A style model built on StyleBase that stores one style's colours and title bar image as separate
 * values rather than as CSS text. Each of the six string getters turns a null backing field into
 * string.Empty, so readers never get null from them. The image file bytes are returned exactly as
 * stored.
 */
namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    /// <summary>
    /// 只对应一条具体的样式Style对象
    /// </summary>
    public class FRSStyleModel : StyleBase
    {
        #region global variables
        private string _MainPageBackground;
        private string _MainPageForeground;
        private string _DialogBackground;
        private string _DialogBorder;
        private string _TitleBarForeground;
        private string _TitleBarBackgroundImage;
        /// <summary>
        /// This is the only field whose getter does no null coalescing, so
        /// TitleBarBackgroundImageFile can return null when no file was set.
        /// </summary>
        private byte[] _TitleBarBackgroundImageFile;
        #endregion


        #region public properties
        /// <summary>
        /// 整体背景色
        /// </summary>
        public string MainPageBackground
        {
            get
            {
                // Coalescing happens on read, not on write, so the backing field can still hold
                // null. For example, after MainPageBackground = null the getter returns "" while
                // the field keeps null.
                return this._MainPageBackground == null ? string.Empty : this._MainPageBackground;
            }
            set
            {
                this._MainPageBackground = value;
            }
        }

        /// <summary>
        /// 整体前景色
        /// </summary>
        public string MainPageForeground
        {
            get
            {
                return this._MainPageForeground == null ? string.Empty : this._MainPageForeground;
            }
            set
            {
                this._MainPageForeground = value;
            }
        }

        /// <summary>
        /// 对话框背景色
        /// </summary>
        public string DialogBackground
        {
            get
            {
                return this._DialogBackground == null ? string.Empty : this._DialogBackground;
            }
            set
            {
                this._DialogBackground = value;
            }
        }

        /// <summary>
        /// 对话框边框色
        /// </summary>
        public string DialogBorder
        {
            get
            {
                return this._DialogBorder == null ? string.Empty : this._DialogBorder;
            }
            set
            {
                this._DialogBorder = value;
            }
        }

        /// <summary>
        /// TitleBar前景色
        /// </summary>
        public string TitleBarForeground
        {
            get
            {
                return this._TitleBarForeground == null ? string.Empty : this._TitleBarForeground;
            }
            set
            {
                this._TitleBarForeground = value;
            }
        }

        /// <summary>
        /// TitleBar背景图。是一个图片名称+URL
        /// </summary>
        public string TitleBarBackgroundImage
        {
            get
            {
                // An empty string, not null, is what callers get when neither an image name nor a
                // URL was stored.
                return this._TitleBarBackgroundImage == null ? string.Empty : this._TitleBarBackgroundImage;
            }
            set
            {
                this._TitleBarBackgroundImage = value;
            }
        }

        /// <summary>
        /// TitleBar背景图。图片文件
        /// </summary>
        public byte[] TitleBarBackgroundImageFile
        {
            get
            {
                // The array reference is handed out as is, with no copy, so a caller that changes
                // its bytes changes what this object holds.
                return _TitleBarBackgroundImageFile;
            }
            set
            {
                _TitleBarBackgroundImageFile = value;
            }
        }

        #endregion
    }
}
